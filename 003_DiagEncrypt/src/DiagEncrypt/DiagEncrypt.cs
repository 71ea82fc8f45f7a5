/*
 * Checks an assembly's GUID attribute against text stored in guid.txt beside the application, and
 * encrypts or decrypts XML documents with XML Encryption using an RSA key pair and a key name read
 * from DiagSetting.xml. DiagXMLDecrypt keeps the key name and both keys in static fields that
 * XMLDecrypt fills, and XMLEncrypt reads those same fields. So XMLEncrypt needs a prior XMLDecrypt
 * call that got as far as loading the keys. DiagXMLEncrypt does the cryptographic work by
 * converting XDocument to XmlDocument and back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using DiagSupport;
using System.Xml.Linq;
using System.Security.Cryptography.Xml;
using System.Security;
using System.Xml.Serialization;
using System.Runtime;
using System.Security.Cryptography;
using VelmeFen.Redevelopment.BusinessLayer.Encrypt;

namespace DiagEncrypt
{
    public class DiagGuid
    {
        string guidFilePath = "";
        string guid = "";

        /// <summary>
        /// Returns 0 only when the GUID of DiagSmart.exe in the base directory equals the contents
        /// of guid.txt, else -1. Guid.ToString gives lowercase hyphenated text without braces and
        /// the comparison is exact, so a trailing newline in the file makes the result -1.
        /// </summary>
        public int isGuid() {
            string datFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\DiagSmart.exe";
            Assembly assembly = System.Reflection.Assembly.LoadFile(datFilePath);
            GuidAttribute attribute = (GuidAttribute)GuidAttribute.GetCustomAttribute(assembly, typeof(GuidAttribute));
            Guid dataFileID = new Guid(attribute.Value);
            if (dataFileID.ToString()==getguidfile())
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Same check as above, but for the assembly at the given path.
        /// </summary>
        public int isGuid(string path)
        {
            string datFilePath = path;
            Assembly assembly = System.Reflection.Assembly.LoadFile(datFilePath);
            GuidAttribute attribute = (GuidAttribute)GuidAttribute.GetCustomAttribute(assembly, typeof(GuidAttribute));
            Guid dataFileID = new Guid(attribute.Value);
            if (dataFileID.ToString() == getguidfile())
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Returns the whole file text. On an IOException, including a missing file, it returns an
        /// empty string, which never equals a GUID string. Other exceptions propagate.
        /// </summary>
        private string getguidfile() {
            try
            {
                FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "\\guid.txt", FileMode.Open);
                StreamReader sw = new StreamReader(fs);
                sw.BaseStream.Seek(0, SeekOrigin.Begin);
                string stemp = sw.ReadToEnd();
                fs.Close();
                return stemp;
            }
            catch (IOException ex)
            {
                return "";
            }        
        }
    }
    public class DiagXMLDecrypt
    {
        /// <summary>
        /// These static fields are shared by all callers and are overwritten on each XMLDecrypt
        /// call.
        /// </summary>
        static string key = "";
        static string privatekey;
        static string publickey;
        static DiagXMLEncrypt encryptXml = new DiagXMLEncrypt();
        public static bool XMLDecrypt(string path, ref XDocument xmlDoc)
        {
            try
            {
                // A relative path resolves against the current working directory, not the
                // application base directory.
                XDocument docsetting = XDocument.Load("DiagSetting.xml");
                // The name attribute gives the key name that AddKeyNameMapping uses to find the
                // RSA key, so it must match the KeyName stored in encrypted documents.
                key = docsetting.Element("DiagSmart").Element("Functions").Attribute("name").Value;
                // The check ignores case, so "true" and "True" both pass. On any other value the
                // method returns false, leaving xmlDoc and the keys untouched.
                if (docsetting.Element("DiagSmart").Element("Functions").Element("Public").Attribute("select").Value.ToUpper() == "TRUE")
                {
                    privatekey = docsetting.Element("DiagSmart").Element("Functions").Element("Private").Value;
                    publickey = docsetting.Element("DiagSmart").Element("Functions").Element("Public").Value;
                    path = path.Trim();
                    XDocument doc = XDocument.Load(path);
                    xmlDoc = encryptXml.DeEncrypt(privatekey, doc, key);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any failure, whether a missing element, a bad key or an undecryptable file, ends
                // up here as false.
                return false;
            }
        }
        public static bool XMLEncrypt(XDocument xmlDoc, ref XDocument xmlDocOut)
        {
            try
            {
                // This uses the public key and key name left by the last XMLDecrypt call. Any
                // exception makes it return false.
                xmlDocOut = encryptXml.Encrypt(publickey, xmlDoc, key);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
    public class DiagXMLEncrypt : IDiagnosisXMLEncrypt
    {
        /// <summary>
        /// Maps the AES-256 name of XML encryption, which Mono's CryptoConfig lacks, so that decryption finds its algorithm.
        /// </summary>
        static DiagXMLEncrypt()
        {
            CryptoConfig.AddAlgorithm(typeof(RijndaelManaged), EncryptedXml.XmlEncAES256Url);
        }

        public XDocument Encrypt(string publickey, XDocument xml, string key)
        {
            XmlDocument doc = xml.ToXmlDocument();
            RSACryptoServiceProvider rSA = new System.Security.Cryptography.RSACryptoServiceProvider();
            rSA.FromXmlString(publickey);
            System.Xml.XmlElement e = doc.DocumentElement;
            System.Security.Cryptography.Xml.EncryptedXml eXml = new EncryptedXml(doc);
            // Encrypt generates a fresh symmetric session key, encrypts the element and wraps the
            // session key with the RSA key mapped to this name, recording the name in the
            // EncryptedKey.
            eXml.AddKeyNameMapping(key, rSA);
            System.Security.Cryptography.Xml.EncryptedData eData = eXml.Encrypt(e, key);
            // With false, the whole root element, not just its content, is replaced, so the output
            // root is EncryptedData.
            EncryptedXml.ReplaceElement(e, eData, false);
            xml = doc.ToXDocument();
            return xml;
        }

        public XDocument DeEncrypt(string privateKey, XDocument xml, string key) {
            RSACryptoServiceProvider rSA = new System.Security.Cryptography.RSACryptoServiceProvider();
            // The key XML must contain private parameters, or unwrapping the session key fails.
            rSA.FromXmlString(privateKey);
            System.Xml.XmlDocument doc = xml.ToXmlDocument();
            System.Security.Cryptography.Xml.EncryptedXml Data = new System.Security.Cryptography.Xml.EncryptedXml(doc);
            Data.AddKeyNameMapping(key, rSA);
            // Every EncryptedData element in the document is decrypted and replaced in place.
            Data.DecryptDocument();
            xml = doc.ToXDocument();
            return xml;
        }

        /// <summary>
        /// Only the key-taking overloads work; both keyless ones throw.
        /// </summary>
        public XDocument Encrypt(XDocument xml)
        {
            throw new NotSupportedException();
        }

        public XDocument DeEncrypt(XDocument xml)
        {
            throw new NotSupportedException();
        }
    }
}
