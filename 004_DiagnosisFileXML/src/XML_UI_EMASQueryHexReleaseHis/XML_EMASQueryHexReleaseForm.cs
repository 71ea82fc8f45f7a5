/*
 * Plain data holder for the release history query form's texts. Parse_XML_EMASQueryHexReleaseHis
 * creates one and fills it from Function/QueryForm. It keeps engine, order, request and release
 * labels, DCM column labels, four labels for external data, the ordered query-method names and
 * keyed tips. Every property is a direct get/set over its field, so unset values stay null and a
 * partly parsed instance is possible after -1. The list and dictionary are shared by reference
 * with whoever reads or assigns them.
 */
using System.Collections.Generic;
using DiagnosisFile_XML;

namespace DiagnosisFile_XML.XML_UI_EMASQueryHexReleaseHis
{
    /// <summary>
    /// XML_EMASQueryHexReleaseForm类，用于存放刷写数据发布历史查询界面的XML内容
    /// </summary>
    public class XML_EMASQueryHexReleaseForm
    {
        #region 字段声明

        // alertCaption属性
        private string alertCaptionText;

        //  Hex发布查询 查询按钮
        private string hexReleaseQueryButton;

        // Related Dcm查询按钮 
        private string relatedDcmQueryButton;

        // 发动机号属性
        private string engNumberText;

        // 实发动机号属性
        private string actEngNumberText;

        // 订单号属性
        private string orderNumberText;

        // ECU数据名称属性
        private string eCUDataNameText;

        // 用户名属性
        private string userNameText;

        // 请求者用户名属性
        private string requestUserNameText;

        // 请求日期属性
        private string requestDateText;

        // 发布剩余次数属性
        private string releaseLeftTimesText;

        // 发布次数属性
        private string releaseTimesText;

        // 发布用户属性
        private string releaseUserText;

        // DCM图号属性
        private string dcmItemNumberText;

        // DCM名称属性
        private string dcmNameText;

        // DCM描述属性
        private string dcmDescriptionText;

        // DCM备注属性
        private string dcmCommentText;

        // DCM版本属性
        private string dcmVersionText;

        // DCM发布日期属性
        private string dcmReleaseDateText;

        // DCM刷写类型属性
        private string dCMFlashTypeText;

        // 查询方法选择属性
        private string queryMethodChooseText;
        
        // 外部数据ECU版本属性
        private string exVersionText;

        // 外部数据刷写函数名称属性
        private string exFunctionNameText;

         // 外部数据刷写参数名称属性
        private string exParaNameText;

        // 外部数据发布时间段属性
        private string exRequestDateText;

        // 用于存放查询方法
        private List<string> queryMethods;

        // 用于存放提示消息的Dictionary
        private Dictionary<string, string> tips;

        #endregion

        #region 特性定义

        /// <summary>
        /// alertCaption提示窗口标题
        /// </summary>
        public string AlertCaptionText
        {
            // Null until assigned; the parser reads it from AlertCaptionText.
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }

        /// <summary>
        /// Hex发布查询按钮内容
        /// </summary>
        public string HexReleaseQueryButton
        {
            // Read from HexReleaseQueryButton. It is one of the form's two query buttons, with
            // RelatedDcmQueryButton as the other.
            get { return hexReleaseQueryButton; }
            set { hexReleaseQueryButton = value; }
        }

        /// <summary>
        /// Related Dcm查询按钮内容
        /// </summary>
        public string RelatedDcmQueryButton
        {
            // Read from RelatedDcmQueryButton. It is set only if HexReleaseQueryButton was read
            // first.
            get { return relatedDcmQueryButton; }
            set { relatedDcmQueryButton = value; }
        }

        /// <summary>
        /// 用户名称属性
        /// </summary>
        public string UserNameText
        {
            // UserNameText and RequestUserNameText are separate labels, read from elements of the
            // same names.
            get { return userNameText; }
            set { userNameText = value; }
        }

        /// <summary>
        /// 发动机号属性内容
        /// </summary>
        public string EngNumberText
        {
            // EngNumberText and ActEngNumberText map one-to-one to elements of the same names.
            get { return engNumberText; }
            set { engNumberText = value; }
        }

        /// <summary>
        /// 实发动机号属性
        /// </summary>
        public string ActEngNumberText
        {
            get { return actEngNumberText; }
            set { actEngNumberText = value; }
        }

        /// <summary>
        /// 订单编号属性
        /// </summary>
        public string OrderNumberText
        {
            get { return orderNumberText; }
            set { orderNumberText = value; }
        }

        /// <summary>
        /// ECU数据名属性
        /// </summary>
        public string ECUDataNameText
        {
            // The property drops the field's leading lowercase e (eCUDataNameText →
            // ECUDataNameText).
            get { return eCUDataNameText; }
            set { eCUDataNameText = value; }
        }

