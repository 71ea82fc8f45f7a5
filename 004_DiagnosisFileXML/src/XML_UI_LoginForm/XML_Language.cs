/*
 * Reads and updates a list of languages stored as the child elements of a Function root, each with
 * key, folderName and select attributes and a display text. The file is read through the
 * DiagXMLDecrypt decrypt call or, when that returns false, as plain XML, and
 * setLanguageSelectAttri saves it back in the same form. getLanguage lists all entries,
 * setLanguageSelectAttri marks entries as selected by their text, and getLanguageSelected finds
 * the first one marked "true".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_LoginForm
{
    public class XML_Language
    {
        /// <summary>
        /// Entries are added in document order. Returns -1 if the root is missing or any child
        /// lacks one of the three attributes; languages then holds the entries read before that
        /// child.
        /// </summary>
        public static int getLanguage(string path, out List<Language> languages) {
            languages = new List<Language>();
            try
            {
                XDocument xd_LanguageENUS = new XDocument();
                bool flag = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xd_LanguageENUS);
                if (!flag)
                {
                    xd_LanguageENUS = XDocument.Load(path);
                }

                XElement element = xd_LanguageENUS.Element("Function");
                var result1 = from item in element.Elements()
                              select item;

                foreach (var ele in result1)
                {
                    Language tempLanguage = new Language();

                    tempLanguage.key = ele.Attribute("key").Value.ToString();
                    tempLanguage.folderName = ele.Attribute("folderName").Value;
                    tempLanguage.select = ele.Attribute("select").Value;
                    tempLanguage.value = ele.Value.ToString();
                    languages.Add(tempLanguage);
                }
                
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }



        public static int setLanguageSelectAttri(string path, string itemValue)
        {
            try
            {
                XDocument xd_LanguageENUS = new XDocument();
                bool flag = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xd_LanguageENUS);
                if (!flag)
                {
                    xd_LanguageENUS = XDocument.Load(path);
                }


                XElement element = xd_LanguageENUS.Element("Function");
                var result1 = from item in element.Elements()
                              select item;

                foreach (var ele in result1)
                {
                    // The match is exact and case-sensitive on the element's text, not its key.
                    // Every matching child gets "true" and all others "false", so with no match
                    // none is selected. SetAttributeValue creates the attribute where it is
                    // absent.
                    if(itemValue == ele.Value)
                    {
                        ele.SetAttributeValue("select", "true");
                    }
                    else
                    ele.SetAttributeValue("select", "false");

                }




                XDocument xd_Result = new XDocument();
                // A file read through the decrypt call is encrypted into a separate document, and
                // that is saved; if encryption reports false, -1 is returned and the file is not
                // written.
                if (flag)
                {
                    if (!DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xd_LanguageENUS,ref xd_Result))
                    {
                        return -1;
                    }
                    xd_Result.Save(path);
                }
                else
                    xd_LanguageENUS.Save(path);

           
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }



        /// <summary>
        /// Returns 0 with the first child whose select is exactly "true" ("True" does not count), 1
        /// if none is, and -1 on an error such as a child without a select attribute. The select
        /// field of languageSelected is not filled.
        /// </summary>
        public static int getLanguageSelected(string path, out Language languageSelected)
        {
            languageSelected= new Language();

            try
            {
                XDocument xd_LanguageENUS = new XDocument();
                bool flag = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xd_LanguageENUS);
                if (!flag)
                {
                    xd_LanguageENUS = XDocument.Load(path);
                }

                XElement element = xd_LanguageENUS.Element("Function");
                var result1 = from item in element.Elements()
                              select item;

                foreach (var ele in result1)
                {
                    if (ele.Attribute("select").Value == "true")
                    {
                        languageSelected.folderName = ele.Attribute("folderName").Value;
                        
                        languageSelected.value = ele.Value;
                        languageSelected.key = ele.Attribute("key").Value;
                        return 0;
                    }
                }

            }
            catch (Exception)
            {
                return -1;
            }

            return 1;
        }





    }
}
