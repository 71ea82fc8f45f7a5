/*
 * Reads the A2l management form's caption, button labels, column headers and keyed tip messages
 * from an XML file into one XML_EMASA2lManage. The file goes first to
 * DiagEncrypt.DiagXMLDecrypt.XMLDecrypt, and only when that returns false is it loaded as plain
 * XML. Each label comes from a child of Function/Form, and the Tips children become dictionary
 * entries. Any exception is swallowed and reported as -1, so callers must test the return code
 * rather than catch anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using ZENLELIX;

namespace DiagnosisFile_XML.XML_UI_EMASDcmManage
{
    /// <summary>
    /// Offers only a static entry point and keeps no state between calls.
    /// </summary>
    public class Parse_XML_EMASA2lManage
    {
        /// <summary>
        /// 解析A2l管理窗体,包括标签的标题和相关的提示和操作信息
        /// </summary>
        /// <param name="path">待解析的XML文件路径</param>
        /// <param name="A2lManageForm">解析后所得到的A2l管理窗体</param>
        /// <returns>-1表示错误，0表示正常</returns>
        public static int parse_XML_EMASA2lManageForm(String path, out XML_EMASA2lManage A2lManageForm)
        {
            // The out object is created before the try so it is assigned on every path, including
            // the catch. On a -1 return the caller still gets it, with the properties read before
            // the failure filled and the rest null.
            A2lManageForm = new XML_EMASA2lManage();
            try
            {
                // 解密XML文件
                XDocument doc = new XDocument();
                // XMLDecrypt fills doc through ref. A false result sends the same path to the
                // plain loader below, so an unencrypted file is accepted too.
                if (false == DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    // A missing file or malformed XML throws here, and the catch turns that into
                    // -1.
                    doc = XDocument.Load(path);
                }
                // Element returns null for an absent name, so a root not named Function or a
                // missing Form child fails on the next access and gives -1. Names match
                // case-sensitively: the three A2l buttons are read from A2LQueryButton,
                // A2LUploadButton and A2LDownloadButton, with a capital L.
                XElement tmpXML = doc.Element("Function").Element("Form");
                // 提示窗口标题
                A2lManageForm.AlertCaptionText = tmpXML.Element("AlertCaptionText").Value;
                // 查询Hex按钮
                A2lManageForm.A2lQueryButton = tmpXML.Element("A2LQueryButton").Value;
                // 上传Hex按钮
                A2lManageForm.A2lUploadButton = tmpXML.Element("A2LUploadButton").Value;
                // 下载Hex按钮
                A2lManageForm.A2lDownloadButton = tmpXML.Element("A2LDownloadButton").Value;
                // 删除按钮
                A2lManageForm.DeleteButton = tmpXML.Element("DeleteButton").Value;
                // 刷新按钮
                A2lManageForm.RefreshButton = tmpXML.Element("RefreshButton").Value;

                // 更改按钮
                A2lManageForm.ChangeButton = tmpXML.Element("ChangeButton").Value;
                // 下载按钮
                A2lManageForm.DownloadButton = tmpXML.Element("DownloadButton").Value;
                // 上传按钮
                A2lManageForm.UploadButton = tmpXML.Element("UploadButton").Value;
                // 批上传按钮
                A2lManageForm.MassUploadButton = tmpXML.Element("MassUploadButton").Value;
                // 选择文件夹按钮
                A2lManageForm.SelectFolderButton = tmpXML.Element("SelectFolderButton").Value;
                // 浏览文件按钮
                A2lManageForm.BrowseFileButton = tmpXML.Element("BrowseFileButton").Value;

                // 选择属性
                A2lManageForm.ChooseText = tmpXML.Element("ChooseText").Value;
                // 文件名称属性
                A2lManageForm.FileNameText = tmpXML.Element("FileNameText").Value;
                // 版本属性
                A2lManageForm.VersionText = tmpXML.Element("VersionText").Value;
                // 描述属性
                A2lManageForm.DescriptionText = tmpXML.Element("DescriptionText").Value;

                // 暂存提示窗口的键-Value对，key为提示窗口内容，value为对应的提示内容
                var infors = from item in tmpXML.Elements("Tips") select item;
                // The dictionary is built only after every label read has succeeded. A failure
                // above therefore leaves Tips null, while a Form with no Tips children gets an
                // empty dictionary.
                A2lManageForm.Tips = new Dictionary<string, string>();
                foreach (XElement infor in infors)
                {
                    // A Tips element without a key attribute throws NullReferenceException, and a
                    // repeated key makes Add throw ArgumentException; both give -1. For example,
                    // <Tips key="Saved">Done</Tips> adds Saved → Done, and Value joins the text of
                    // all descendants.
                    A2lManageForm.Tips.Add(infor.Attribute("key").Value.ToString(), infor.Value);
                }
                return 0;
            }
            catch (Exception)
            {
                // File, decryption, parsing and missing-element failures all collapse into this
                // one code, and the exception detail is dropped.
                return -1;
            }
        }
    }
}