        /// <summary>
        /// 请求用户名属性
        /// </summary>
        public string RequestUserNameText
        {
            get { return requestUserNameText; }
            set { requestUserNameText = value; }
        }

        /// <summary>
        /// 请求日期属性内容
        /// </summary>
        public string RequestDateText
        {
            // RequestDateText is separate from ExRequestDateText, which labels the external-data
            // period.
            get { return requestDateText; }
            set { requestDateText = value; }
        }

        /// <summary>
        /// 发布次数属性
        /// </summary>
        public string ReleaseTimesText
        {
            // Holds text read from the XML, not a count; no numeric conversion happens here.
            get { return releaseTimesText; }
            set { releaseTimesText = value; }
        }

        /// <summary>
        /// 发布剩余次数属性
        /// </summary>
        public string ReleaseLeftTimesText
        {
            // Also plain text, even though it names a remaining number of releases.
            get { return releaseLeftTimesText; }
            set { releaseLeftTimesText = value; }
        }

        /// <summary>
        /// 发布用户属性
        /// </summary>
        public string ReleaseUserText
        {
            get { return releaseUserText; }
            set { releaseUserText = value; }
        }

        /// <summary>
        /// 刷写DCM图号
        /// </summary>
        public string DCMItemNumberText
        {
            // Filled from the DCMItemNumberText element. Its backing field is spelled
            // dcmItemNumberText, so a search by field name misses the element name.
            get { return dcmItemNumberText; }
            set { dcmItemNumberText = value; }
        }

        /// <summary>
        /// 刷写DCM名称
        /// </summary>
        public string DCMNameText
        {
            get { return dcmNameText; }
            set { dcmNameText = value; }
        }

        /// <summary>
        /// 刷写DCM描述
        /// </summary>
        public string DCMDescriptionText
        {
            get { return dcmDescriptionText; }
            set { dcmDescriptionText = value; }
        }

        /// <summary>
        /// 刷写DCM备注
        /// </summary>
        public string DCMCommentText
        {
            get { return dcmCommentText; }
            set { dcmCommentText = value; }
        }

        /// <summary>
        /// 刷写DCM版本
        /// </summary>
        public string DCMVersionText
        {
            get { return dcmVersionText; }
            set { dcmVersionText = value; }
        }

         /// <summary>
        /// 刷写DCM发布时间属性
        /// </summary>
        public string DCMReleaseDateText
        {
            // DCMReleaseDateText is a caption string; no date is parsed or checked.
            get { return dcmReleaseDateText; }
            set { dcmReleaseDateText = value; }
        }

        /// <summary>
        /// 刷写DCM刷写类型
        /// </summary>
        public string DCMFlashTypeText
        {
            // Its backing field is spelled dCMFlashTypeText, unlike the dcm prefix of the other
            // DCM fields.
            get { return dCMFlashTypeText; }
            set { dCMFlashTypeText = value; }
        }

        /// <summary>
        /// 查询类型选择属性
        /// </summary>
        public string QueryMethodChooseText
        {
            // Caption for choosing a query method. The choices are held in QueryMethods, in file
            // order.
            get { return queryMethodChooseText; }
            set { queryMethodChooseText = value; }
        }

        /// <summary>
        /// 外部数据ECU版本属性
        /// </summary>
        public string ExVersionText
        {
            // First of the four Ex labels (version, function name, parameter name, request date)
            // for external data. The parser reads them last, in that order.
            get { return exVersionText; }
            set { exVersionText = value; }
        }

        /// <summary>
        /// 外部数据刷写函数名称属性
        /// </summary>
        public string ExFunctionNameText
        {
            get { return exFunctionNameText; }
            set { exFunctionNameText = value; }
        }

        /// <summary>
        /// 外部数据刷写参数名称属性
        /// </summary>
        public string ExParaNameText
        {
            get { return exParaNameText; }
            set { exParaNameText = value; }
        }

        /// <summary>
        /// 外部数据发布时间段属性
        /// </summary>
        public string ExRequestDateText
        {
            // Set only when every earlier label was read, because the parser assigns it last among
            // the strings.
            get { return exRequestDateText; }
            set { exRequestDateText = value; }
        }

        /// <summary>
        /// 用于存放查询方法
        /// </summary>
        public List<string> QueryMethods
        {
            // Returns the live list in the order of the QueryMethods elements; edits through it
            // change this object. The value is null until assigned.
            get { return queryMethods; }
            // Keeps the reference given and copies nothing.
            set { queryMethods = value; }
        }

        /// <summary>
        /// 用于存放提示信息
        /// </summary>
        public Dictionary<string, string> Tips
        {
            // Returns the live dictionary; an absent key throws KeyNotFoundException, so use
            // TryGetValue when a key may be missing. The value is null until assigned.
            get { return tips; }
            // Stores the dictionary reference as given.
            set { tips = value; }
        }
        #endregion

    }
}
