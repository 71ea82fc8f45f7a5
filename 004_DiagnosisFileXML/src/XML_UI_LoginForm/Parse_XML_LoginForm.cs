/*
 * Loads a login-form definition from an XML file, read through the DiagXMLDecrypt decrypt call or,
 * when that returns false, as plain XML, and maps its Function/LandForm element to and from an
 * XML_LoginForm. parse_XML_LoginForm copies the texts and the Tips key/value pairs out.
 * set_XML_LoginForm writes most of them back, and SetVersion_XML_LoginForm changes only Version.
 * Both writers save over the same path and re-encrypt only when the file had been read through the
 * decrypt call, so a file keeps the form it had. Every method returns 0 on success and -1 when any
 * step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_LoginForm
{
    public class Parse_XML_LoginForm
    {

        /// <summary>
        /// loginForm is created before the try, so callers always get an object; on -1 it holds
        /// whatever fields were set before the failure. A missing Function, LandForm or required
        /// child makes Element return null, and the following .Value throws, which becomes -1.
        /// </summary>
        public static int parse_XML_LoginForm(string path, out XML_LoginForm  loginForm) {
            loginForm = new XML_LoginForm();
            try
            {
                XDocument xd_LanguageENUS = new XDocument();
                if(!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path,ref xd_LanguageENUS))
                {
                    xd_LanguageENUS = XDocument.Load(path);
                }

                XElement element = xd_LanguageENUS.Element("Function").Element("LandForm");
                loginForm.Chinesename = element.Element("Chinesename").Value;
                loginForm.Version = element.Element("Version").Value;
                loginForm.LogoPath = element.Element("logoPath").Value;
                loginForm.Copyright = element.Element("copyright").Value;
                loginForm.Icon = element.Element("icon").Value;
                loginForm.UserNameText = element.Element("UserNameText").Value;
                loginForm.UserPasswordText = element.Element("UserPasswordText").Value;
                loginForm.Language = element.Element("Language").Value;
                loginForm.Company1 = element.Element("Company1").Value;
                loginForm.Company2 = element.Element("Company2").Value;

                loginForm.LoginButton = element.Element("LoginButton").Value;
                loginForm.CancelButton = element.Element("CancelButton").Value;

                loginForm.case1 = element.Element("case1").Value;
                loginForm.case2 = element.Element("case2").Value;
                loginForm.case3 = element.Element("case3").Value;
                loginForm.case4 = element.Element("case4").Value;
                loginForm.case5 = element.Element("case5").Value;
                loginForm.case6 = element.Element("case6").Value;
                loginForm.case7 = element.Element("case7").Value;
                loginForm.case8 = element.Element("case8").Value;
                loginForm.case9 = element.Element("case9").Value;
                loginForm.case10 = element.Element("case10").Value;
                loginForm.case11 = element.Element("case11").Value;
                loginForm.case12 = element.Element("case12").Value;
                loginForm.case13 = element.Element("case13").Value;
                loginForm.case15 = element.Element("case15").Value;


                // A missing Registertext or Recoverytext is swallowed here instead of failing the
                // whole parse. The reads stop at the first missing one, so if Registertext is
                // absent, Recoverytext and FindMima stay unset too.
                try
                {
                    loginForm.Registertext = element.Element("Registertext").Value;
                    loginForm.Recoverytext = element.Element("Recoverytext").Value;
                    // FindMima is read from the Recoverytext element, so after a full read it
                    // equals Recoverytext.
                    loginForm.FindMima = element.Element("Recoverytext").Value;
                }
                catch { }
                

                // Children of every Tips element are gathered; with no Tips element the loop does
                // nothing and Tips stays an empty dictionary.
                var result1 = from item in element.Elements("Tips").Elements()
                              select item;
                loginForm.Tips = new Dictionary<string, string>();  
                foreach (var ele in result1)
                {
                    // Each child needs a key attribute. A missing key, or a key seen twice
                    // (Dictionary.Add throws on duplicates), ends the parse with -1.
                    loginForm.Tips.Add(ele.Attribute("key").Value.ToString(), ele.Value);
                }

            }
            catch (Exception)
            {
                return -1;
            }
           
            return 0;
        }


        /// <summary>
        /// Overwrites the LandForm texts with those in loginForms and saves to the same path, in the
        /// form it was read.
        /// logoPath and icon are read but never overwritten. tempLoginForm only gathers the old
        /// values and is not handed back.
        /// </summary>
        public static int set_XML_LoginForm(string path, XML_LoginForm  loginForms) {

            XML_LoginForm tempLoginForm = new XML_LoginForm();

            try
            {
                XDocument xd_LanguageENUS = new XDocument();
                bool bEncrypt = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xd_LanguageENUS);
                if (!bEncrypt)
                {
                    xd_LanguageENUS = XDocument.Load(path);
                }

                // Nothing is saved until the end, so any exception from here on returns -1 and
                // leaves the file unchanged. Assigning null to XElement.Value throws, so a null
                // text in loginForms also gives -1, except for Registertext and Recoverytext,
                // which sit inside the swallowing try below.
                XElement element = xd_LanguageENUS.Element("Function").Element("LandForm");
                tempLoginForm.Chinesename = element.Element("Chinesename").Value;
                element.Element("Chinesename").Value = loginForms.Chinesename;

                tempLoginForm.Version = element.Element("Version").Value;
                element.Element("Version").Value = loginForms.Version;

                tempLoginForm.LogoPath = element.Element("logoPath").Value;

                tempLoginForm.Copyright = element.Element("copyright").Value;
                element.Element("copyright").Value = loginForms.Copyright;

                tempLoginForm.Icon = element.Element("icon").Value;

                tempLoginForm.UserNameText = element.Element("UserNameText").Value;
                element.Element("UserNameText").Value = loginForms.UserNameText;

                tempLoginForm.UserPasswordText = element.Element("UserPasswordText").Value;
                element.Element("UserPasswordText").Value = loginForms.UserPasswordText;

                tempLoginForm.Language = element.Element("Language").Value;
                element.Element("Language").Value = loginForms.Language;

                tempLoginForm.Company1 = element.Element("Company1").Value;
                element.Element("Company1").Value = loginForms.Company1;

                tempLoginForm.Company2 = element.Element("Company2").Value;
                element.Element("Company2").Value = loginForms.Company2;



                tempLoginForm.LoginButton = element.Element("LoginButton").Value;
                element.Element("LoginButton").Value = loginForms.LoginButton;
                tempLoginForm.CancelButton = element.Element("CancelButton").Value;
                element.Element("CancelButton").Value = loginForms.CancelButton;
                element.Element("case1").Value = loginForms.case1;
                element.Element("case2").Value = loginForms.case2;
                element.Element("case3").Value = loginForms.case3;
                element.Element("case4").Value = loginForms.case4;
                element.Element("case5").Value = loginForms.case5;
                element.Element("case6").Value = loginForms.case6;
                element.Element("case7").Value = loginForms.case7;
                element.Element("case8").Value = loginForms.case8;
                element.Element("case9").Value = loginForms.case9;
                element.Element("case10").Value = loginForms.case10;
                element.Element("case11").Value = loginForms.case11;
                element.Element("case12").Value = loginForms.case12;
                element.Element("case13").Value = loginForms.case13;
                element.Element("case15").Value = loginForms.case15;


                // As in the parser, these are optional; if Registertext is missing, Recoverytext
                // is not written either.
                try
                {
                    tempLoginForm.Registertext = element.Element("Registertext").Value;
                    element.Element("Registertext").Value = loginForms.Registertext;
                    tempLoginForm.Recoverytext = element.Element("Recoverytext").Value;
                    element.Element("Recoverytext").Value = loginForms.Recoverytext;
                }
                catch { }


                var result1 = from item in element.Elements("Tips").Elements()
                              select item;
                tempLoginForm.Tips = new Dictionary<string, string>();
                foreach (var ele in result1)
                {
                    tempLoginForm.Tips.Add(ele.Attribute("key").Value.ToString(), ele.Value);
                    // The new text is looked up in loginForms.Tips by the element's key, so that
                    // dictionary must hold every key present in the file. A missing key throws
                    // KeyNotFoundException and returns -1 without saving. Keys found only in
                    // loginForms.Tips are ignored, because no elements are added.
                    ele.Value = loginForms.Tips[ele.Attribute("key").Value];
                }


                // Only a file that came through the decrypt call is re-encrypted, with the same
                // document passed as source and target. If encryption reports false, -1 is
                // returned and nothing is written.
                if (bEncrypt && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xd_LanguageENUS, ref xd_LanguageENUS))
                {
                    return -1;
                }
                xd_LanguageENUS.Save(path);

            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }



        /// <summary>
        /// Replaces only the LandForm Version text and saves to path. A null version makes the
        /// Value setter throw, which yields -1.
        /// </summary>
        public static int SetVersion_XML_LoginForm(string path, string version)
        {
            try
            {
                XDocument xd_LanguageENUS = new XDocument();
                bool bEncrypt = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xd_LanguageENUS);
                if (!bEncrypt)
                {
                    xd_LanguageENUS = XDocument.Load(path);
                }

                XElement element = xd_LanguageENUS.Element("Function").Element("LandForm");

                element.Element("Version").Value = version;


                // The encrypted form is built into a separate document, and that document is
                // saved; a plain-read file is saved as it is.
                XDocument xd_Result = new XDocument();
                if (bEncrypt)
                {
                    if (!DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xd_LanguageENUS,ref xd_Result))
                    {
                        return -1;
                    }
                    xd_Result.Save(path);
                }
                else
                {
                    xd_LanguageENUS.Save(path);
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
