using System;
using System.Reflection;
using System.IO;

namespace VelmeFen.Redevelopment.BusinessLayer.UserDefinedDiagnosis
{
    public class UserDefinedDiagnosisFactory : IUserDefinedDiagnosisFactory
    {
        public IUseDefinedDiagnosis Create(string ClassName, string dllPath)
        {
            Assembly assembly = Assembly.LoadFrom(dllPath);    // 加载dll  
            string dllName = Path.GetFileNameWithoutExtension(dllPath);
            // The fallback type name comes from the file name alone, so "C:\Plugins\Diag.dll" gives
            // "Diag.Diag".
            string typeName = string.Format("{0}.{0}", dllName);       //命名空间.类型名
            Type t = (string.IsNullOrEmpty(ClassName) ? null : assembly.GetType(ClassName)) ?? assembly.GetType(typeName);
            IUseDefinedDiagnosis iHelper = (IUseDefinedDiagnosis)Activator.CreateInstance(t);            // 创建类型实例  注意要转换到 接口
            return iHelper;
        }

      
    }
}
