using System.Security.Cryptography;
using System.Xml.Linq;

namespace Diagnosis.Tests
{
    /// <summary>
    /// Writes DiagSetting.xml, the key file that DiagXMLDecrypt reads from the current directory, with a new RSA key pair.
    /// </summary>
    public static class DiagSettingFile
    {
        public const string KeyName = "rsaKey";

        public static RSACryptoServiceProvider Write(TempFolder folder, string select = "TRUE")
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            new XDocument(new XElement("DiagSmart",
                new XElement("Functions", new XAttribute("name", KeyName),
                    new XElement("Public", new XAttribute("select", select), rsa.ToXmlString(false)),
                    new XElement("Private", rsa.ToXmlString(true))))).Save(System.IO.Path.Combine(folder.Path, "DiagSetting.xml"));
            return rsa;
        }

        /// <summary>Writes doc to name in the folder, encrypted with the key pair's public half.</summary>
        public static string WriteEncrypted(TempFolder folder, RSACryptoServiceProvider rsa, string name, XDocument doc)
        {
            string path = System.IO.Path.Combine(folder.Path, name);
            new DiagEncrypt.DiagXMLEncrypt().Encrypt(rsa.ToXmlString(false), doc, KeyName).Save(path);
            return path;
        }
    }
}
