/*
 * Creates an ITrigger by class name from a DLL path, optionally with a namespace.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Trigger
{
    public interface ITriggerDllFactory
    {
        ITrigger Create(string ClassName, string NamespaceName, string dllPath); //抽象方法，用于创建Trigger对象
        ITrigger Create(string ClassName, string dllPath); //重载
    }
}
