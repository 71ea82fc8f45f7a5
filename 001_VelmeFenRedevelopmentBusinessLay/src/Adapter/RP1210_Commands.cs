namespace VelmeFen.Redevelopment.BusinessLayer.Adapter
{
    /// <summary>
    /// RP1210 命令号, as IAdapter_Rp1210.RP1210_SendCommand takes them.
    /// </summary>
    public enum RP1210_Commands
    {
    }
}
