/*
 * Holds the texts of the Hex add and query form: caption, Hex and general buttons, column labels,
 * dialog prompts, factory and upload fields, record-query labels, a list of query-method names and
 * a keyed tip dictionary. Every property is a plain get/set over its backing field, with no
 * validation, defaults or change notification. All fields start null, so QueryMethods and Tips
 * stay null until assigned. The list and dictionary are stored and returned by reference, so
 * whoever holds one can modify this object's contents.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using ZENLELIX;
using System.Windows.Forms;
using DiagnosisFile_XML;
using ZENLELIX.Model;


namespace DiagnosisFile_XML.XML_UI_EMASHexAdd
{
    /// <summary>
    /// XML_EMASHexAdd类，用于存放整个界面的XML内容
    /// </summary>
    public class XML_EMASHexAdd
    {
        #region 字段声明

        // alertCaption属性
        private string alertCaptionText;

        //  Query Hex 查询按钮
        private string hexQueryButton;
                
        // Upload Hex 上传Hex按钮
        private string hexUploadButton;

        // Download Hex按钮
        private string hexDownloadButton;

        // Add时间范围
        private string addTimeSpanText;

        // 查询方法选择
        private string queryMethodSelectionText;

        // 刷新按钮
        private string refreshButton;

        // 更改按钮
        private string changeButton;

        // 删除按钮
        private string deleteButton;

        // 下载按钮
        private string downloadButton;

        // 浏览文件按钮
        private string browseFileButton;

        // 文件名称属性
        private string fileNameText;

        // 数据备注
        private string dataCommentText;

        // Hex创建时间
        private string hexCreateTimeText;

        // GRP编号
        private string gRPNumberText;

        // 添加按钮
        private string addButton;

        // 上传按钮
        private string uploadButton;
        
        // 选择属性
        private string chooseText;

        // 发动机号属性
        private string engineNumberText;

        // 实发动机号属性
        private string actEngineNumberText;

        // 图号属性
        private string itemNumberText;

        // ECU数据属性
        private string eCUDataText;

        // 版本属性
        private string versionText;

        // 数据制作日期属性
        private string dataMakeDateText;

        // 数据来源属性
        private string dataSourceText;

        // 添加日期属性
        private string addDateText;

        // 添加操作者属性
        private string addOperatorText;

        // Hex备注属性
        private string hexCommentText;

        // 所有文件属性
        private string allFileText;

        // 温馨提示属性
        private string warmRemindText;

        /// <summary>
        /// Backing field for FillInforText, the one field here declared without a comment. Like the
        /// others, it starts null.
        /// </summary>
        private string fillInforText;

        // 确认按钮
        private string oKButtonText;

        // 撤销按钮
        private string cancelButtonText;

        // 导入文件按钮
        private string importFileButtonText;

        // 下载模板按钮
        private string downloadTemplateButtonText;

        // 温馨提示信息
        private string warmRemindInsertInforText;

        // 厂家名称属性
        private string factoryNameText;

        // 服务对象属性
        private string serviceObjectText;

        // 上传厂家属性
        private string uploadFactoryText;

        // 上传 原因属性
        private string uploadReasonText;

        // 其他属性
        private string otherText;

        // 全选属性
        private string allChooseText;
        
        // 所有主机厂属性
        private string allHostFactoryText;

        // 操作记录查询属性
        private string recordQueryText;

        // 开始时间属性
        private string startTimeText;

        // 结束时间属性
        private string endTimeText;

        // 导出按钮
        private string exportButton;

        // 查询按钮
        private string queryButton;

        // 查询方法
        private List<string> queryMethods;

        // 用于存放查询Hex过程中涉及到的操作和提示消息
        private Dictionary<string, string> tips;

        #endregion

        #region 特性定义

        /// <summary>
        /// alertCaption提示窗口标题
        /// </summary>
        public string AlertCaptionText
        {
            // Null until assigned. A consumer that shows it directly must handle an unset caption.
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }

        /// <summary>
        /// 查询Hex按钮内容
        /// </summary>
        public string HexQueryButton
        {
            // First of the three Hex-specific buttons (query, upload, download), kept apart from
            // the general buttons further down.
            get { return hexQueryButton; }
            set { hexQueryButton = value; }
        }

        /// <summary>
        /// 上传Hex按钮内容
        /// </summary>
        public string HexUploadButton
        {
            get { return hexUploadButton; }
            set { hexUploadButton = value; }
        }

        /// <summary>
        /// 下载Hex按钮内容
        /// </summary>
        public string HexDownloadButton
        {
            get { return hexDownloadButton; }
            set { hexDownloadButton = value; }
        }

        /// <summary>
        /// 添加时间范围
        /// </summary>
        public string AddTimeSpanText
        {
            // Holds the label text for the time-range filter, not a range value; no dates are
            // parsed or checked here.
            get { return addTimeSpanText; }
            set { addTimeSpanText = value; }
        }

        /// <summary>
        /// 查询方法选择
        /// </summary>
        public string QueryMethodSelectionText
        {
            // Caption for picking a query method. The selectable entries themselves live in
            // QueryMethods.
            get { return queryMethodSelectionText; }
            set { queryMethodSelectionText = value; }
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
        /// 浏览文件按钮
        /// </summary>
        public string BrowseFileButton
        {
            // BrowseFileButton is a separate label from ImportFileButtonText and
            // DownloadTemplateButtonText; each is set independently.
            get { return browseFileButton; }
            set { browseFileButton = value; }
        }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileNameText
        {
            get { return fileNameText; }
            set { fileNameText = value; }
        }

        /// <summary>
        /// 数据备注
        /// </summary>
        public string DataCommentText
        {
            // DataCommentText and HexCommentText are two distinct labels; setting one leaves the
            // other unchanged.
            get { return dataCommentText; }
            set { dataCommentText = value; }
        }

        /// <summary>
        /// Hex创建时间
        /// </summary>
        public string HexCreateTimeText
        {
            // One of three date captions here, alongside DataMakeDateText and AddDateText. Each is
            // an independent string with no date handling.
            get { return hexCreateTimeText; }
            set { hexCreateTimeText = value; }
        }

        /// <summary>
        /// GRP编号
        /// </summary>
        public string GRPNumberText
        {
            get { return gRPNumberText; }
            set { gRPNumberText = value; }
        }

        /// <summary>
        /// 添加按钮
        /// </summary>
        public string AddButton
        {
            // AddButton and UploadButton are separate labels, and neither is tied to
            // HexUploadButton.
            get { return addButton; }
            set { addButton = value; }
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
        /// 选择属性
        /// </summary>
        public string ChooseText
        {
            get { return chooseText; }
            set { chooseText = value; }
        }

        /// <summary>
        /// 发动机号属性
        /// </summary>
        public string EngineNumberText
        {
            // EngineNumberText and ActEngineNumberText are separate labels, one for the engine
            // number and one for the actual engine number.
            get { return engineNumberText; }
            set { engineNumberText = value; }
        }

        /// <summary>
        /// 实发动机号属性
        /// </summary>
        public string ActEngineNumberText
        {
            get { return actEngineNumberText; }
            set { actEngineNumberText = value; }
        }

        /// <summary>
        /// 图号属性
        /// </summary>
        public string ItemNumberText
        {
            get { return itemNumberText; }
            set { itemNumberText = value; }
        }

        /// <summary>
        /// ECU属性
        /// </summary>
        public string ECUDataText
        {
            // The property drops the field's leading lowercase e (eCUDataText → ECUDataText), and
            // likewise for gRPNumberText and oKButtonText.
            get { return eCUDataText; }
            set { eCUDataText = value; }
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
        /// 数据制作日期属性
        /// </summary>
        public string DataMakeDateText
        {
            get { return dataMakeDateText; }
            set { dataMakeDateText = value; }
        }

        /// <summary>
        /// 数据来源
        /// </summary>
        public string DataSourceText
        {
            get { return dataSourceText; }
            set { dataSourceText = value; }
        }

        /// <summary>
        /// 添加时间
        /// </summary>
        public string AddDateText
        {
            get { return addDateText; }
            set { addDateText = value; }
        }

        /// <summary>
        /// 添加操作者
        /// </summary>
        public string AddOperatorText
        {
            get { return addOperatorText; }
            set { addOperatorText = value; }
        }

        /// <summary>
        /// hex备注
        /// </summary>
        public string HexCommentText
        {
            get { return hexCommentText; }
            set { hexCommentText = value; }
        }
       
        /// <summary>
        /// 所有文件
        /// </summary>
        public string AllFileText
        {
            // Label for the all-files choice, stored as plain text.
            get { return allFileText; }
            set { allFileText = value; }
        }
        
        /// <summary>
        /// 系统文件温馨提示属性
        /// </summary>
        public string WarmRemindText
        {
            // WarmRemindText and WarmRemindInsertInforText are two different reminder texts.
            get { return warmRemindText; }
            set { warmRemindText = value; }
        }

        public string FillInforText
        {
            // Same plain get/set as the other labels. No summary documents it.
            get { return fillInforText; }
            set { fillInforText = value; }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        public string OKButtonText
        {
            // OKButtonText and CancelButtonText carry the dialog's confirm and cancel captions.
            get { return oKButtonText; }
            set { oKButtonText = value; }
        }

        /// <summary>
        /// 撤销按钮
        /// </summary>
        public string CancelButtonText
        {
            get { return cancelButtonText; }
            set { cancelButtonText = value; }
        }

        /// <summary>
        /// 导入文件按钮
        /// </summary>
        public string ImportFileButtonText
        {
            get { return importFileButtonText; }
            set { importFileButtonText = value; }
        }
        /// <summary>
        /// 下载模板按钮
        /// </summary>
        public string DownloadTemplateButtonText
        {
            get { return downloadTemplateButtonText; }
            set { downloadTemplateButtonText = value; }
        }

        /// <summary>
        /// 录入相关信息温馨提示
        /// </summary>
        public string WarmRemindInsertInforText
        {
            // The reminder for entering information, distinct from WarmRemindText.
            get { return warmRemindInsertInforText; }
            set { warmRemindInsertInforText = value; }
        }

        /// <summary>
        /// 厂家名称属性
        /// </summary>
        public string FactoryNameText
        {
            // First of the factory and upload labels (factory name, service object, upload
            // factory, upload reason, other). All are independent strings.
            get { return factoryNameText; }
            set { factoryNameText = value; }
        }

        /// <summary>
        /// 服务对象属性
        /// </summary>
        public string ServiceObjectText
        {
            get { return serviceObjectText; }
            set { serviceObjectText = value; }
        }

        /// <summary>
        /// 上传厂家属性
        /// </summary>
        public string UploadFactoryText
        {
            get { return uploadFactoryText; }
            set { uploadFactoryText = value; }
        }

        /// <summary>
        /// 上传原因
        /// </summary>
        public string UploadReasonText
        {
            get { return uploadReasonText; }
            set { uploadReasonText = value; }
        }

        /// <summary>
        /// 其他属性
        /// </summary>
        public string OtherText
        {
            get { return otherText; }
            set { otherText = value; }
        }

        /// <summary>
        /// 全选属性
        /// </summary>
        public string AllChooseText
        {
            // Caption for a select-all choice. The property holds only text; no selection state is
            // kept.
            get { return allChooseText; }
            set { allChooseText = value; }
        }
        /// <summary>
        /// 所有主机厂属性
        /// </summary>
        public string AllHostFactoryText
        {
            // Label for an all-host-factories entry, again text only.
            get { return allHostFactoryText; }
            set { allHostFactoryText = value; }
        }

        /// <summary>
        /// 操作记录查询属性
        /// </summary>
        public string RecordQueryText
        {
            // Heads the operation-record query group, whose start time, end time, export and query
            // labels follow.
            get { return recordQueryText; }
            set { recordQueryText = value; }
        }

        /// <summary>
        /// 开始时间属性
        /// </summary>
        public string StartTimeText
        {
            get { return startTimeText; }
            set { startTimeText = value; }
         }
        
        /// <summary>
        /// 结束时间属性
        /// </summary>
        public string EndTimeText
        {
            // StartTimeText and EndTimeText are captions only. No ordering between them is checked
            // or stored.
            get { return endTimeText; }
            set { endTimeText = value; }
        }

        /// <summary>
        /// 导出属性
        /// </summary>
        public string ExportButton
        {
            get { return exportButton; }
            set { exportButton = value; }
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        public string QueryButton
        {
            // General query button, separate from HexQueryButton.
            get { return queryButton; }
            set { queryButton = value; }
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        public List<string> QueryMethods
        {
            // Returns the stored list itself, so adding or removing entries through it changes
            // this object. The value is null until a list is assigned.
            get { return queryMethods; }
            // Keeps the given list by reference, and assigning null clears it.
            set { queryMethods = value; }
        }

        /// <summary>
        /// 用于记录查询Hex过程中涉及到的提示和操作
        /// </summary>
        public Dictionary<string, string> Tips
        {
            // The indexer throws KeyNotFoundException for an absent key, so tips that may be
            // missing need TryGetValue or ContainsKey. The value is null until assigned.
            get { return tips; }
            // Stores the dictionary reference without copying its entries.
            set { tips = value; }
        }

        #endregion
    }
}
