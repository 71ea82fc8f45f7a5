/*
 * Holds the results of the two trigger parsers. Triggers wraps the list that ParseTriggers fills.
 * Trigger_Config carries the string attributes and the adapter, analysis and protocol settings
 * that ParseTriggerConfigXml reads from a TriggerConfig root. Both are plain get/set wrappers with
 * no validation, and numeric-looking values such as MemorySize stay as text for callers to
 * convert.
 */
using System;
using System.Collections.Generic;
using UILViewSupport.UILDiagSetting;
using System.Xml.Serialization;

namespace DiagnosisFile_XML.XML_Trigger
{
    public class Triggers
    {

        //触发器列表
        private List<Trigger> triggers;
        /// <summary>
        /// Null until assigned; ParseTriggers sets it to a new list before adding entries.
        /// </summary>
        public List<Trigger> TRiggers
        {
            get { return triggers; }
            set { triggers = value; }

        }

    }




    /// <summary>
    /// Must be constructed by the caller before ParseTriggerConfigXml runs, since that method
    /// writes into it rather than creating it.
    /// </summary>
    public class Trigger_Config
    {


        private String version;

        public String Version
        {
            get { return version; }
            set { version = value; }
        }



        private String readby;

        public String Readby
        {
            get { return readby; }
            set { readby = value; }
        }



        private String flag;

        public String Flag
        {
            get { return flag; }
            set { flag = value; }
        }



        private String memorySize;

        public String MemorySize
        {
            get { return memorySize; }
            set { memorySize = value; }
        }



        private String convertMethod;

        public String ConvertMethod
        {
            get { return convertMethod; }
            set { convertMethod = value; }
        }



        private String eNDIAN4FLAG;

        public String ENDIAN4FLAG
        {
            get { return eNDIAN4FLAG; }
            set { eNDIAN4FLAG = value; }
        }



        private String endian4Anlyse;

        /// <summary>
        /// Holds "BIG" when the source file omits the attribute.
        /// </summary>
        public String Endian4Anlyse
        {
            get { return endian4Anlyse; }
            set { endian4Anlyse = value; }
        }



        private String a2lPath;

        public String A2lPath
        {
            get { return a2lPath; }
            set { a2lPath = value; }
        }



        private String eolPath;

        public String EolPath
        {
            get { return eolPath; }
            set { eolPath = value; }
        }


        private UILDiagConfig_Adapter adapter;

        public UILDiagConfig_Adapter Adapter
        {
            get { return adapter; }
            set { adapter = value; }
        }


        private UILDiagConfig_Analyse analyse;

        public UILDiagConfig_Analyse Analyse
        {
            get { return analyse; }
            set { analyse = value; }
        }

        /// <summary>
        /// After parsing, its ProtocolAnalysePath mirrors Analyse.Path.
        /// </summary>
        private UILDiagConfig_Protocol protocol;

        public UILDiagConfig_Protocol Protocol
        {
            get { return protocol; }
            set { protocol = value; }
        }

    }
}
