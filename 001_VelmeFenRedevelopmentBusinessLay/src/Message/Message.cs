namespace VelmeFen.Redevelopment.BusinessLayer.Message
{
    /// <summary>
    /// 消息, as IMessageFactory creates it.
    /// </summary>
    public class Message
    {
    }
}
