/*
 * Reads and rewrites the splash-screen section of a configuration file, the five text elements
 * under Function/SplashScreenForm. Both methods first try the decrypt call and load the file as
 * plain XML if it returns false; both return 0 on success and -1 on any exception.
 */
using System;
using System.Xml.Linq;
using DiagnosisFile_XML;

namespace DiagnosisFile_XML.XML_UI_SplashScreen
{
    public class Parse_XML_SplashScreen
    {
        /// <summary>
        /// 解析启动界面XML配置文件
        /// </summary>
        public static int parse_XML_SplashScreen(string path, out XML_SplashScreen spalshScreen)
        {
            // Set before the try, so on -1 the caller still gets an object, possibly with only
            // some properties filled.
            spalshScreen = new XML_SplashScreen();
            try
            {
                XDocument xdoc = new XDocument();
                if(!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    xdoc = XDocument.Load(path);
                }
                XElement splashScreen = xdoc.Element("Function").Element("SplashScreenForm");
                spalshScreen.LogoiningText = splashScreen.Element("LogoiningText").Value;
                // The element name starts with a lowercase l, unlike the others; a file spelling
                // it LogoPath fails with -1.
                spalshScreen.LogoPath = splashScreen.Element("logoPath").Value;
                spalshScreen.WaitCaptionText = splashScreen.Element("WaitCaptionText").Value;
                spalshScreen.WaitDescriptionText = splashScreen.Element("WaitDescriptionText").Value;
                spalshScreen.Icon = splashScreen.Element("Icon").Value;

                return 0;
            }
            catch (Exception)
            {

                return -1;
            }
        }

        /// <summary>
        /// 设置启动界面XML串（在Key值不变情况下，修改内容）
        /// </summary>
        public static int set_XML_SplashScreen(string path, XML_SplashScreen spalshScreens)
        {
            XML_SplashScreen spalshScreen = new XML_SplashScreen();
            try
            {
                XDocument xdoc = new XDocument();
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc);
                if (!bok)
                {
                    xdoc = XDocument.Load(path);
                }
                XElement splashScreen = xdoc.Element("Function").Element("SplashScreenForm");
                spalshScreen.LogoiningText = splashScreen.Element("LogoiningText").Value;
                // Each element's text is replaced in place; a null property in the passed object
                // throws when assigned and gives -1 before anything is saved.
                splashScreen.Element("LogoiningText").Value = spalshScreens.LogoiningText;
                spalshScreen.LogoPath = splashScreen.Element("logoPath").Value;
                splashScreen.Element("logoPath").Value = spalshScreens.LogoPath;
                spalshScreen.WaitCaptionText = splashScreen.Element("WaitCaptionText").Value;
                splashScreen.Element("WaitCaptionText").Value = spalshScreens.WaitCaptionText;
                spalshScreen.WaitDescriptionText = splashScreen.Element("WaitDescriptionText").Value;
                splashScreen.Element("WaitDescriptionText").Value = spalshScreens.WaitDescriptionText;
                spalshScreen.Icon = splashScreen.Element("Icon").Value;
                splashScreen.Element("Icon").Value = spalshScreens.Icon;

                // A file read through the decrypt call is passed through XMLEncrypt before saving;
                // a false result returns -1 without writing.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xdoc, ref xdoc))
                {
                    return -1;
                }
                // Nothing is written unless all five elements were found and updated.
                xdoc.Save(path);

                return 0;
            }
            catch (Exception)
            {

                return -1;
            }
        }
    }
}
