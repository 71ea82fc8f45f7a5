/*
 * Reads two kinds of trigger XML, each decrypted through DiagXMLDecrypt when possible and
 * otherwise loaded as plain XML. ParseTriggers turns every child of a Triggers root into a Trigger
 * with name, path and config attributes plus optional input and output text. ParseTriggerConfig
 * fills an existing Trigger_Config from the attributes and the Adapter, Analyse and Protocol
 * sub-elements of a TriggerConfig root. Neither method catches load errors or errors on required
 * fields, so these propagate as exceptions; 0 is returned only on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using DiagSmartLog;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_Trigger
{
    public class ParseTriggers
    {
        //解析触发器
        public int parseTriggers(string path, ref Triggers triggers)
        {
            // The caller's reference is replaced with a fresh, empty collection before loading. A
            // later failure leaves it holding whatever entries were added so far.
            triggers = new Triggers();
            triggers.TRiggers = new List<Trigger>();
            XDocument xdoc = new XDocument();

            if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                // 无加密
                xdoc = XDocument.Load(path);
            var parseTriggers = from item in xdoc.Element("Triggers").Elements()
                                select item;


            Trigger temp;
            foreach (var item in parseTriggers)
            {
                temp = new Trigger();
                // The name, path and config attributes are required; a missing one throws a
                // NullReferenceException out of the method.
                temp.Name = item.Attribute("name").Value;
                temp.Path = item.Attribute("path").Value;
                temp.Trigger_config_path = item.Attribute("config").Value;
                // Input and output are optional. When the element is absent, Element returns null
                // and .Value throws, so the catch stores an empty string instead.
                try
                {
                    temp.Intput = item.Element("input").Value;
                }
                catch
                {
                    temp.Intput = "";
                }

                try
                {
                    temp.Output = item.Element("output").Value;
                }
                catch
                {
                    temp.Output = "";
                }
                triggers.TRiggers.Add(temp);
            }
            return 0;
        }
    }

    public class ParseTriggerConfig
    {
        /// <summary>
        /// Unlike parseTriggers, this method writes into the passed object rather than creating
        /// one, so TriggerConfig must be non-null on entry.
        /// </summary>
        public int ParseTriggerConfigXml(string path, ref Trigger_Config TriggerConfig)
        {
            XDocument xdoc = new XDocument();
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                // 无加密
                xdoc = XDocument.Load(path);
            var get_each_version_tips = xdoc.Element("TriggerConfig");
            TriggerConfig.Version = get_each_version_tips.Attribute("version").Value;
            TriggerConfig.Readby = get_each_version_tips.Attribute("readby").Value;
            TriggerConfig.Flag = get_each_version_tips.Attribute("FLAG").Value;
            TriggerConfig.MemorySize = get_each_version_tips.Attribute("memorySize").Value;
            TriggerConfig.ConvertMethod = get_each_version_tips.Attribute("ConvertMethod").Value;
            TriggerConfig.ENDIAN4FLAG = get_each_version_tips.Attribute("ENDIAN4FLAG").Value;
            // Endian4Anlyse is the only optional attribute; when it is absent the value defaults
            // to "BIG".
            try
            {
                TriggerConfig.Endian4Anlyse = get_each_version_tips.Attribute("Endian4Anlyse").Value;
            }
            catch
            {
                TriggerConfig.Endian4Anlyse = "BIG";
            }

            TriggerConfig.A2lPath = get_each_version_tips.Attribute("a2lPath").Value;
            TriggerConfig.EolPath = get_each_version_tips.Attribute("eolPath").Value;


            // New Adapter, Analyse and Protocol objects are created on each call, replacing any
            // the caller had set.
            TriggerConfig.Adapter = new UILViewSupport.UILDiagSetting.UILDiagConfig_Adapter();
            TriggerConfig.Adapter.Path = get_each_version_tips.Element("Adapter").Element("Path").Value.ToString();

            TriggerConfig.Analyse = new UILViewSupport.UILDiagSetting.UILDiagConfig_Analyse();
            TriggerConfig.Analyse.Path = get_each_version_tips.Element("Analyse").Element("Path").Value.ToString();


            TriggerConfig.Protocol = new UILViewSupport.UILDiagSetting.UILDiagConfig_Protocol();
            TriggerConfig.Protocol.ProtocolBussinessPath = get_each_version_tips.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
            TriggerConfig.Protocol.ProtocolDataLinkPath = get_each_version_tips.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
            TriggerConfig.Protocol.ProtocolServicePath = get_each_version_tips.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
            TriggerConfig.Protocol.Seed2KeyPath = get_each_version_tips.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
            TriggerConfig.Protocol.ProtocolConfigPath = get_each_version_tips.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();

            
            
            // ProtocolAnalysePath repeats the Analyse/Path value read above rather than reading
            // anything under Protocol.
            TriggerConfig.Protocol.ProtocolAnalysePath = get_each_version_tips.Element("Analyse").Element("Path").Value.ToString();
            // ProtocolDataLinkType is optional. When it is missing, the exception is swallowed and
            // the property keeps whatever value the newly created Protocol object starts with.
            try
            {
                TriggerConfig.Protocol.ProtocolDataLinkType = get_each_version_tips.Element("Protocol").Element("ProtocolDataLinkType").Value.ToString();
            }
            catch
            { 
            }
            return 0;
        }
    }
}
