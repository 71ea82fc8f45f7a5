namespace VelmeFen.Redevelopment.BusinessLayer.Adapter
{
    /// <summary>
    /// RP1210 返回码, as the RP1210 calls of IAdapter_Rp1210 return them.
    /// </summary>
    public enum RP1210_Returns
    {
    }
}
