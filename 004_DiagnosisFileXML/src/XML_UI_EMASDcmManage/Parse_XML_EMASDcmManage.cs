/*
 * Reads the Dcm management form's texts from an XML file into one XML_EMASDcmManage. It tries the
 * DiagEncrypt decryptor first and falls back to a plain XDocument.Load of the same path. It then
 * copies each label under Function/Form, including CommentText, which the A2l form lacks, and
 * finally gathers the keyed Tips. Success returns 0; any exception returns -1.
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
    /// Stateless holder of one static parse method.
    /// </summary>
    public class Parse_XML_EMASDcmManage
    {
         /// <summary>
        /// 解析刷写管理窗体,包括标签的标题和相关的提示和操作信息
        /// </summary>
        /// <param name="path">待解析的XML文件路径</param>
        /// <param name="DcmManageForm">解析后所得到的刷写管理窗体</param>
        /// <returns>-1表示错误，0表示正常</returns>
        public static int parse_XML_EMASDcmManageForm(String path, out XML_EMASDcmManage DcmManageForm)
        {
            // Assigned ahead of the try so the out parameter is set on both return paths. After a
            // -1 result, properties read before the failure keep their values and the others stay
            // null.
            DcmManageForm = new XML_EMASDcmManage();
            try
            {
                // 解密XML文件
                XDocument doc = new XDocument();
                // When decryption reports false, the same path is parsed below as ordinary XML.
                if (false == DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    // Throws for a missing or malformed file, which becomes -1.
                    doc = XDocument.Load(path);
                }
                // Root Function and child Form are required, since a null from Element fails at
                // the next member access. Unlike the A2l form, the Dcm element names match their
                // property names exactly.
                XElement tmpXML = doc.Element("Function").Element("Form");
                // 提示窗口标题
                DcmManageForm.AlertCaptionText = tmpXML.Element("AlertCaptionText").Value;
                // 查询Dcm按钮
                DcmManageForm.DcmQueryButton = tmpXML.Element("DcmQueryButton").Value;
                // 上传Dcm按钮
                DcmManageForm.DcmUploadButton = tmpXML.Element("DcmUploadButton").Value;
                // 下载Dcm按钮
                DcmManageForm.DcmDownloadButton = tmpXML.Element("DcmDownloadButton").Value;
                // 删除按钮
                DcmManageForm.DeleteButton = tmpXML.Element("DeleteButton").Value;
                // 刷新按钮
                DcmManageForm.RefreshButton = tmpXML.Element("RefreshButton").Value;
                // 更改按钮
                DcmManageForm.ChangeButton = tmpXML.Element("ChangeButton").Value;
                // 下载按钮
                DcmManageForm.DownloadButton = tmpXML.Element("DownloadButton").Value;
                // 上传按钮
                DcmManageForm.UploadButton = tmpXML.Element("UploadButton").Value;
                // 批上传按钮
                DcmManageForm.MassUploadButton = tmpXML.Element("MassUploadButton").Value;
                // 选择文件夹按钮
                DcmManageForm.SelectFolderButton = tmpXML.Element("SelectFolderButton").Value;
                // 浏览文件按钮
                DcmManageForm.BrowseFileButton = tmpXML.Element("BrowseFileButton").Value;

                // 选择属性
                DcmManageForm.ChooseText = tmpXML.Element("ChooseText").Value;
                // 文件名称属性
                DcmManageForm.FileNameText = tmpXML.Element("FileNameText").Value;
                // 版本属性
                DcmManageForm.VersionText = tmpXML.Element("VersionText").Value;
                // 描述属性
                DcmManageForm.DescriptionText = tmpXML.Element("DescriptionText").Value;
                  // 备注属性
                DcmManageForm.CommentText = tmpXML.Element("CommentText").Value;

                // 暂存提示窗口的键-Value对，key为提示窗口内容，value为对应的提示内容
                var infors = from item in tmpXML.Elements("Tips") select item;
                // Created only once every label, ending with CommentText, has been read. An
                // earlier failure leaves Tips null, while zero Tips elements give an empty
                // dictionary.
                DcmManageForm.Tips = new Dictionary<string, string>();
                // Visits direct Form children named Tips, in document order.
                foreach (XElement infor in infors)
                {
                    // The key attribute is required, and keys must be unique because Add throws on
                    // a duplicate. Either failure returns -1, leaving the entries added so far.
                    DcmManageForm.Tips.Add(infor.Attribute("key").Value.ToString(), infor.Value);
                }
                return 0;
            }
            catch (Exception)
            {
                // Only the code survives, so a missing element and an unreadable file look the
                // same to the caller.
                return -1;
            }
        }
    }
}
