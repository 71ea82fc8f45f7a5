/*
 * Reads and rewrites the tip texts kept under Function/BoundaryForm/Tips, mapping each child's key
 * attribute to its text. The reader builds a fresh dictionary from the file and returns -1 on any
 * exception, including a repeated key. The writer walks the same children in file order, replaces
 * each text with the caller's entry for that key, and re-encrypts before saving only when the file
 * came in encrypted. A plain file is saved back as plain XML.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_BoundaryWord
{
    public class Parse_XML_BoundaryWord
    {
        public static int parse_XML_BoundaryWord(string path, out XML_BoundaryWord _BoundaryWord)
        {
            _BoundaryWord = new XML_BoundaryWord();

            XDocument document = new XDocument();
            XElement root;
            IEnumerable<XElement> subitems;
            try
            {
                document = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
                {
                    document = XDocument.Load(path);
                }

                // If Function or BoundaryForm is missing, this throws before Tips is assigned, so
                // a -1 result leaves Tips null.
                root = document.Element("Function").Element("BoundaryForm");
                // Every child of Tips counts as a tip whatever its element name, and each must
                // carry a key attribute.
                subitems = from item in root.Elements("Tips").Elements() select item;
                _BoundaryWord.Tips = new Dictionary<string, string>();
                foreach (var subitem in subitems)
                {
                    // Dictionary.Add throws on a repeated key, so a file with two tips sharing a
                    // key yields -1.
                    _BoundaryWord.Tips.Add(subitem.Attribute("key").Value.ToString(), subitem.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Writes the caller's text of each tip key found in the file and saves the document back to
        /// path. It returns -1 under the same failure and duplicate-key rules as the reader, or when
        /// the caller lacks a key.
        /// </summary>
        public static int set_XML_UDS_KWP_DTCForm(string path, XML_BoundaryWord _BoundaryWord)
        {
            // This local dictionary is used only for its Add, which throws on a repeated key in
            // the file; it is never returned.
            XML_BoundaryWord BoundaryWord = new XML_BoundaryWord();

            XDocument document = new XDocument();
            XElement root;
            IEnumerable<XElement> subitems;
            try
            {
                document = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref document);
                if (!bok)
                {
                    document = XDocument.Load(path);
                }

                root = document.Element("Function").Element("BoundaryForm");
                subitems = from item in root.Elements("Tips").Elements() select item;
                BoundaryWord.Tips = new Dictionary<string, string>();
                foreach (var subitem in subitems)
                {
                    BoundaryWord.Tips.Add(subitem.Attribute("key").Value.ToString(), subitem.Value);
                    // Setting Value replaces the element's content with plain text; a key missing
                    // from the caller's dictionary throws KeyNotFoundException, giving -1.
                    subitem.Value = _BoundaryWord.Tips[subitem.Attribute("key").Value];
                }
                // Re-encryption is tied to bok, so a file that was encrypted is written back
                // encrypted. If encryption reports failure, the method returns before Save and the
                // file on disk is left untouched.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(document, ref document))
                {
                    return -1;
                }
                document.Save(path);
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Tips stays null until a parse assigns it.
    /// </summary>
    public class XML_BoundaryWord
    {
        private Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
