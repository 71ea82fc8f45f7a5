/*
 * Builds an ISeed2Key by class name from a DLL path, optionally with a namespace.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Seed2Key
{
    public interface ISeed2KeyFactory
    {
        ISeed2Key Create(string ClassName, string NamespaceName, string dllPath); //抽象方法，用于创建Seed2Key对象
        ISeed2Key Create(string ClassName, string dllPath); //重载
    }
}
