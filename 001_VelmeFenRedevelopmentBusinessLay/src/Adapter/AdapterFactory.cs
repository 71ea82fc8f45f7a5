/*
 * Builds diagnostic adapter objects at run time by loading a plugin assembly and creating a class
 * found in it by name. CreateDiagtalentAdapterBus picks one of four private creators from the
 * requested interface standard, hands the result back as IAdapter_DiagTalent, and returns null for
 * any other standard. Each creator loads an assembly, looks up a type named "{name}.{name}" and
 * creates it through its parameterless constructor.
 */
using System;
using System.Reflection;
using VelmeFen.Redevelopment.BusinessLayer.HInterface;

namespace VelmeFen.Redevelopment.BusinessLayer.Adapter
{
    public class AdapterFactory : IAdapterFactory
    {
        /// <summary>
        /// Callers receive the standard-specific object typed as IAdapter_DiagTalent and must cast
        /// it to reach IAdapter_J2534, IAdapter_Rp1210 or IAdapter_ISO22900 members.
        /// </summary>
        public IAdapter_DiagTalent CreateDiagtalentAdapterBus(string AdapterName, string dllPath, HInterfaceStandard standard)
        {
            if (standard == HInterfaceStandard.DIAGTALENT)
            {
                return CreateDiagtalentAdapter(AdapterName, dllPath);
            }
            else if (standard == HInterfaceStandard.J2534)
            {
                return CreateJ2534Adapter(AdapterName, dllPath);
            }
            else if (standard == HInterfaceStandard.RP1210)
            {
                return CreateRp1210Adapter(AdapterName, dllPath);
            }
            else if (standard == HInterfaceStandard.ISO22900)
            {
                return CreateISO22900Adapter(AdapterName, dllPath);
            }
            return null;
        }


        private IAdapter_DiagTalent CreateDiagtalentAdapter(string AdapterName, string dllPath)
        {
            Assembly ass = Assembly.LoadFrom(dllPath);
            // For AdapterName "MyAdapter" the type looked up is "MyAdapter.MyAdapter", so the
            // namespace and the class name must both equal it; if they don't, GetType returns null
            // and CreateInstance throws.
            string dllName = string.Format("{0}.{0}", AdapterName);
            Type type = ass.GetType(dllName);
            IAdapter_DiagTalent adapter = (IAdapter_DiagTalent)Activator.CreateInstance(type);
                 return adapter;
        }

        private IAdapter_J2534 CreateJ2534Adapter(string AdapterName, string dllPath)
        {
            // Ignores AdapterName and always loads the fixed J2534 assembly; dllPath is passed to
            // VciTransmitPath after construction instead.
            Assembly ass = Assembly.LoadFrom("AdapterUSBJ2534.dll");
            string dllName = string.Format("{0}.{0}", "AdapterUSBJ2534");
            Type type = ass.GetType(dllName);
            IAdapter_J2534 adapter = (IAdapter_J2534)Activator.CreateInstance(type);
            adapter.VciTransmitPath(dllPath);
            return adapter;
        }

        private IAdapter_Rp1210 CreateRp1210Adapter(string AdapterName, string dllPath)
        {
            Assembly ass = Assembly.LoadFrom(dllPath);
            string dllName = string.Format("{0}.{0}", AdapterName);
            Type type = ass.GetType(dllName);
            IAdapter_Rp1210 adapter = (IAdapter_Rp1210)Activator.CreateInstance(type);
            return adapter;
        }

        private IAdapter_ISO22900 CreateISO22900Adapter(string AdapterName, string dllPath)
        {
            Assembly ass = Assembly.LoadFrom(dllPath);
            string dllName = string.Format("{0}.{0}", AdapterName);
            Type type = ass.GetType(dllName);
            IAdapter_ISO22900 adapter = (IAdapter_ISO22900)Activator.CreateInstance(type);
            return adapter;
        }


    }
}
