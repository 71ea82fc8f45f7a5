/*
 * Factory contract whose parameterless CreateMessage returns a Message.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Message
{
    public interface IMessageFactory
    {
        Message CreateMessage(); // 抽象方法，用于创建Message实例
    }
}
