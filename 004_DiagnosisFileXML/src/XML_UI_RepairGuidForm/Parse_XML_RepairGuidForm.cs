/*
 * Reads and writes the RepairGuid section of a Function XML file. It tries DiagXMLDecrypt first
 * and falls back to plain XML loading when that reports false. The parse method copies twelve text
 * elements and the keyed Tips children into an XML_RepairGuidForm. The set method loads the same
 * tree, overwrites every one of those elements except PicturePath plus each tip value from the
 * caller's form, and saves to the same path. Both return 0 on success and turn any exception into
 * -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_RepairGuidForm
{
  public  class Parse_XML_RepairGuidForm
    {
        /// <summary>
        /// 解析XML文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="repairdocForm"></param>
        /// <returns></returns>
        public static int parse_XML_RepirGuidForm(string path, out XML_RepairGuidForm repairdocForm)
        {
            // Created before the try so the out parameter is always assigned. On -1 it may hold
            // only the fields read before the failure.
            repairdocForm = new XML_RepairGuidForm();
            try
            {
                XDocument document = new XDocument();
                // A false result is treated as "not encrypted", so the file is loaded as plain
                // XML. If that load fails too, the catch returns -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
                {
                    document = XDocument.Load(path);
                }

                // All twelve elements read below must exist under Function/RepairGuid. Element
                // returns null for a missing one, and the .Value access then throws.
                XElement FileElement = document.Element("Function").Element("RepairGuid");
                repairdocForm.RepairGuidNull = FileElement.Element("RepairGuidNull").Value;
                repairdocForm.DTCReason = FileElement.Element("DTCReason").Value;
                repairdocForm.DTCResult = FileElement.Element("DTCResult").Value;
                repairdocForm.DTCMethod = FileElement.Element("DTCMethod").Value;
                repairdocForm.DTCMETHODAttentions = FileElement.Element("DTCMETHODAttentions").Value;
                repairdocForm.RelatedDataFlow = FileElement.Element("RelatedDataFlow").Value;
                repairdocForm.PicturePath = FileElement.Element("PicturePath").Value;
                repairdocForm.RelatedDepartment = FileElement.Element("RelatedDepartment").Value;
                repairdocForm.RelatedCase = FileElement.Element("RelatedCase").Value;
                repairdocForm.DTC = FileElement.Element("DTC").Value;
                repairdocForm.BackButtonText = FileElement.Element("BackButtonText").Value;
                repairdocForm.Title = FileElement.Element("Title").Value;

                // Children of every Tips element are collected. For example, <t key="x">Check
                // fuse</t> becomes Tips["x"] = "Check fuse". If there is no Tips element, the
                // dictionary is empty.
                var ele = from item in FileElement.Elements("Tips").Elements()
                          select item;
                repairdocForm.Tips = new Dictionary<string, string>();
                foreach (var item in ele)
                {
                    // Dictionary.Add throws on a repeated key, and a child without a key attribute
                    // throws on the attribute access. Either case returns -1.
                    repairdocForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 设置XML文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="repairdocForms"></param>
        /// <returns></returns>
        public static int set_XML_RepirGuidForm(string path, XML_RepairGuidForm repairdocForms)
        {
            // Receives the file's old values before they are overwritten. It stays local and is
            // not returned.
            XML_RepairGuidForm repairdocForm = new XML_RepairGuidForm();
            try
            {
                XDocument document = new XDocument();
                // The result is kept so that the save at the end knows whether to encrypt again.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref document);
                if (!bok)
                {
                    document = XDocument.Load(path);
                }

                XElement FileElement = document.Element("Function").Element("RepairGuid");
                repairdocForm.RepairGuidNull = FileElement.Element("RepairGuidNull").Value;
                // Each pair reads the old text and then writes the caller's value. A null property
                // makes the XElement.Value setter throw, so the call returns -1 before Save and
                // the file stays as it was.
                FileElement.Element("RepairGuidNull").Value = repairdocForms.RepairGuidNull;
                repairdocForm.DTCReason = FileElement.Element("DTCReason").Value;
                FileElement.Element("DTCReason").Value = repairdocForms.DTCReason;
                repairdocForm.DTCResult = FileElement.Element("DTCResult").Value;
                FileElement.Element("DTCResult").Value = repairdocForms.DTCResult;
                repairdocForm.DTCMethod = FileElement.Element("DTCMethod").Value;
                FileElement.Element("DTCMethod").Value = repairdocForms.DTCMethod;
                repairdocForm.DTCMETHODAttentions = FileElement.Element("DTCMETHODAttentions").Value;
                FileElement.Element("DTCMETHODAttentions").Value = repairdocForms.DTCMETHODAttentions;
                repairdocForm.RelatedDataFlow = FileElement.Element("RelatedDataFlow").Value;
                FileElement.Element("RelatedDataFlow").Value = repairdocForms.RelatedDataFlow;
                // PicturePath is only read, never written, so the file keeps its existing value
                // whatever the caller's form holds.
                repairdocForm.PicturePath = FileElement.Element("PicturePath").Value;
                repairdocForm.RelatedDepartment = FileElement.Element("RelatedDepartment").Value;
                FileElement.Element("RelatedDepartment").Value = repairdocForms.RelatedDepartment;
                repairdocForm.RelatedCase = FileElement.Element("RelatedCase").Value;
                FileElement.Element("RelatedCase").Value = repairdocForms.RelatedCase;
                repairdocForm.DTC = FileElement.Element("DTC").Value;
                FileElement.Element("DTC").Value = repairdocForms.DTC;
                repairdocForm.BackButtonText = FileElement.Element("BackButtonText").Value;
                FileElement.Element("BackButtonText").Value = repairdocForms.BackButtonText;
                repairdocForm.Title = FileElement.Element("Title").Value;
                FileElement.Element("Title").Value = repairdocForms.Title;

                var ele = from item in FileElement.Elements("Tips").Elements()
                          select item;
                repairdocForm.Tips = new Dictionary<string, string>();
                foreach (var item in ele)
                {
                    // The caller's Tips must contain every key present in the file, or the lookup
                    // throws and nothing is saved. Keys that exist only in the caller's dictionary
                    // are ignored.
                    repairdocForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    /*注:Tips应该先取后赋值,若先赋值则覆盖了key值，就会取不到相应的Tips信息，然后会崩溃*/
                    item.Value = repairdocForms.Tips[item.Attribute("key").Value];
                }
                // This is reached only after every write succeeded. The document is written back
                // to the same path, encrypted again when it was read through decryption.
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
}
