/*
 * Loads the UD communication-configuration XML into an XML_UD_Config, decrypting it when
 * DiagXMLDecrypt succeeds and otherwise reading plain XML. Under Function/Configuration it reads
 * five label texts, the baud-rate and channel lists, a name/logo pair for each adapter, and a
 * key-to-text tips dictionary. Every failure, including a missing element or a duplicate tip key,
 * is caught and reported as -1.
 */
using DiagEncrypt;
using DiagSmartLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UD_CommuConfig
{
    public class Parse_XML_UD_Config
    {

        public static int parse_XML_Form(string path, out XML_UD_Config _Form)
        {
            // The result is created before the try, so even on -1 the out parameter is a non-null
            // object, possibly with some properties filled.
            _Form = new XML_UD_Config();
            try
            {

                XDocument xdoc = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                    // 无加密
                    xdoc = XDocument.Load(path);

                XElement temp = xdoc.Element("Function").Element("Configuration");

                _Form.BaudrateChooseText = temp.Element("BaudrateChooseText").Value;
                _Form.AdapterTypeChooseText = temp.Element("AdapterTypeChooseText").Value;
                _Form.CanchannelChooseText = temp.Element("CanchannelChooseText").Value;
                _Form.OKbutton = temp.Element("OKbutton").Value;
                _Form.Cancelbutton = temp.Element("Cancelbutton").Value;
                _Form.Baudrates = new List<string>();
                // Children of every baudrates element are collected, so several such blocks merge
                // into one list in document order. If there is no baudrates element, the list
                // stays empty.
                var baudrates = from item in temp.Elements("baudrates").Elements()
                                select item;
                foreach (var item in baudrates)
                {
                    var baudrate = item;
                    _Form.Baudrates.Add(baudrate.Value);
                }

                _Form.Channels = new List<string>();


                var channels = from item in temp.Elements("channels").Elements()
                               select item;
                foreach (var item in channels)
                {
                    var channel = item;
                    _Form.Channels.Add(channel.Value);
                }


                _Form.Hardwares = new List<List<string>>();

                var hardwares = from item in temp.Elements("hardwares").Elements()
                                select item;
                foreach (var item in hardwares)
                {
                    var hardware = item;
                    List<string> temp_hardawre = new List<string>();
                    // Each adapter becomes a two-item list, with its name at index 0 and its logo
                    // at index 1.
                    temp_hardawre.Add(hardware.Element("name").Value);
                    temp_hardawre.Add(hardware.Element("logo").Value);
                    _Form.Hardwares.Add(temp_hardawre);
                }

                var tipss = from item in temp.Elements("Tips").Elements()
                            select item;

                _Form.Tips = new Dictionary<string, string>();
                foreach (var item in tipss)
                {
                    var tips = item;
                    // Dictionary.Add throws on a repeated key, so two tips sharing a key make the
                    // whole call return -1.
                    _Form.Tips.Add(tips.Attribute("key").Value.ToString(), tips.Value);
                }

            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }
    }
}
