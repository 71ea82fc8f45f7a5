/*
 * Plain data holder for the Dcm management form's texts, filled by Parse_XML_EMASDcmManage from
 * Function/Form of the form's XML. Every property is a direct get/set over its field, with no
 * checks or defaults, so anything not read from the file stays null. Tips holds the keyed tip
 * messages, and CommentText is the one label this form has beyond the A2l form's set.
 */
using System.Collections.Generic;
using ZENLELIX.Model;


namespace DiagnosisFile_XML.XML_UI_EMASDcmManage
{
    /// <summary>
    /// XML_EMASDcmManage类，用于存放整个界面的XML内容
    /// </summary>
    public class XML_EMASDcmManage
    {
        #region 字段声明

        // alertCaption属性
        private string alertCaptionText;

        //  Query Dcm 查询按钮
        private string dcmQueryButton;

        // Upload Dcm 上传Dcm按钮
        private string dcmUploadButton;

        // Download Dcm 下载Dcm按钮
        private string dcmDownloadButton;

        // 刷新按钮
        private string refreshButton;

        // 更改按钮
        private string changeButton;

        // 删除按钮
        private string deleteButton;

        // 下载按钮
        private string downloadButton;

        // 上传按钮
        private string uploadButton;

        // 批上传按钮
        private string massUploadButton;

        // 选择文件夹按钮
        private string selectFolderButton;

        // 浏览文件按钮
        private string browseFileButton;

        // 选择属性
        private string chooseText;

        // 文件名称属性
        private string fileNameText;

        // 版本属性
        private string versionText;

        // 描述属性
        private string descriptionText;

        // 备注属性
        private string commentText;

        // 用于存放提示消息的Dictionary
        private Dictionary<string, string> tips;

        #endregion

        #region 特性定义

        /// <summary>
        /// alertCaption提示窗口标题
        /// </summary>
        public string AlertCaptionText
        {
            // Null until set; the parser takes it from AlertCaptionText.
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }

        /// <summary>
        /// Dcm查询按钮内容
        /// </summary>
        public string DcmQueryButton
        {
            // Filled from DcmQueryButton, whose element name matches this property exactly.
            get { return dcmQueryButton; }
            set { dcmQueryButton = value; }
        }

        /// <summary>
        /// 刷写文件按钮内容
        /// </summary>
        public string DcmUploadButton
        {
            // Read from DcmUploadButton, although its summary calls it the flash-file button.
            get { return dcmUploadButton; }
            set { dcmUploadButton = value; }
        }

        /// <summary>
        /// 下载刷写文件按钮内容
        /// </summary>
        public string DcmDownloadButton
        {
            // Read from DcmDownloadButton.
            get { return dcmDownloadButton; }
            set { dcmDownloadButton = value; }
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        public string RefreshButton
        {
            get { return refreshButton; }
            set { refreshButton = value; }
        }

        /// <summary>
        /// 更改按钮
        /// </summary>
        public string ChangeButton
        {
            get { return changeButton; }
            set { changeButton = value; }
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        public string DeleteButton
        {
            // The parser reads DeleteButton before RefreshButton and ChangeButton, regardless of
            // the order in which they are declared here.
            get { return deleteButton; }
            set { deleteButton = value; }
        }

        /// <summary>
        /// 下载按钮
        /// </summary>
        public string DownloadButton
        {
            get { return downloadButton; }
            set { downloadButton = value; }
        }

        /// <summary>
        /// 上传按钮
        /// </summary>
        public string UploadButton
        {
            get { return uploadButton; }
            set { uploadButton = value; }
        }

        /// <summary>
        /// 批上传按钮
        /// </summary>
        public string MassUploadButton
        {
            get { return massUploadButton; }
            set { massUploadButton = value; }
        }

        /// <summary>
        /// 选择文件夹按钮
        /// </summary>
        public string SelectFolderButton
        {
            get { return selectFolderButton; }
            set { selectFolderButton = value; }
        }

        /// <summary>
        /// 浏览文件按钮
        /// </summary>
        public string BrowseFileButton
        {
            // The last button text the parser sets before it moves on to the column labels.
            get { return browseFileButton; }
            set { browseFileButton = value; }
        }

        /// <summary>
        /// 选择属性
        /// </summary>
        public string ChooseText
        {
            get { return chooseText; }
            set { chooseText = value; }
        }

        /// <summary>
        /// 文件名称属性
        /// </summary>
        public string FileNameText
        {
            get { return fileNameText; }
            set { fileNameText = value; }
        }

        /// <summary>
        /// 版本属性
        /// </summary>
        public string VersionText
        {
            get { return versionText; }
            set { versionText = value; }
        }

        /// <summary>
        /// 描述属性
        /// </summary>
        public string DescriptionText
        {
            // Set just before CommentText during parsing.
            get { return descriptionText; }
            set { descriptionText = value; }
        }

        /// <summary>
        /// 备注属性
        /// </summary>
        public string CommentText
        {
            // Read after DescriptionText and before Tips are built. If this is set, every other
            // label was read successfully.
            get { return commentText; }
            set { commentText = value; }
        }

        /// <summary>
        /// 用于存放提示消息，key为提示属性，value为提示内容
        /// </summary>
        public Dictionary<string, string> Tips
        {
            // Returns the live dictionary, so changes through it are shared with every holder. It
            // is null until assigned, and an absent key makes the indexer throw.
            get { return tips; }
            // Stores the reference given, without copying it.
            set { tips = value; }
        }

        #endregion
    }
}
