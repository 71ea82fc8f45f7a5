/*
 * Reads and updates settings stored as attributes of the Diagsmart root of an installation file,
 * decrypting it when possible and otherwise loading plain XML. ParseInstallationMethod copies five
 * attributes into an InstallationConfig. ModifyInstallation writes three of them back and saves,
 * re-encrypting first when the file was read through decryption. Both return 0 on success and 4 on
 * any failure.
 */
using DiagEncrypt;
using System;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_Installation
{
	/// <summary>
	/// 定制配置文件类
	/// </summary>
    public class InstallationConfig
    {
        private string company;
        private string productName;
        private string softwaretitle;
        private string copyright;
        private string executablFile;

		/// <summary>
		/// 公司名称
		/// </summary>
        public string Company
        {
            get { return company; }
            set { company = value; }
        }

		/// <summary>
		/// 产品名称
		/// </summary>
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

		/// <summary>
		/// 软件标题
		/// </summary>
        public string Softwaretitle
        {
            get { return softwaretitle; }
            set { softwaretitle = value; }
        }

		/// <summary>
		/// 软件版权
		/// </summary>
        public string Copyright
        {
            get { return copyright; }
            set { copyright = value; }
        }
		/// <summary>
		/// 文件路径
		/// </summary>
        public string ExecutablFile
        {
            get { return executablFile; }
            set { executablFile = value; }
        } 
    }
	/// <summary>
	/// 配置文件解析类
	/// </summary>
    public class ParseInstallation
    {
		/// <summary>
		/// 解析配置文件
		/// </summary>
		/// <param name="DocumentPath">文件路径</param>
		/// <param name="InstallationConfig">配置返回值</param>
		/// <returns>解析错误返回4</returns>
        public static int ParseInstallationMethod(string DocumentPath, ref InstallationConfig InstallationConfig)
        {           
            try
            {
                // The ref argument is replaced before parsing, so on failure the caller holds a
                // new object filled only with the attributes read before the error.
                InstallationConfig = new InstallationConfig();
                XDocument doc = new XDocument();
                
                bool bok = DiagXMLDecrypt.XMLDecrypt(DocumentPath,ref doc);
                if(!bok)
                {
                    doc = XDocument.Load(DocumentPath);
                }
 
                // All five attributes are required, and element and attribute names are
                // case-sensitive, so a root spelled with different case counts as missing.
                InstallationConfig.Copyright = doc.Element("Diagsmart").Attribute("CopyRight").Value;
                InstallationConfig.Company = doc.Element("Diagsmart").Attribute("Company").Value;
                InstallationConfig.ProductName = doc.Element("Diagsmart").Attribute("ProductName").Value;
                InstallationConfig.Softwaretitle = doc.Element("Diagsmart").Attribute("SoftwareTitle").Value;
                InstallationConfig.ExecutablFile = doc.Element("Diagsmart").Attribute("ExecutablFile").Value;
                return 0;
            }
            catch (System.Exception)
            {
                return 4;
            }
           
        }

        //修改Installation.XML配置信息
        public static int ModifyInstallation(string path, InstallationConfig InstallationConfig)
        {
            try
            {
                XDocument Doc = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref Doc);
                if (!bok)
                {
                    Doc = XDocument.Load(path);
                }
                XElement root = Doc.Element("Diagsmart");
                root.Attribute("Company").Value = InstallationConfig.Company;
                root.Attribute("ProductName").Value = InstallationConfig.ProductName;
                root.Attribute("ExecutablFile").Value = InstallationConfig.ExecutablFile;
                if (bok && !DiagXMLDecrypt.XMLEncrypt(Doc, ref Doc))
                {
                    // A failed re-encryption also returns 4, so the caller cannot tell it apart
                    // from a parse error; the file is not saved.
                    return 4;
                }
                Doc.Save(path);
                return 0;
            }
            catch
            {
                return 4;
            }

        }
    }   
}
