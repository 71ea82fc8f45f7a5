/*
 * Reads a flash profile settings file, decrypting it when DiagXMLDecrypt accepts it and otherwise
 * loading it as plain XML, into a Struct_EMAS_ProfSetting. The parser copies the root's attributes
 * as raw strings, then walks each ProfSelection child and its Layout children into the struct's
 * list. Apart from the optional DriverFilePath, every attribute and element it reads must exist; a
 * missing one throws inside the try. The method returns 0 on success and -1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.EMAS_ProfSetting
{
    public class Parse_EMAS_ProfSetting
    {
        public static int parse_XML_UDS_KWP_FlashForm(string path, out Struct_EMAS_ProfSetting _EMAS_ProfSetting)
        {
            // Assigned before the try so the out parameter is always set; on a -1 return it keeps
            // whatever fields and list entries were filled before the failing step.
            _EMAS_ProfSetting = new Struct_EMAS_ProfSetting();

            XDocument document = new XDocument();
            XElement root;
            IEnumerable<XElement> subitems;
            try
            {
                document = new XDocument();
                // Decryption is tried first and plain loading only when it reports false, so
                // encrypted and unencrypted files are both accepted from the same path.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
                {
                    document = XDocument.Load(path);
                }
                // Element and Attribute return null when absent, so a missing FlashSetting or
                // ProfSelections element, or any of the eleven root attributes read below, throws
                // on .Value and ends the parse with -1.
                root = document.Element("FlashSetting").Element("ProfSelections");
                _EMAS_ProfSetting.HasFileVersion = root.Attribute("HasFileVersion").Value;
                _EMAS_ProfSetting.FileVersionConvertMethod = root.Attribute("FileVersionConvertMethod").Value;
                _EMAS_ProfSetting.Address = root.Attribute("Address").Value;
                _EMAS_ProfSetting.Length = root.Attribute("Length").Value;
                _EMAS_ProfSetting.AddressSegmentSelection = root.Attribute("AddressSegmentSelection").Value;
                _EMAS_ProfSetting.AlignmentEnable = root.Attribute("AlignmentEnable").Value;
                _EMAS_ProfSetting.AlignmentLength = root.Attribute("AlignmentLength").Value;
                _EMAS_ProfSetting.readby = root.Attribute("readby").Value;
                _EMAS_ProfSetting.FLAG = root.Attribute("FLAG").Value;
                _EMAS_ProfSetting.ConvertMethod = root.Attribute("ConvertMethod").Value;
                _EMAS_ProfSetting.ENDIAN4FLAG = root.Attribute("ENDIAN4FLAG").Value;

                // ProfSelection children are taken in document order; a root with none leaves
                // ProfSelections empty and still returns 0.
                subitems = from item in root.Elements("ProfSelection") select item;
                foreach (var subp_iteminfo in subitems)
                {
                    PROFSELECTION p_iteminfo = new PROFSELECTION();
                    p_iteminfo.ECUVersion = subp_iteminfo.Attribute("ECUVersion").Value;
                    p_iteminfo.FileVersion = subp_iteminfo.Attribute("FileVersion").Value;
                    p_iteminfo.ExtensionName = subp_iteminfo.Element("ExtensionName").Value;
                    // DriverFilePath is the only optional child: when it is absent, the null
                    // dereference is caught here and the field becomes an empty string instead of
                    // failing the whole file.
                    try
                    {
                        p_iteminfo.DriverFilePath = subp_iteminfo.Element("DriverFilePath").Value;
                    }
                    catch
                    {
                        p_iteminfo.DriverFilePath = "";
                    }
                    // FlashDoneSection, like ExtensionName and both attributes above, is required;
                    // a missing one aborts the parse with -1.
                    p_iteminfo.FlashDoneSection = subp_iteminfo.Element("FlashDoneSection").Value;

                    p_iteminfo.Layout = new List<LAYOUT>();
                    var subsubitems = from layout in subp_iteminfo.Elements("Layout") select layout;
                    foreach (var subsubp_iteminfo in subsubitems)
                    {
                        LAYOUT l_info = new LAYOUT();
                        // The element's Value is all of its text content concatenated, and the
                        // option attribute is required on every Layout.
                        l_info.value = subsubp_iteminfo.Value;
                        l_info.option = subsubp_iteminfo.Attribute("option").Value;
                        p_iteminfo.Layout.Add(l_info);
                    }

                    _EMAS_ProfSetting.ProfSelections.Add(p_iteminfo);
                }
            }
            catch (Exception)
            {
                // Every failure, whether file, decryption, XML syntax or a missing node, collapses
                // to the same -1 with no detail kept.
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Holds the root attributes exactly as text; no value is converted or checked here, so callers
    /// interpret each string themselves.
    /// </summary>
    public class Struct_EMAS_ProfSetting
    {
        public List<PROFSELECTION> ProfSelections
        {
            get { return profSelections; }
            set { profSelections = value; }
        }
        /// <summary>
        /// Initialised to an empty list so the parser can Add to it without assigning
        /// ProfSelections first.
        /// </summary>
        List<PROFSELECTION> profSelections = new List<PROFSELECTION>();

        private string hasFileVersion;

        public string HasFileVersion
        {
            get { return hasFileVersion; }
            set { hasFileVersion = value; }
        }

        private string fileVersionConvertMethod;

        public string FileVersionConvertMethod
        {
            get { return fileVersionConvertMethod; }
            set { fileVersionConvertMethod = value; }
        }

        private string address;

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        private string length;

        public string Length
        {
            get { return length; }
            set { length = value; }
        }

        private string addressSegmentSelection;

        public string AddressSegmentSelection
        {
            get { return addressSegmentSelection; }
            set { addressSegmentSelection = value; }
        }

        private string alignmentEnable;

        public string AlignmentEnable
        {
            get { return alignmentEnable; }
            set { alignmentEnable = value; }
        }

        private string alignmentLength;

        public string AlignmentLength
        {
            get { return alignmentLength; }
            set { alignmentLength = value; }
        }

        private string _readby;

        public string readby
        {
            get { return _readby; }
            set { _readby = value; }
        }

        private string fLAG;

        public string FLAG
        {
            get { return fLAG; }
            set { fLAG = value; }
        }

        private string convertMethod;

        public string ConvertMethod
        {
            get { return convertMethod; }
            set { convertMethod = value; }
        }

        private string eNDIAN4FLAG;

        public string ENDIAN4FLAG
        {
            get { return eNDIAN4FLAG; }
            set { eNDIAN4FLAG = value; }
        }


    }
}
