/*
 * Creates ECU protocol objects from plugin assemblies. CreateECU loads any named ECU class from a
 * given path and returns it as IECU_General. Every other method loads a fixed assembly file whose
 * base name is also the namespace and class name, and returns the object as its protocol
 * interface. The standard and user-defined variants share the same return interfaces, so a caller
 * can switch between them without changing types; only the standard set offers 27145.
 */
using System;
using System.Reflection;
using VelmeFen.Redevelopment.BusinessLayer.ECU;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    public class ECUFactory : IECUFactory
    {
        /// <summary>
        /// The ECU name is used twice in the lookup, so "StandardECU_CCP" becomes the type
        /// "StandardECU_CCP.StandardECU_CCP"; the class needs a public parameterless constructor
        /// for Activator.CreateInstance.
        /// </summary>
        public IECU_General CreateECU(string ECUName, string dllPath)
        {
            Assembly ass = Assembly.LoadFrom(dllPath);
            string dllName = string.Format("{0}.{0}", ECUName);
            // GetType returns null when the name is not in the assembly, and CreateInstance then
            // throws, so this method never returns null.
            Type type = ass.GetType(dllName);
            // The cast throws InvalidCastException if the loaded class does not implement the
            // requested interface.
            IECU_General ecu = (IECU_General)Activator.CreateInstance(type);
            return ecu;
        }

        public IECU_14229 CreateStandardECU_14229()
        {
            // Each call creates a new ECU object, so two calls give two independent instances.
            Assembly ass = Assembly.LoadFrom("StandardECU_14229.dll");
            string dllName = string.Format("{0}.{0}", "StandardECU_14229");
            Type type = ass.GetType(dllName);
            IECU_14229 ecu = (IECU_14229)Activator.CreateInstance(type);
            return ecu;
        }

        public IECU_14230 CreateStandardECU_14230()
        {
            Assembly ass = Assembly.LoadFrom("StandardECU_14230.dll");
            string dllName = string.Format("{0}.{0}", "StandardECU_14230");
            Type type = ass.GetType(dllName);
            IECU_14230 ecu = (IECU_14230)Activator.CreateInstance(type);
            return ecu;
        }

        public IECU_15031 CreateStandardECU_15031()
        {
            Assembly ass = Assembly.LoadFrom("StandardECU_15031.dll");
            string dllName = string.Format("{0}.{0}", "StandardECU_15031");
            Type type = ass.GetType(dllName);
            IECU_15031 ecu = (IECU_15031)Activator.CreateInstance(type);
            return ecu;
        }

        public IECU_27145 CreateStandardECU_27145()
        {
            Assembly ass = Assembly.LoadFrom("StandardECU_27145.dll");
            string dllName = string.Format("{0}.{0}", "StandardECU_27145");
            Type type = ass.GetType(dllName);
            IECU_27145 ecu = (IECU_27145)Activator.CreateInstance(type);
            return ecu;
        }

        /// <summary>
        /// The CCP and XCP creators follow the same pattern; only the file and type names change.
        /// </summary>
        public IECU_CCP CreateStandardECU_CCP()
        {
            Assembly ass = Assembly.LoadFrom("StandardECU_CCP.dll");
            string dllName = string.Format("{0}.{0}", "StandardECU_CCP");
            Type type = ass.GetType(dllName);
            IECU_CCP ecu = (IECU_CCP)Activator.CreateInstance(type);
            return ecu;
        }

        public IECU_XCP CreateStandardECU_XCP()
        {
            Assembly ass = Assembly.LoadFrom("StandardECU_XCP.dll");
            string dllName = string.Format("{0}.{0}", "StandardECU_XCP");
            Type type = ass.GetType(dllName);
            IECU_XCP ecu = (IECU_XCP)Activator.CreateInstance(type);
            return ecu;
        }

        /// <summary>
        /// Returned as IECU_J1939, the same type that CreateUserDefineECU_J1939 returns.
        /// </summary>
        public IECU_J1939 CreateStandardECU_J1939()
        {
            Assembly ass = Assembly.LoadFrom("StandardECU_J1939.dll");
            string dllName = string.Format("{0}.{0}", "StandardECU_J1939");
            Type type = ass.GetType(dllName);
            IECU_J1939 ecu = (IECU_J1939)Activator.CreateInstance(type);
            return ecu;
        }

        /// <summary>
        /// User-defined counterpart of CreateStandardECU_14229, with the same IECU_14229 return
        /// type but a different assembly file, so callers choose the implementation by which method
        /// they call.
        /// </summary>
        public IECU_14229 CreateUserDefineECU_14229()
        {
            Assembly ass = Assembly.LoadFrom("UserDefineECU_14229.dll");
            string dllName = string.Format("{0}.{0}", "UserDefineECU_14229");
            Type type = ass.GetType(dllName);
            IECU_14229 ecu = (IECU_14229)Activator.CreateInstance(type);
            return ecu;
        }

        public IECU_14230 CreateUserDefineECU_14230()
        {
            Assembly ass = Assembly.LoadFrom("UserDefineECU_14230.dll");
            string dllName = string.Format("{0}.{0}", "UserDefineECU_14230");
            Type type = ass.GetType(dllName);
            IECU_14230 ecu = (IECU_14230)Activator.CreateInstance(type);
            return ecu;
        }

        public IECU_15031 CreateUserDefineECU_15031()
        {
            Assembly ass = Assembly.LoadFrom("UserDefineECU_15031.dll");
            string dllName = string.Format("{0}.{0}", "UserDefineECU_15031");
            Type type = ass.GetType(dllName);
            IECU_15031 ecu = (IECU_15031)Activator.CreateInstance(type);
            return ecu;
        }

        public IECU_CCP CreateUserDefineECU_CCP()
        {
            Assembly ass = Assembly.LoadFrom("UserDefineECU_CCP.dll");
            string dllName = string.Format("{0}.{0}", "UserDefineECU_CCP");
            Type type = ass.GetType(dllName);
            IECU_CCP ecu = (IECU_CCP)Activator.CreateInstance(type);
            return ecu;
        }

        public IECU_XCP CreateUserDefineECU_XCP()
        {
            Assembly ass = Assembly.LoadFrom("UserDefineECU_XCP.dll");
            string dllName = string.Format("{0}.{0}", "UserDefineECU_XCP");
            Type type = ass.GetType(dllName);
            IECU_XCP ecu = (IECU_XCP)Activator.CreateInstance(type);
            return ecu;
        }

        /// <summary>
        /// As with every fixed creator, a missing file makes Assembly.LoadFrom throw, and the
        /// exception reaches the caller.
        /// </summary>
        public IECU_J1939 CreateUserDefineECU_J1939()
        {
            Assembly ass = Assembly.LoadFrom("UserDefineECU_J1939.dll");
            string dllName = string.Format("{0}.{0}", "UserDefineECU_J1939");
            Type type = ass.GetType(dllName);
            IECU_J1939 ecu = (IECU_J1939)Activator.CreateInstance(type);
            return ecu;
        }
    }
}
