/*
 * Creates ITrigger implementations by reflection: an assembly is loaded from dllPath, a type named
 * "namespace.class" is looked up in it, and a new instance is cast to ITrigger.
 */
using System;
using System.Reflection;

namespace VelmeFen.Redevelopment.BusinessLayer.Trigger
{
    public class TriggerDllFactory : ITriggerDllFactory
    {
        public ITrigger Create(string ClassName, string NamespaceName, string dllPath)
        {
            Assembly assembly = Assembly.LoadFrom(dllPath);    // 加载dll  
            string typeName = string.Format("{0}.{1}", NamespaceName, ClassName);       //命名空间.类型名
            Type t = assembly.GetType(typeName);
            ITrigger iHelper = (ITrigger)Activator.CreateInstance(t);            // 创建类型实例  注意要转换到接口
            return iHelper;
        }

        public ITrigger Create(string ClassName, string dllPath)
        {
            Assembly assembly = Assembly.LoadFrom(dllPath);    // 加载dll 
            // Doubles the class name as its namespace, for example "Trig" gives "Trig.Trig"; a
            // type that does not implement ITrigger fails at the cast.
            string typeName = string.Format("{0}.{1}", ClassName, ClassName);       //命名空间.类型名
            Type t = assembly.GetType(typeName);
            ITrigger iHelper = (ITrigger)Activator.CreateInstance(t);            // 创建类型实例  注意要转换到接口
            return iHelper;
        }
    }
}
