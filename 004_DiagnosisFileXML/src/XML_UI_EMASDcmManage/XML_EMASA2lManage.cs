/*
 * Plain data holder for the A2l management form's texts. Each string property stores and returns
 * its backing field, and Tips maps a tip key to its message. Parse_XML_EMASA2lManage creates an
 * instance and fills it from Function/Form of the form's XML. Nothing is validated, and fields
 * start null, so an instance handed back with -1 can be partly filled.
 */
using System.Collections.Generic;


namespace DiagnosisFile_XML.XML_UI_EMASDcmManage
{
    /// <summary>
    /// XML_EMASA2lManage类，用于存放整个界面的XML内容
    /// </summary>
    public class XML_EMASA2lManage
    {
        #region 字段声明

        // alertCaption属性
        private string alertCaptionText;

        //  Query A2l 查询按钮
        private string a2lQueryButton;

        // Upload A2l 上传A2l按钮
        private string a2lUploadButton;

        // Download A2l 下载A2l按钮
        private string a2lDownloadButton;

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

        // 用于存放提示消息的Dictionary
        private Dictionary<string, string> tips;

        #endregion

        #region 特性定义

        /// <summary>
        /// alertCaption提示窗口标题
        /// </summary>
        public string AlertCaptionText
        {
            // Filled from the AlertCaptionText element. It stays null until a parser or caller
            // sets it.
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }

        /// <summary>
        /// A2l查询按钮内容
        /// </summary>
        public string A2lQueryButton
        {
            // The parser reads this from A2LQueryButton, whose capital L differs from the
            // property's spelling; renaming either side breaks the mapping.
            get { return a2lQueryButton; }
            set { a2lQueryButton = value; }
        }

        /// <summary>
        /// A2l按钮内容
        /// </summary>
        public string A2lUploadButton
        {
            // Read from A2LUploadButton, with the same capital-L element name.
            get { return a2lUploadButton; }
            set { a2lUploadButton = value; }
        }

        /// <summary>
        /// 下载A2l按钮内容
        /// </summary>
        public string A2lDownloadButton
        {
            // Read from A2LDownloadButton.
            get { return a2lDownloadButton; }
            set { a2lDownloadButton = value; }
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
            // Read before RefreshButton by the parser even though it is declared after it.
            // Declaration order here has no effect on parsing.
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
            // BrowseFileButton is the last button text the parser fills before the column labels.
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
            // DescriptionText is the last plain label the parser reads. If the parser set it,
            // every earlier label was set too.
            get { return descriptionText; }
            set { descriptionText = value; }
        }

        /// <summary>
        /// 用于存放提示消息，key为提示属性，value为提示内容
        /// </summary>
        public Dictionary<string, string> Tips
        {
            // Returns the stored dictionary itself, not a copy, so edits through it change this
            // object. The value is null until assigned, and the indexer throws
            // KeyNotFoundException for an absent key.
            get { return tips; }
            // Keeps the caller's dictionary by reference.
            set { tips = value; }
        }

        #endregion
    }
}
