/*
 * Reads and writes the Instruction section of a Function XML file that may be stored encrypted.
 * Each method first tries DiagXMLDecrypt.XMLDecrypt on the path and, when that reports false,
 * loads the file as plain XML, then walks Function/Instruction. The parse method copies Name,
 * Type, Path and the keyed Tips children into an XML_InstructionForm. The set method overwrites
 * Name and the Tips values in the loaded tree and saves it back to the same path. Both return 0 on
 * success and -1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_InstructionForm
{
   public class Parse_XML_InstructionForm
    {
        /// <summary>
        /// Static, so shared by every caller. SetAdapterList stores the caller's dictionary object
        /// itself, so later changes the caller makes to it show here too.
        /// </summary>
        static Dictionary<string, string> Adapters = new Dictionary<string, string>();

        /// <summary>
        /// Always returns 0. A null argument is stored as it is.
        /// </summary>
        public static int SetAdapterList( Dictionary<string, string> dir)
        {
            Adapters = dir;
            return 0;
        }

        /// <summary>
        /// 解析XML文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="InstructionForm"></param>
        /// <returns></returns>
        public static int parse_XML_InstructionForm(string path, out XML_InstructionForm InstructionForm)
        {
            // Assigned before the try so the out parameter is set on every path. After a failure
            // the caller gets whatever fields were filled before the exception.
            InstructionForm = new XML_InstructionForm();
            try
            {
                XDocument document = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
                {
                    document = XDocument.Load(path);
                }

                // A missing Function root or a missing Instruction, Name, Type or Path element
                // makes Element return null, and the next access throws, which ends in -1.
                XElement FileElement = document.Element("Function").Element("Instruction");
                InstructionForm.Name = FileElement.Element("Name").Value;
                InstructionForm.Type = FileElement.Element("Type").Value;  
                InstructionForm.Path = FileElement.Element("Path").Value;
                
                // Takes the children of every Tips element. For example, <t key="a">Hi</t> becomes
                // Tips["a"] = "Hi". With no Tips element the dictionary stays empty.
                var ele = from item in FileElement.Elements("Tips").Elements()
                          select item;
                InstructionForm.Tips = new Dictionary<string, string>();
                foreach (var item in ele)
                {
                    // A child without a key attribute, or a repeated key, throws here and the
                    // whole parse returns -1.
                    InstructionForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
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
        /// <param name="InstructionForms"></param>
        /// <returns></returns>
        public static int set_XML_InstructionForm(string path, XML_InstructionForm InstructionForms)
        {
            // Holds the file's previous values. It is filled but never handed back to the caller.
            XML_InstructionForm InstructionForm = new XML_InstructionForm();
            try
            {
                XDocument document = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref document);
                if (!bok)
                {
                    document = XDocument.Load(path);
                }

                XElement FileElement = document.Element("Function").Element("Instruction");
                InstructionForm.Name = FileElement.Element("Name").Value;
                // Only Name and the Tips values are written into the tree, so Type and Path keep
                // what the file already has.
                FileElement.Element("Name").Value = InstructionForms.Name;
                InstructionForm.Type = FileElement.Element("Type").Value;
                InstructionForm.Path = FileElement.Element("Path").Value;

                var ele = from item in FileElement.Elements("Tips").Elements()
                          select item;
                InstructionForm.Tips = new Dictionary<string, string>();
                foreach (var item in ele)
                {
                    InstructionForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // Every key in the file must exist in the caller's Tips, or this lookup throws
                    // before Save and the file on disk is left unchanged. Extra keys in the
                    // caller's dictionary are ignored.
                    item.Value = InstructionForms.Tips[item.Attribute("key").Value.ToString()];
                }

                // Written back to the same path, encrypted when it was read encrypted.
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
