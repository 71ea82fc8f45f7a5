namespace VelmeFen.Redevelopment.BusinessLayer.Message
{
    /// <summary>
    /// ISO 15765 消息, as the IProtocol_15031 modes return it.
    /// </summary>
    public class Message15765
    {
    }
}
