/*
 * Creates ISO 15765 and SAE J1939 data-link objects from fixed assembly file names chosen by the
 * static flags in AdapterStatus. Those flags are read at call time, so they must be set before
 * calling.
 */
using System;
using System.Reflection;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.DataLink;
using AdapterStatus;

namespace DataLinkFactory
{
    public class DataLinkFactory
    {
        public ILink_15765_2 CreateDataLink()
        {
            string DataLinkStandard = "";
       
            // mode_15765 is checked first, so if it and mode_15765_y are both true the non-Y
            // assembly wins; with neither set, the layer assembly is used.
            if (AdapterStatus.AdapterStatus.mode_15765)
            {
                DataLinkStandard = "StandardISO15765DataLink.dll";
            }
            else if (AdapterStatus.AdapterStatus.mode_15765_y)
            {
                DataLinkStandard = "StandardISO15765DataLinkY.dll";
            }
            else
            {
                DataLinkStandard = "StandardISO15765DataLinkLayer.dll";
            }

            Assembly ass = Assembly.LoadFrom(DataLinkStandard);
            // Cutting the last four characters drops ".dll": "StandardISO15765DataLink.dll" gives
            // the type "StandardISO15765DataLink.StandardISO15765DataLink".
            string dllName = string.Format("{0}.{0}", DataLinkStandard.Substring(0, DataLinkStandard.Length - 4));
            Type type = ass.GetType(dllName);
            ILink_15765_2 dataLink = (ILink_15765_2)Activator.CreateInstance(type);

            return dataLink;     
        }

        /// <summary>
        /// Static, unlike CreateDataLink, so it is called on the class rather than on an instance.
        /// </summary>
        public static ILink_1939 Create1939DataLink()
        {
            string DataLinkStandard = "";
            if (AdapterStatus.AdapterStatus.mode_1939)
            {
                DataLinkStandard = "StandardSAEJ1939ModeDataLink.dll";
            }
            else
            {
                DataLinkStandard = "StandardSAEJ1939DataLink.dll";
            }
                
           
            Assembly ass = Assembly.LoadFrom(DataLinkStandard);
            string dllName = string.Format("{0}.{0}", DataLinkStandard.Substring(0, DataLinkStandard.Length - 4));
            Type type = ass.GetType(dllName);
            ILink_1939 dataLink = (ILink_1939)Activator.CreateInstance(type);

            return dataLink;
        }             
    }
}
