using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Linq;
using Xunit;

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

        /// <summary>
        /// Encrypts the file at path in place under a new key file, runs write on it, checks that the file is still encrypted
        /// and takes the key file away again.
        /// </summary>
        public static void WriteKeepsEncryption(TempFolder folder, string path, Func<int> write)
        {
            new DiagEncrypt.DiagXMLEncrypt().Encrypt(Write(folder).ToXmlString(false), XDocument.Load(path), KeyName).Save(path);
            Assert.True(write() == 0, path + " written");
            Assert.True(File.ReadAllText(path).Contains("EncryptedData"), path + " kept its encryption");
            File.Delete(System.IO.Path.Combine(folder.Path, "DiagSetting.xml"));
        }
    }
}
