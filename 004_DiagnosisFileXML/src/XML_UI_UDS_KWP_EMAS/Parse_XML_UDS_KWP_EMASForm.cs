/*
 * Moves the text and image-path settings of one screen between an XML settings file and an
 * XML_UDS_KWP_EMASForm object, in both directions. Both static methods open the file the same way.
 * They first ask DiagXMLDecrypt to decrypt it into an XDocument, fall back to loading it as plain
 * XML only when that call reports false, and then work under the Function/UDS_KWPForm element.
 * parse_XML_UDS_KWP_EMASForm copies each named child element and every keyed entry under Tips into
 * a fresh object. set_XML_UDS_KWP_EMASForm writes a caller's object back into the same elements
 * and saves, encrypting again when the file came in through decryption. Neither method lets an
 * exception escape: any failure becomes a return of -1, and 0 means success.
 */
using DiagEncrypt;
using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_EMAS
{
    /// <summary>
    /// Holds only the two static methods and keeps no fields, so separate calls share nothing but
    /// the file on disk.
    /// </summary>
    public class Parse_XML_UDS_KWP_EMASForm
    {
        /// <summary>
        /// Fills the out object from the file at path and returns 0, or -1 if anything fails. Every
        /// element name read here must exist under Function/UDS_KWPForm, because a missing one
        /// makes Element return null and the following .Value throws into the catch. Properties are
        /// assigned one at a time, so a -1 result can leave the out object partly filled, and
        /// callers must check the return code before using it.
        /// </summary>
        public static int parse_XML_UDS_KWP_EMASForm(string path, out XML_UDS_KWP_EMASForm _UDS_KWPForm)
        {
            // Assigned before the try so the out parameter is set on every return path, including
            // the -1 one, as C# requires.
            _UDS_KWPForm = new XML_UDS_KWP_EMASForm();
            try
            {
                // The empty instance is passed by ref so that the decrypt call can hand its result
                // back through the same variable.
                XDocument xDoc = new XDocument();
                // A false result sends the code to read the file as ordinary XML instead. If that
                // load also fails, the exception reaches the catch and the method returns -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))
                {
                    xDoc = XDocument.Load(path);
                }

                // Both the root Function element and its UDS_KWPForm child are required; if either
                // is absent, the chained Element call dereferences null and the whole parse fails
                // with -1.
                XElement Dconfigure = xDoc.Element("Function").Element("UDS_KWPForm");

                // Each property below comes from the child element of the same name. Value returns
                // the element's text, so an element that exists but is empty yields an empty
                // string rather than an error.
                _UDS_KWPForm.WriteDataEngineNumberButtonText = Dconfigure.Element("WriteDataEngineNumberButtonText").Value;
                _UDS_KWPForm.WriteDataGetDataButtonText = Dconfigure.Element("WriteDataGetDataButtonText").Value;
                _UDS_KWPForm.WriteDataFlashButtonText = Dconfigure.Element("WriteDataFlashButtonText").Value;
                _UDS_KWPForm.WriteDataHitMessageLabelControlText = Dconfigure.Element("WriteDataHitMessageLabelControlText").Value;

                _UDS_KWPForm.EMASTiltItemUserLoginText = Dconfigure.Element("EMASTiltItemUserLoginText").Value;
                _UDS_KWPForm.EMASTiltItemFlashHistroyText = Dconfigure.Element("EMASTiltItemFlashHistroyText").Value;
                _UDS_KWPForm.EMASTiltItemEngineInfoText = Dconfigure.Element("EMASTiltItemEngineInfoText").Value;
                _UDS_KWPForm.EMASTiltItemDataFlashText = Dconfigure.Element("EMASTiltItemDataFlashText").Value;
                _UDS_KWPForm.EMASTiltItemChangePasswordText = Dconfigure.Element("EMASTiltItemChangePasswordText").Value;

                _UDS_KWPForm.EMASEngineInfoEngineNumberLabelControl1Text = Dconfigure.Element("EMASEngineInfoEngineNumberLabelControl1Text").Value;
                _UDS_KWPForm.EMASEngineInfoEngineNumberLabelControl2Text = Dconfigure.Element("EMASEngineInfoEngineNumberLabelControl2Text").Value;
                _UDS_KWPForm.EMASEngineInfoQuarySimpleButton1Text = Dconfigure.Element("EMASEngineInfoQuarySimpleButton1Text").Value;
                _UDS_KWPForm.EMASEngineInfoEngineOrderNoLabelControl3Text = Dconfigure.Element("EMASEngineInfoEngineOrderNoLabelControl3Text").Value;
                _UDS_KWPForm.EMASEngineInfoFlashOperatorLabelControl6Text = Dconfigure.Element("EMASEngineInfoFlashOperatorLabelControl6Text").Value;
                _UDS_KWPForm.EMASEngineInfoECUSoftwareVersionLabelControl4Text = Dconfigure.Element("EMASEngineInfoECUSoftwareVersionLabelControl4Text").Value;
                _UDS_KWPForm.EMASEngineInfoEOLOperatorStationLabelControl7Text = Dconfigure.Element("EMASEngineInfoEOLOperatorStationLabelControl7Text").Value;
                _UDS_KWPForm.EMASEngineInfoEOLOperatorTimeLabelControl5Text = Dconfigure.Element("EMASEngineInfoEOLOperatorTimeLabelControl5Text").Value;
                _UDS_KWPForm.EMASEngineInfoCylindersLabelControl8Text = Dconfigure.Element("EMASEngineInfoCylindersLabelControl8Text").Value;

                _UDS_KWPForm.EMASLoginLabelControl1Text = Dconfigure.Element("EMASLoginLabelControl1Text").Value;
                // Image paths are read as plain text like the labels; nothing here checks that the
                // path exists.
                _UDS_KWPForm.EMASLoginpictureBox1Path = Dconfigure.Element("EMASLoginpictureBox1Path").Value;
                _UDS_KWPForm.EMASUserpictureBox1Path = Dconfigure.Element("EMASUserpictureBox1Path").Value;
                _UDS_KWPForm.EMASLoginLabelControl2Text = Dconfigure.Element("EMASLoginLabelControl2Text").Value;

                _UDS_KWPForm.EMASHistoryDataTableEngineNumber = Dconfigure.Element("EMASHistoryDataTableEngineNumber").Value;
                _UDS_KWPForm.EMASHistoryDataTableIssuedNumber = Dconfigure.Element("EMASHistoryDataTableIssuedNumber").Value;
                _UDS_KWPForm.EMASHistoryDataTableOrderNo = Dconfigure.Element("EMASHistoryDataTableOrderNo").Value;
                _UDS_KWPForm.EMASHistoryDataTableECUData = Dconfigure.Element("EMASHistoryDataTableECUData").Value;
                _UDS_KWPForm.EMASHistoryDataTableUser = Dconfigure.Element("EMASHistoryDataTableUser").Value;
                _UDS_KWPForm.EMASHistoryDataTableTime = Dconfigure.Element("EMASHistoryDataTableTime").Value;
                _UDS_KWPForm.EMASHistoryDataTableCounter = Dconfigure.Element("EMASHistoryDataTableCounter").Value;
                _UDS_KWPForm.EMASHistoryDataTableLeftCounter = Dconfigure.Element("EMASHistoryDataTableLeftCounter").Value;
                _UDS_KWPForm.EMASHistoryDataTableIssuedUser = Dconfigure.Element("EMASHistoryDataTableIssuedUser").Value;

                _UDS_KWPForm.EMASLoginOnPictureBox2Path = Dconfigure.Element("EMASLoginOnPictureBox2Path").Value;
                _UDS_KWPForm.EMASLoginOnLabelControl1Text = Dconfigure.Element("EMASLoginOnLabelControl1Text").Value;
                _UDS_KWPForm.EMASLoginOnSimpleButton1Text = Dconfigure.Element("EMASLoginOnSimpleButton1Text").Value;

                _UDS_KWPForm.EMASUserLabelControl3Text = Dconfigure.Element("EMASUserLabelControl3Text").Value;
                _UDS_KWPForm.EMASUserLabelControl1Text = Dconfigure.Element("EMASUserLabelControl1Text").Value;
                _UDS_KWPForm.EMASUserLabelControl2Text = Dconfigure.Element("EMASUserLabelControl2Text").Value;
                _UDS_KWPForm.EMASUserSimpleButton1Text = Dconfigure.Element("EMASUserSimpleButton1Text").Value;
                _UDS_KWPForm.EMASLoginOnSimpleButton1Text = Dconfigure.Element("EMASLoginOnSimpleButton1Text").Value;
               
                _UDS_KWPForm.EMASHistoryLabelControl1Text = Dconfigure.Element("EMASHistoryLabelControl1Text").Value;
                _UDS_KWPForm.EMASHistorySimpleButton1Text = Dconfigure.Element("EMASHistorySimpleButton1Text").Value;
                _UDS_KWPForm.EMASHistoryVersionText = Dconfigure.Element("EMASHistoryVersionText").Value;

                _UDS_KWPForm.AlertCaptionText = Dconfigure.Element("AlertCaptionText").Value;

                _UDS_KWPForm.PinChooseText = Dconfigure.Element("PinChooseText").Value;
                // Elements("Tips").Elements() gathers the children of every Tips element, whatever
                // their names. With no Tips element the sequence is empty, and Tips ends up as an
                // empty dictionary rather than null.
                IEnumerable<XElement> Tips = from item in Dconfigure.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in Tips)
                {
                    // Each child needs a key attribute, or Attribute returns null and the call
                    // throws. Keys must also be unique, since Dictionary.Add throws on a
                    // duplicate. Example: two children with key a holding x and key b holding y
                    // give Tips {a: x, b: y}, while a third child with key a again makes Add throw
                    // and the method return -1.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }

            }
            catch (Exception)
            {
                // Every failure collapses into this single code, whether it is a missing file,
                // malformed XML, an absent element or a duplicate tip key, so the caller cannot
                // tell them apart.
                return -1;
            }
            // Reached only when every element and tip was read without an exception.
            return 0;
        }

        /// <summary>
        /// Writes the values of _UDS_KWPForms into the existing elements of the file at path and
        /// saves it, returning 0 on success or -1 on any failure. It only updates elements that are
        /// already present and never adds or removes any, so the file must already contain every
        /// name written here under Function/UDS_KWPForm.
        /// </summary>
        public static int set_XML_UDS_KWP_EMASForm(string path, XML_UDS_KWP_EMASForm _UDS_KWPForms)
        {
            XML_UDS_KWP_EMASForm _UDS_KWPForm = new XML_UDS_KWP_EMASForm();
            try
            {
                XDocument xDoc = new XDocument();
                // The decrypt result is kept in bok because it also decides, at the end, whether
                // the document is encrypted again before saving.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref xDoc);
                if (!bok)
                {
                    xDoc = XDocument.Load(path);
                }
                // Same required path as in parsing, and the elements touched below are the same
                // ones parsing requires.
                XElement rootElement = xDoc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.WriteDataEngineNumberButtonText = rootElement.Element("WriteDataEngineNumberButtonText").Value;
                // Assigning XElement.Value replaces the element's content with the given text. A
                // null property in the caller's object makes the setter throw
                // ArgumentNullException, which returns -1 before anything is saved.
                rootElement.Element("WriteDataEngineNumberButtonText").Value = _UDS_KWPForms.WriteDataEngineNumberButtonText;

                _UDS_KWPForm.WriteDataGetDataButtonText = rootElement.Element("WriteDataGetDataButtonText").Value;
                rootElement.Element("WriteDataGetDataButtonText").Value = _UDS_KWPForms.WriteDataGetDataButtonText;

                _UDS_KWPForm.WriteDataFlashButtonText = rootElement.Element("WriteDataFlashButtonText").Value;
                rootElement.Element("WriteDataFlashButtonText").Value = _UDS_KWPForms.WriteDataFlashButtonText;

                _UDS_KWPForm.WriteDataHitMessageLabelControlText = rootElement.Element("WriteDataHitMessageLabelControlText").Value;
                rootElement.Element("WriteDataHitMessageLabelControlText").Value = _UDS_KWPForms.WriteDataHitMessageLabelControlText;

                _UDS_KWPForm.EMASTiltItemUserLoginText = rootElement.Element("EMASTiltItemUserLoginText").Value;
                rootElement.Element("EMASTiltItemUserLoginText").Value = _UDS_KWPForms.EMASTiltItemUserLoginText;

                _UDS_KWPForm.EMASTiltItemFlashHistroyText = rootElement.Element("EMASTiltItemFlashHistroyText").Value;
                rootElement.Element("EMASTiltItemFlashHistroyText").Value = _UDS_KWPForms.EMASTiltItemFlashHistroyText;

                _UDS_KWPForm.EMASTiltItemEngineInfoText = rootElement.Element("EMASTiltItemEngineInfoText").Value;
                rootElement.Element("EMASTiltItemEngineInfoText").Value = _UDS_KWPForms.EMASTiltItemEngineInfoText;

                _UDS_KWPForm.EMASTiltItemDataFlashText = rootElement.Element("EMASTiltItemDataFlashText").Value;
                rootElement.Element("EMASTiltItemDataFlashText").Value = _UDS_KWPForms.EMASTiltItemDataFlashText;

                _UDS_KWPForm.EMASTiltItemChangePasswordText = rootElement.Element("EMASTiltItemChangePasswordText").Value;
                rootElement.Element("EMASTiltItemChangePasswordText").Value = _UDS_KWPForms.EMASTiltItemChangePasswordText;

                _UDS_KWPForm.EMASEngineInfoEngineNumberLabelControl1Text = rootElement.Element("EMASEngineInfoEngineNumberLabelControl1Text").Value;
                rootElement.Element("EMASEngineInfoEngineNumberLabelControl1Text").Value = _UDS_KWPForms.EMASEngineInfoEngineNumberLabelControl1Text;

                _UDS_KWPForm.EMASEngineInfoEngineNumberLabelControl2Text = rootElement.Element("EMASEngineInfoEngineNumberLabelControl2Text").Value;
                rootElement.Element("EMASEngineInfoEngineNumberLabelControl2Text").Value = _UDS_KWPForms.EMASEngineInfoEngineNumberLabelControl2Text;

                _UDS_KWPForm.EMASEngineInfoQuarySimpleButton1Text = rootElement.Element("EMASEngineInfoQuarySimpleButton1Text").Value;
                rootElement.Element("EMASEngineInfoQuarySimpleButton1Text").Value = _UDS_KWPForms.EMASEngineInfoQuarySimpleButton1Text;

                _UDS_KWPForm.EMASEngineInfoEngineOrderNoLabelControl3Text = rootElement.Element("EMASEngineInfoEngineOrderNoLabelControl3Text").Value;
                rootElement.Element("EMASEngineInfoEngineOrderNoLabelControl3Text").Value = _UDS_KWPForms.EMASEngineInfoEngineOrderNoLabelControl3Text;

                _UDS_KWPForm.EMASEngineInfoFlashOperatorLabelControl6Text = rootElement.Element("EMASEngineInfoFlashOperatorLabelControl6Text").Value;
                rootElement.Element("EMASEngineInfoFlashOperatorLabelControl6Text").Value = _UDS_KWPForms.EMASEngineInfoFlashOperatorLabelControl6Text;

                _UDS_KWPForm.EMASEngineInfoECUSoftwareVersionLabelControl4Text = rootElement.Element("EMASEngineInfoECUSoftwareVersionLabelControl4Text").Value;
                rootElement.Element("EMASEngineInfoECUSoftwareVersionLabelControl4Text").Value = _UDS_KWPForms.EMASEngineInfoECUSoftwareVersionLabelControl4Text;

                _UDS_KWPForm.EMASEngineInfoEOLOperatorStationLabelControl7Text = rootElement.Element("EMASEngineInfoEOLOperatorStationLabelControl7Text").Value;
                rootElement.Element("EMASEngineInfoEOLOperatorStationLabelControl7Text").Value = _UDS_KWPForms.EMASEngineInfoEOLOperatorStationLabelControl7Text;

                _UDS_KWPForm.EMASEngineInfoEOLOperatorTimeLabelControl5Text = rootElement.Element("EMASEngineInfoEOLOperatorTimeLabelControl5Text").Value;
                rootElement.Element("EMASEngineInfoEOLOperatorTimeLabelControl5Text").Value = _UDS_KWPForms.EMASEngineInfoEOLOperatorTimeLabelControl5Text;

                _UDS_KWPForm.EMASEngineInfoCylindersLabelControl8Text = rootElement.Element("EMASEngineInfoCylindersLabelControl8Text").Value;
                rootElement.Element("EMASEngineInfoCylindersLabelControl8Text").Value = _UDS_KWPForms.EMASEngineInfoCylindersLabelControl8Text;

                _UDS_KWPForm.EMASLoginLabelControl1Text = rootElement.Element("EMASLoginLabelControl1Text").Value;
                rootElement.Element("EMASLoginLabelControl1Text").Value = _UDS_KWPForms.EMASLoginLabelControl1Text;

                _UDS_KWPForm.EMASLoginpictureBox1Path = rootElement.Element("EMASLoginpictureBox1Path").Value;
                // Paths are written back exactly as given, with no check that the file exists.
                rootElement.Element("EMASLoginpictureBox1Path").Value = _UDS_KWPForms.EMASLoginpictureBox1Path;

                _UDS_KWPForm.EMASUserpictureBox1Path = rootElement.Element("EMASUserpictureBox1Path").Value;
                rootElement.Element("EMASUserpictureBox1Path").Value = _UDS_KWPForms.EMASUserpictureBox1Path;

                _UDS_KWPForm.EMASLoginLabelControl2Text = rootElement.Element("EMASLoginLabelControl2Text").Value;
                rootElement.Element("EMASLoginLabelControl2Text").Value = _UDS_KWPForms.EMASLoginLabelControl2Text;

                _UDS_KWPForm.EMASHistoryDataTableEngineNumber = rootElement.Element("EMASHistoryDataTableEngineNumber").Value;
                rootElement.Element("EMASHistoryDataTableEngineNumber").Value = _UDS_KWPForms.EMASHistoryDataTableEngineNumber;

                _UDS_KWPForm.EMASHistoryDataTableIssuedNumber = rootElement.Element("EMASHistoryDataTableIssuedNumber").Value;
                rootElement.Element("EMASHistoryDataTableIssuedNumber").Value = _UDS_KWPForms.EMASHistoryDataTableIssuedNumber;

                _UDS_KWPForm.EMASHistoryDataTableOrderNo = rootElement.Element("EMASHistoryDataTableOrderNo").Value;
                rootElement.Element("EMASHistoryDataTableOrderNo").Value = _UDS_KWPForms.EMASHistoryDataTableOrderNo;

                _UDS_KWPForm.EMASHistoryDataTableECUData = rootElement.Element("EMASHistoryDataTableECUData").Value;
                rootElement.Element("EMASHistoryDataTableECUData").Value = _UDS_KWPForms.EMASHistoryDataTableECUData;

                _UDS_KWPForm.EMASHistoryDataTableUser = rootElement.Element("EMASHistoryDataTableUser").Value;
                rootElement.Element("EMASHistoryDataTableUser").Value = _UDS_KWPForms.EMASHistoryDataTableUser;

                _UDS_KWPForm.EMASHistoryDataTableTime = rootElement.Element("EMASHistoryDataTableTime").Value;
                rootElement.Element("EMASHistoryDataTableTime").Value = _UDS_KWPForms.EMASHistoryDataTableTime;

                _UDS_KWPForm.EMASHistoryDataTableCounter = rootElement.Element("EMASHistoryDataTableCounter").Value;
                rootElement.Element("EMASHistoryDataTableCounter").Value = _UDS_KWPForms.EMASHistoryDataTableCounter;

                _UDS_KWPForm.EMASHistoryDataTableLeftCounter = rootElement.Element("EMASHistoryDataTableLeftCounter").Value;
                rootElement.Element("EMASHistoryDataTableLeftCounter").Value = _UDS_KWPForms.EMASHistoryDataTableLeftCounter;

                _UDS_KWPForm.EMASHistoryDataTableIssuedUser = rootElement.Element("EMASHistoryDataTableIssuedUser").Value;
                rootElement.Element("EMASHistoryDataTableIssuedUser").Value = _UDS_KWPForms.EMASHistoryDataTableIssuedUser;

                _UDS_KWPForm.EMASLoginOnPictureBox2Path = rootElement.Element("EMASLoginOnPictureBox2Path").Value;
                rootElement.Element("EMASLoginOnPictureBox2Path").Value = _UDS_KWPForms.EMASLoginOnPictureBox2Path;

                _UDS_KWPForm.EMASLoginOnLabelControl1Text = rootElement.Element("EMASLoginOnLabelControl1Text").Value;
                rootElement.Element("EMASLoginOnLabelControl1Text").Value = _UDS_KWPForms.EMASLoginOnLabelControl1Text;

                _UDS_KWPForm.EMASLoginOnSimpleButton1Text = rootElement.Element("EMASLoginOnSimpleButton1Text").Value;
                rootElement.Element("EMASLoginOnSimpleButton1Text").Value = _UDS_KWPForms.EMASLoginOnSimpleButton1Text;

                _UDS_KWPForm.EMASUserLabelControl3Text = rootElement.Element("EMASUserLabelControl3Text").Value;
                rootElement.Element("EMASUserLabelControl3Text").Value = _UDS_KWPForms.EMASUserLabelControl3Text;

                _UDS_KWPForm.EMASUserLabelControl1Text = rootElement.Element("EMASUserLabelControl1Text").Value;
                rootElement.Element("EMASUserLabelControl1Text").Value = _UDS_KWPForms.EMASUserLabelControl1Text;

                _UDS_KWPForm.EMASUserLabelControl2Text = rootElement.Element("EMASUserLabelControl2Text").Value;
                rootElement.Element("EMASUserLabelControl2Text").Value = _UDS_KWPForms.EMASUserLabelControl2Text;

                _UDS_KWPForm.EMASUserSimpleButton1Text = rootElement.Element("EMASUserSimpleButton1Text").Value;
                rootElement.Element("EMASUserSimpleButton1Text").Value = _UDS_KWPForms.EMASUserSimpleButton1Text;

                _UDS_KWPForm.EMASLoginOnSimpleButton1Text = rootElement.Element("EMASLoginOnSimpleButton1Text").Value;
                rootElement.Element("EMASLoginOnSimpleButton1Text").Value = _UDS_KWPForms.EMASLoginOnSimpleButton1Text;

                _UDS_KWPForm.EMASHistoryLabelControl1Text = rootElement.Element("EMASHistoryLabelControl1Text").Value;
                rootElement.Element("EMASHistoryLabelControl1Text").Value = _UDS_KWPForms.EMASHistoryLabelControl1Text;

                _UDS_KWPForm.EMASHistorySimpleButton1Text = rootElement.Element("EMASHistorySimpleButton1Text").Value;
                rootElement.Element("EMASHistorySimpleButton1Text").Value = _UDS_KWPForms.EMASHistorySimpleButton1Text;

                _UDS_KWPForm.EMASHistoryVersionText = rootElement.Element("EMASHistoryVersionText").Value;
                rootElement.Element("EMASHistoryVersionText").Value = _UDS_KWPForms.EMASHistoryVersionText;

                _UDS_KWPForm.AlertCaptionText = rootElement.Element("AlertCaptionText").Value;
                rootElement.Element("AlertCaptionText").Value = _UDS_KWPForms.AlertCaptionText;

                _UDS_KWPForm.PinChooseText = rootElement.Element("PinChooseText").Value;
                rootElement.Element("PinChooseText").Value = _UDS_KWPForms.PinChooseText;

                // Only tip entries already in the file are visited, so keys in the caller's
                // dictionary with no matching element are ignored and none are added.
                IEnumerable<XElement> Tips = from item in rootElement.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in Tips)
                {
                    // A key attribute is still required on every child and keys must be unique, as
                    // in parsing, so a file whose tips fail to parse fails here too.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // The caller's dictionary must contain every key found in the file; a missing
                    // key throws KeyNotFoundException and a null dictionary throws as well, both
                    // giving -1. Example: file keys a and b with caller entries {a: p, b: q, c: r}
                    // set the two elements to p and q and leave c unused. With caller entries {a:
                    // p} only, the loop fails on b after a has already changed, but only in
                    // memory.
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value.ToString()];
                }
                // Save runs only after every element and tip has been updated without error, so
                // the file is written either fully updated or not at all, in the form it was read
                // in.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(xDoc, ref xDoc))
                {
                    // Re-encryption is attempted only when the file was read through decryption,
                    // so a plain file is saved as plain XML. On success xDoc holds whatever the
                    // call leaves in it, and that is what Save writes. If the call reports
                    // failure, the method leaves without saving and the file keeps its old
                    // content.
                    return -1;
                }
                // Save overwrites the file at the same path it was read from, and an I/O failure
                // here is also caught and turned into -1.
                xDoc.Save(path);
            }
            catch (Exception)
            {
                // As in parsing, every kind of failure maps to -1. The in-memory changes are
                // dropped because the document is local to this call.
                return -1;
            }
            // 0 is returned only after Save completes.
            return 0;
        }
    }
}
