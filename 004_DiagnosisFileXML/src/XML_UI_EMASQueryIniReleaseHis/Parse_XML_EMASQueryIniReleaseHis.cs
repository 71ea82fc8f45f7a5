/*
 * Loads and saves the display text of a query form from an XML file that may be encrypted. Both
 * methods first try DiagXMLDecrypt.XMLDecrypt and fall back to loading the file as plain XML, then
 * work on the children of Function/QueryForm. The parse method copies each named element into an
 * XML_EMASQueryIniReleaseForm, and the children of Tips into a dictionary keyed by their "key"
 * attribute. The set method overwrites those same elements with the caller's values, re-encrypts
 * only when the file was encrypted, and writes it back. Both return 0 on success and -1 on any
 * exception.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_EMASQueryIniReleaseHis
{
    /// <summary>
    /// Stateless static helpers; each call reads the file again, so nothing is cached between a
    /// parse and a later set.
    /// </summary>
    public class Parse_XML_EMASQueryIniReleaseHis
    {
        /// <summary>
        /// EMAS Query Initial Release History Form
        /// </summary>
        public static int parse_XML_EMASQueryiniReleaseHisForm(string path, out XML_EMASQueryIniReleaseForm QueryiniReleaseHisFormm)
        {
            // Assigned before the try so the out value is never null, even on the -1 path, where
            // it may hold only the fields read before the failure.
            QueryiniReleaseHisFormm = new XML_EMASQueryIniReleaseForm();
            try
            {
                XDocument doc = new XDocument();
                // A false result is taken to mean the file is plain XML; if XDocument.Load then
                // throws, the method returns -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }

                // Element returns null for a missing name, so any absent required element makes
                // the following .Value throw and the whole parse return -1.
                XElement ModelPayment = doc.Element("Function").Element("QueryForm");
                QueryiniReleaseHisFormm.AlertCaptionText = ModelPayment.Element("AlertCaptionText").Value;
                QueryiniReleaseHisFormm.ReleaseQueryButton = ModelPayment.Element("ReleaseQueryButton").Value;
                QueryiniReleaseHisFormm.EngNumberText = ModelPayment.Element("EngNumberText").Value;
                QueryiniReleaseHisFormm.UserNameText = ModelPayment.Element("UserNameText").Value;
                QueryiniReleaseHisFormm.RequestUserNameText = ModelPayment.Element("RequestUserNameText").Value;
                QueryiniReleaseHisFormm.RequestDateText = ModelPayment.Element("RequestDateText").Value;
                QueryiniReleaseHisFormm.ReleaseTimesText = ModelPayment.Element("ReleaseTimesText").Value;
                QueryiniReleaseHisFormm.ReleaseTimesLeftText = ModelPayment.Element("ReleaseTimesLeftText").Value;
                QueryiniReleaseHisFormm.ReleaseUserText = ModelPayment.Element("ReleaseUserText").Value;
                QueryiniReleaseHisFormm.ININameText = ModelPayment.Element("ININameText").Value;
                QueryiniReleaseHisFormm.INIDescriptionText = ModelPayment.Element("INIDescriptionText").Value;
                QueryiniReleaseHisFormm.INIIdText = ModelPayment.Element("INIIdText").Value;
                QueryiniReleaseHisFormm.INIVersionText = ModelPayment.Element("INIVersionText").Value;
                QueryiniReleaseHisFormm.Loginuser = ModelPayment.Element("Loginuser").Value;
                QueryiniReleaseHisFormm.Query = ModelPayment.Element("Query").Value;
                QueryiniReleaseHisFormm.INIReleaseDateText = ModelPayment.Element("INIReleaseDateText").Value;
                // Takes the children of every Tips element; with no Tips element the dictionary
                // simply stays empty.
                IEnumerable<XElement> tips = from item in ModelPayment.Elements("Tips").Elements()
                                             select item;
                QueryiniReleaseHisFormm.Tips = new Dictionary<string, string>();
                foreach (var items in tips)
                {
                    // A repeated key makes Add throw, and a child without a "key" attribute throws
                    // on .Value; either way the method returns -1.
                    QueryiniReleaseHisFormm.Tips.Add(items.Attribute("key").Value.ToString(), items.Value);
                }
            }
            catch (Exception)
            {

                // Callers get only the -1 code; the exception itself is discarded.
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Writes every field of the given form, including its Tips entries, into the file at path,
        /// keeping the file's encryption state.
        /// </summary>
        public static int set_XML_EMASQueryiniReleaseHisForm(string path, XML_EMASQueryIniReleaseForm QueryiniReleaseHisFormms)
        {
            XML_EMASQueryIniReleaseForm QueryiniReleaseHisFormm = new XML_EMASQueryIniReleaseForm();
            try
            {
                XDocument doc = new XDocument();
                // Remembered so the save step knows whether the file must be encrypted again.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref doc);
                if (!bok)
                {
                    doc = XDocument.Load(path);
                }

                XElement ModelPayment = doc.Element("Function").Element("QueryForm");
                QueryiniReleaseHisFormm.AlertCaptionText = ModelPayment.Element("AlertCaptionText").Value;
                // XElement.Value rejects null, so a null field in the input throws and returns -1;
                // since saving happens last, the file stays unchanged.
                ModelPayment.Element("AlertCaptionText").Value = QueryiniReleaseHisFormms.AlertCaptionText;
                QueryiniReleaseHisFormm.ReleaseQueryButton = ModelPayment.Element("ReleaseQueryButton").Value;
                ModelPayment.Element("ReleaseQueryButton").Value = QueryiniReleaseHisFormms.ReleaseQueryButton;
                QueryiniReleaseHisFormm.EngNumberText = ModelPayment.Element("EngNumberText").Value;
                ModelPayment.Element("EngNumberText").Value = QueryiniReleaseHisFormms.EngNumberText;
                QueryiniReleaseHisFormm.UserNameText = ModelPayment.Element("UserNameText").Value;
                ModelPayment.Element("UserNameText").Value = QueryiniReleaseHisFormms.UserNameText;
                QueryiniReleaseHisFormm.RequestUserNameText = ModelPayment.Element("RequestUserNameText").Value;
                ModelPayment.Element("RequestUserNameText").Value = QueryiniReleaseHisFormms.RequestUserNameText;
                QueryiniReleaseHisFormm.RequestDateText = ModelPayment.Element("RequestDateText").Value;
                ModelPayment.Element("RequestDateText").Value = QueryiniReleaseHisFormms.RequestDateText;
                QueryiniReleaseHisFormm.ReleaseTimesText = ModelPayment.Element("ReleaseTimesText").Value;
                ModelPayment.Element("ReleaseTimesText").Value = QueryiniReleaseHisFormms.ReleaseTimesText;
                QueryiniReleaseHisFormm.ReleaseTimesLeftText = ModelPayment.Element("ReleaseTimesLeftText").Value;
                ModelPayment.Element("ReleaseTimesLeftText").Value = QueryiniReleaseHisFormms.ReleaseTimesLeftText;
                QueryiniReleaseHisFormm.ReleaseUserText = ModelPayment.Element("ReleaseUserText").Value;
                ModelPayment.Element("ReleaseUserText").Value = QueryiniReleaseHisFormms.ReleaseUserText;
                QueryiniReleaseHisFormm.ININameText = ModelPayment.Element("ININameText").Value;
                ModelPayment.Element("ININameText").Value = QueryiniReleaseHisFormms.ININameText;
                QueryiniReleaseHisFormm.INIDescriptionText = ModelPayment.Element("INIDescriptionText").Value;
                ModelPayment.Element("INIDescriptionText").Value = QueryiniReleaseHisFormms.INIDescriptionText;
                QueryiniReleaseHisFormm.INIIdText = ModelPayment.Element("INIIdText").Value;
                ModelPayment.Element("INIIdText").Value = QueryiniReleaseHisFormms.INIIdText;
                QueryiniReleaseHisFormm.INIVersionText = ModelPayment.Element("INIVersionText").Value;
                ModelPayment.Element("INIVersionText").Value = QueryiniReleaseHisFormms.INIVersionText;
                QueryiniReleaseHisFormm.Loginuser = ModelPayment.Element("Loginuser").Value;
                ModelPayment.Element("Loginuser").Value = QueryiniReleaseHisFormms.Loginuser;
                QueryiniReleaseHisFormm.Query = ModelPayment.Element("Query").Value;
                ModelPayment.Element("Query").Value = QueryiniReleaseHisFormms.Query;
                QueryiniReleaseHisFormm.INIReleaseDateText = ModelPayment.Element("INIReleaseDateText").Value;
                ModelPayment.Element("INIReleaseDateText").Value = QueryiniReleaseHisFormms.INIReleaseDateText;
                IEnumerable<XElement> tips = from item in ModelPayment.Elements("Tips").Elements()
                                             select item;
                QueryiniReleaseHisFormm.Tips = new Dictionary<string, string>();
                // Only keys already in the file are written; extra keys in the input dictionary
                // are ignored.
                foreach (var items in tips)
                {
                    QueryiniReleaseHisFormm.Tips.Add(items.Attribute("key").Value.ToString(), items.Value);                    
                    // The indexer throws if the input lacks a key the file has. For example, file
                    // keys A and B with input keys A and C fail on B, and the method returns -1
                    // without saving.
                    items.Value = QueryiniReleaseHisFormms.Tips[items.Attribute("key").Value.ToString()];
                }

                // A file that was plain stays plain; an encrypted one is encrypted in place, with
                // doc as both source and target, and a failed encryption returns -1 before
                // anything is written.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(doc, ref doc))
                {
                    return -1;
                }
                // Overwrites the source file; this is the only write, so every earlier failure
                // leaves the file as it was.
                doc.Save(path);
            }
            catch (Exception)
            {

                // Failures in the load, the updates or the save are all reported only as -1.
                return -1;
            }
            return 0;
        }

    }
}
