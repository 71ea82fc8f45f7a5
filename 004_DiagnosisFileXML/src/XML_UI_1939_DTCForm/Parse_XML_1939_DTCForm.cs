/*
 * Reads and writes the display texts of a DTC form held in an XML file. Both methods first try
 * DiagXMLDecrypt.XMLDecrypt and, if it reports failure, load the file as plain XML, then work on
 * the fixed child elements under Function/_1939Form. parse_XML_1939_DTCForm copies those elements
 * and the keyed Tips entries into a new XML_1939_DTCForm, while set_XML_1939_DTCForm overwrites
 * the same elements with a caller's object and saves. Both return 0 on success and -1 on any
 * exception, so callers check the return code instead of catching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;
using DiagSmartLog;

namespace DiagnosisFile_XML.XML_UI_1939_DTCForm
{
    public class Parse_XML_1939_DTCForm
    {
        //解析
        public static int parse_XML_1939_DTCForm(string path, out XML_1939_DTCForm _1939Form)
        {
            // The out object is created before the try, so even on a -1 return the caller gets a
            // non-null object, possibly only partly filled.
            _1939Form = new XML_1939_DTCForm();

            try
            {
                //加载xml，支持原有未加密xml和加载新的加密的xml
                XDocument xl = new XDocument();
                // A false result is taken to mean the file is not encrypted; if it is not valid
                // XML either, XDocument.Load throws and the method returns -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xl))
                {
                    xl = XDocument.Load(path);
                }

                // Element returns null for a missing name, so reading .Value then throws and the
                // whole parse returns -1; every one of these elements is therefore required.
                var xdoc = xl.Element("Function").Element("_1939Form");
                _1939Form.FlayoutActionText = xdoc.Element("FlayoutActionText").Value;
                _1939Form.AlertCaptionText = xdoc.Element("AlertCaptionText").Value;
                _1939Form.CurrentDTCButton = xdoc.Element("CurrentDTCButton").Value;
                _1939Form.HistDTCButton = xdoc.Element("HistDTCButton").Value;
                _1939Form.FreezeFrameButton = xdoc.Element("FreezeFrameButton").Value;
                _1939Form.ClearCurrentDTCButton = xdoc.Element("ClearCurrentDTCButton").Value;
                _1939Form.ClearHisDTCButton = xdoc.Element("ClearHisDTCButton").Value;
                _1939Form.EmissionDTCButton = xdoc.Element("EmissionDTCButton").Value;
                _1939Form.DoubleClick2View = xdoc.Element("DoubleClick2View").Value;

                var items = from item in xdoc.Elements("Tips").Elements() select item;
                _1939Form.Tips = new Dictionary<string, string>();
                foreach (XElement item in items)
                {
                    // Each tip needs a key attribute, and keys must be unique: two entries with
                    // key "a" make Dictionary.Add throw, and the whole parse returns -1.
                    _1939Form.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (System.Exception)
            {
                return -1;
            }

            return 0;
        }

        //设置
        public static int set_XML_1939_DTCForm(string path, XML_1939_DTCForm _1939Forms)
        {
            XML_1939_DTCForm _1939Form = new XML_1939_DTCForm();
            try
            {
                //加载xml
                XDocument xl = new XDocument();
                // bok records whether the file came in encrypted, which decides below whether the
                // saved document is encrypted again.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref xl);
                if (!bok)
                {
                    xl = XDocument.Load(path);
                }

                var xdoc = xl.Element("Function").Element("_1939Form");
                _1939Form.FlayoutActionText = xdoc.Element("FlayoutActionText").Value;
                // Each element's text is replaced in memory only; a null value on the caller's
                // object makes the XElement.Value setter throw, aborting with -1 before anything
                // is saved.
                xdoc.Element("FlayoutActionText").Value = _1939Forms.FlayoutActionText;
                _1939Form.AlertCaptionText = xdoc.Element("AlertCaptionText").Value;
                xdoc.Element("AlertCaptionText").Value = _1939Forms.AlertCaptionText;
                _1939Form.CurrentDTCButton = xdoc.Element("CurrentDTCButton").Value;
                xdoc.Element("CurrentDTCButton").Value = _1939Forms.CurrentDTCButton;
                _1939Form.HistDTCButton = xdoc.Element("HistDTCButton").Value;
                xdoc.Element("HistDTCButton").Value = _1939Forms.HistDTCButton;
                _1939Form.FreezeFrameButton = xdoc.Element("FreezeFrameButton").Value;
                xdoc.Element("FreezeFrameButton").Value = _1939Forms.FreezeFrameButton;
                _1939Form.ClearCurrentDTCButton = xdoc.Element("ClearCurrentDTCButton").Value;
                xdoc.Element("ClearCurrentDTCButton").Value = _1939Forms.ClearCurrentDTCButton;
                _1939Form.ClearHisDTCButton = xdoc.Element("ClearHisDTCButton").Value;
                xdoc.Element("ClearHisDTCButton").Value = _1939Forms.ClearHisDTCButton;
                _1939Form.EmissionDTCButton = xdoc.Element("EmissionDTCButton").Value;
                xdoc.Element("EmissionDTCButton").Value = _1939Forms.EmissionDTCButton;
                _1939Form.DoubleClick2View = xdoc.Element("DoubleClick2View").Value;
                xdoc.Element("DoubleClick2View").Value = _1939Forms.DoubleClick2View;

                var items = from item in xdoc.Elements("Tips").Elements() select item;
                _1939Form.Tips = new Dictionary<string, string>();
                foreach (XElement item in items)
                {
                    _1939Form.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // The caller's Tips must hold every key found in the file, or the indexer
                    // throws and nothing is saved; extra keys in the caller's dictionary are
                    // ignored, so no new tips are ever added.
                    item.Value = _1939Forms.Tips[item.Attribute("key").Value.ToString()];
                }

                // Save is reached only after every element was read and replaced; any missing
                // element or tip aborts before this, leaving the file untouched. The document is
                // encrypted again when it was loaded from an encrypted file.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(xl, ref xl))
                {
                    return -1;
                }
                // Overwrites the original file at the same path with the updated document.
                xl.Save(path);
            }
            catch (System.Exception)
            {
                return -1;
            }

            return 0;
        }
    }
}
