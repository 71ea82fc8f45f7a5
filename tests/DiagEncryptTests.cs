/*
 * Checks the configuration encryption and installation check from DiagEncrypt. A fresh RSA pair,
 * written to DiagSetting.xml in a TempFolder, encrypts a file that XMLDecrypt reads back, edits
 * and XMLEncrypt writes again. A second test drives DiagXMLEncrypt directly with explicit keys and
 * key names. A third makes DiagGuid compare this assembly's GuidAttribute with a missing, then a
 * different, guid.txt. The Encrypt and XMLEncrypt results are checked only by their decrypted
 * values and by the absence of the plain text.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Xml.Linq;
using DiagEncrypt;
using Xunit;

// DiagGuid compares an assembly's GuidAttribute with guid.txt; this assembly carries one.
[assembly: Guid("6f1c2a0e-3d4b-4c5a-9e8f-112233445566")]

namespace Diagnosis.Tests
{
    public class DiagEncryptTests
    {
        [Fact]
        public void EncryptedConfigurationIsReadAndWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The returned pair is the one whose public half is in DiagSetting.xml with
                // select="TRUE", so the file encrypted with it below is one XMLDecrypt can open by
                // the name rsaKey.
                RSACryptoServiceProvider rsa = DiagSettingFile.Write(folder);
                string path = DiagSettingFile.WriteEncrypted(folder, rsa, "a.xml", XDocument.Parse("<Root><Item key=\"1\">one</Item><Item key=\"2\">two</Item></Root>"));
                // Finding ">one<" would mean the element content was saved as plain text rather
                // than replaced by encrypted data.
                Assert.DoesNotContain(">one<", File.ReadAllText(path));

                XDocument doc = null;
                Assert.True(DiagXMLDecrypt.XMLDecrypt(path, ref doc));
                Assert.Equal("two", doc.Root.Elements("Item").ElementAt(1).Value);

                // Element("Item") picks the first Item, key 1, so "one" becomes "edited" and the
                // second Item keeps "two".
                doc.Root.Element("Item").Value = "edited";
                XDocument encrypted = null;
                // XMLEncrypt gets its key from the same DiagSetting.xml; its result stays in
                // memory until Save overwrites the file.
                Assert.True(DiagXMLDecrypt.XMLEncrypt(doc, ref encrypted));
                encrypted.Save(path);
                Assert.DoesNotContain("edited", File.ReadAllText(path));
                XDocument again = null;
                Assert.True(DiagXMLDecrypt.XMLDecrypt(path, ref again));
                Assert.Equal("edited", again.Root.Element("Item").Value);

                // This rewrite both marks the public key select="FALSE" and generates a new pair,
                // so the file cannot be read through it, and XMLDecrypt reports false instead of
                // throwing.
                DiagSettingFile.Write(folder, "FALSE");
                Assert.False(DiagXMLDecrypt.XMLDecrypt(path, ref again));
            }
        }

        [Fact]
        public void ExplicitKeysRoundTripAndAWrongKeyNameFails()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            DiagXMLEncrypt crypt = new DiagXMLEncrypt();
            // Only the public half is needed to encrypt; element A is gone from the result because
            // its content is now encrypted.
            XDocument encrypted = crypt.Encrypt(rsa.ToXmlString(false), XDocument.Parse("<Root><A>1</A><B>2</B></Root>"), "k");
            Assert.Null(encrypted.Root.Element("A"));

            XDocument plain = crypt.DeEncrypt(rsa.ToXmlString(true), encrypted, "k");
            Assert.Equal("2", plain.Root.Element("B").Value);
            // The right private key under a different key name is refused with a
            // CryptographicException rather than a null document.
            Assert.ThrowsAny<CryptographicException>(() => crypt.DeEncrypt(rsa.ToXmlString(true), encrypted, "other"));
        }

        [Fact]
        public void InstallationCheckRefusesAMissingOrDifferentGuidFile()
        {
            string assembly = Assembly.GetExecutingAssembly().Location;
            string guidFile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "guid.txt");
            // The check depends on no guid.txt being in the output folder; with none, isGuid
            // answers -1.
            Assert.False(File.Exists(guidFile));
            Assert.Equal(-1, new DiagGuid().isGuid(assembly));
            try
            {
                // A GUID unlike the assembly's attribute also gives -1; the finally block removes
                // the file so a later run again finds it missing.
                File.WriteAllText(guidFile, "00000000-0000-0000-0000-000000000000");
                Assert.Equal(-1, new DiagGuid().isGuid(assembly));
            }
            finally
            {
                File.Delete(guidFile);
            }
        }
    }
}
