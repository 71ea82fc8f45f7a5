using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_EMAS
{
    /// <summary>
    /// Holds the display texts and image paths for the data-writing and EMAS screens. It is a plain
    /// holder: each property reads or writes its backing field with no checks, so any value, null
    /// included, is kept as given.
    /// </summary>
    public class XML_UDS_KWP_EMASForm
    {
        /// <summary>
        /// Every string field starts as null and stays null until something assigns it. A screen
        /// that reads a field before it is filled gets null, not an empty string.
        /// </summary>
        private string writeDataEngineNumberButtonText; //数据写入界面，发动机号尚未输入时按钮显示的文字  
        private string writeDataGetDataButtonText; //数据写入界面，提取数据按钮显示的文字
        private string writeDataFlashButtonText;  //数据写入界面，数据烧写按钮显示的文字
        private string writeDataHitMessageLabelControlText; //数据写入界面，警告信息显示的文字
        private string eMASTiltItemUserLoginText;   //EMAS界面，用户登录按键显示的文字
        private string eMASTiltItemEngineInfoText; //EMAS界面，发动机信息按键显示的文字
        private string eMASTiltItemFlashHistroyText; //EMAS界面，烧写历史按键显示的文字
        private string eMASTiltItemDataFlashText; //EMAS界面，数据烧写按键显示的文字
        private string eMASTiltItemChangePasswordText; //EMAS界面，修改密码按键显示的文字
        private string eMASEngineInfoEngineNumberLabelControl1Text; //发动机信息界面，左边发动机型号显示的文字
        private string eMASEngineInfoEngineNumberLabelControl2Text; //发动机信息界面，发动机编号的输入框
        private string eMASEngineInfoQuarySimpleButton1Text; //发动机信息界面，查询按钮上显示的文字
        private string eMASEngineInfoEngineOrderNoLabelControl3Text; //发动机信息界面，左边的发动机订单号
        private string eMASEngineInfoFlashOperatorLabelControl6Text; //发动机信息界面，左边的烧写操作者
        private string eMASEngineInfoECUSoftwareVersionLabelControl4Text; //发动机信息界面，字节块号
        private string eMASEngineInfoEOLOperatorStationLabelControl7Text; //发动机信息界面，EOL操作工站
        private string eMASEngineInfoEOLOperatorTimeLabelControl5Text; //发动机信息界面，EOL操作时间
        private string eMASEngineInfoCylindersLabelControl8Text; //发动机信息界面，烧写次数
        private string eMASLoginLabelControl1Text; //EMAS登录界面，口令显示的文字
        /// <summary>
        /// This field and the other Path fields store an image path as plain text. Nothing here
        /// checks that the file exists; that is left to whatever loads the image.
        /// </summary>
        private string eMASLoginpictureBox1Path; //EMAS登录界面，登录界面的第一张图片
        private string eMASUserpictureBox1Path; //EMAS界面，登录后的界面的用户数据图的路径
        private string eMASLoginLabelControl2Text; //EMAS登录界面"-请输入您的用户名-"显示的文字
        /// <summary>
        /// The fields from here to eMASHistoryDataTableIssuedUser are header texts for the flash
        /// history table. Their comments give the column each header belongs to; the field name
        /// alone may not match it.
        /// </summary>
        private string eMASHistoryDataTableEngineNumber; //烧写历史，标题的发动机编号 
        private string eMASHistoryDataTableIssuedNumber; //烧写历史，标题的补发标记
        private string eMASHistoryDataTableOrderNo; //烧写历史，标题的订单号
        private string eMASHistoryDataTableECUData; //烧写历史，标题的ECU数据块号
        private string eMASHistoryDataTableUser; //烧写历史，标题的用户
        /// <summary>
        /// The name says Time, but the existing comment ties this header to the flash count. Go by
        /// what the screen binds it to before relying on the name.
        /// </summary>
        private string eMASHistoryDataTableTime; //烧写历史，标题的烧写次数
        private string eMASHistoryDataTableCounter; //烧写历史，标题的计数器
        private string eMASHistoryDataTableLeftCounter; //烧写历史，标题的剩余计数
        private string eMASHistoryDataTableIssuedUser; //烧写历史，标题的补发用户
        private string eMASLoginOnPictureBox2Path; //EMAS已登录界面图像的位置
        private string eMASLoginOnLabelControl1Text; //EMAS界面，标签1显示的文字
        private string eMASLoginOnSimpleButton1Text; //EMAS界面，按钮1显示的文字
        private string eMASUserLabelControl3Text; //EMAS界面，左边的用户显示的文字
        private string eMASUserLabelControl1Text; //EMAS界面，用户姓名之前的标签显示的文字
        private string eMASUserLabelControl2Text; //EMAS界面，用户权限之前的标签显示的文字
        private string eMASUserSimpleButton1Text; //EMAS界面，用户权限文字的背景
        private string eMASHistoryLabelControl1Text; //EMAS烧写历史界面，标签显示的文字
        private string eMASHistorySimpleButton1Text; //EMAS烧写历史界面，查询按钮显示的文字
        /// <summary>
        /// This caption is kept apart from the per-screen texts, so one value can serve as the
        /// title of several pop-up windows.
        /// </summary>
        private string alertCaptionText;//多弹出窗口默认标题名
        /// <summary>
        /// Tips is null until a dictionary is assigned. Callers should check for null before
        /// looking up a key, and a missing key throws KeyNotFoundException on the indexer.
        /// </summary>
        private Dictionary<string, string> tips;
        /// <summary>
        /// This text and pinChooseText have backing fields like the rest, but their properties
        /// carry no summary block.
        /// </summary>
        private string eMASHistoryVersionText; //EMAS界面，"烧写历史"界面的组件控制标签的文字
        private string pinChooseText; //EMAS界面，"口令选择"按钮的文字
        #region 属性

        /// <summary>
        /// 返回值    string
        /// 功能描述  数据写入界面，发动机号尚未输入时按钮显示的文字  
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string WriteDataEngineNumberButtonText
        {
            // This getter and the others in this region hand back the field exactly as stored.
            // There is no fallback text, so an unset field reaches the screen as null.
            get { return writeDataEngineNumberButtonText; }
            set { writeDataEngineNumberButtonText = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 数据写入界面，提取数据按钮显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string WriteDataGetDataButtonText
        {
            get { return writeDataGetDataButtonText; }
            set { writeDataGetDataButtonText = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述  数据写入界面，数据烧写按钮显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string WriteDataFlashButtonText
        {
            get { return writeDataFlashButtonText; }
            set { writeDataFlashButtonText = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 数据写入界面，警告信息显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string WriteDataHitMessageLabelControlText
        {
            get { return writeDataHitMessageLabelControlText; }
            set { writeDataHitMessageLabelControlText = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，用户登录按键显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASTiltItemUserLoginText
        {
            get { return eMASTiltItemUserLoginText; }
            set { eMASTiltItemUserLoginText = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，发动机信息按键显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASTiltItemEngineInfoText
        {
            get { return eMASTiltItemEngineInfoText; }
            set { eMASTiltItemEngineInfoText = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，烧写历史按键显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASTiltItemFlashHistroyText
        {
            get { return eMASTiltItemFlashHistroyText; }
            set { eMASTiltItemFlashHistroyText = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，数据烧写按键显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASTiltItemDataFlashText
        {
            get { return eMASTiltItemDataFlashText; }
            set { eMASTiltItemDataFlashText = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，修改密码按键显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASTiltItemChangePasswordText
        {
            get { return eMASTiltItemChangePasswordText; }
            set { eMASTiltItemChangePasswordText = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 发动机信息界面，左边发动机型号显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASEngineInfoEngineNumberLabelControl1Text
        {
            get { return eMASEngineInfoEngineNumberLabelControl1Text; }
            set { eMASEngineInfoEngineNumberLabelControl1Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 发动机信息界面，发动机编号的输入框
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASEngineInfoEngineNumberLabelControl2Text
        {
            get { return eMASEngineInfoEngineNumberLabelControl2Text; }
            set { eMASEngineInfoEngineNumberLabelControl2Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 发动机信息界面，查询按钮上显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASEngineInfoQuarySimpleButton1Text
        {
            get { return eMASEngineInfoQuarySimpleButton1Text; }
            set { eMASEngineInfoQuarySimpleButton1Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 发动机信息界面，左边的发动机订单号
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASEngineInfoEngineOrderNoLabelControl3Text
        {
            get { return eMASEngineInfoEngineOrderNoLabelControl3Text; }
            set { eMASEngineInfoEngineOrderNoLabelControl3Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 发动机信息界面，左边的烧写操作者
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASEngineInfoFlashOperatorLabelControl6Text
        {
            get { return eMASEngineInfoFlashOperatorLabelControl6Text; }
            set { eMASEngineInfoFlashOperatorLabelControl6Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 发动机信息界面，字节块号
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASEngineInfoECUSoftwareVersionLabelControl4Text
        {
            get { return eMASEngineInfoECUSoftwareVersionLabelControl4Text; }
            set { eMASEngineInfoECUSoftwareVersionLabelControl4Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 发动机信息界面，EOL操作工站
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASEngineInfoEOLOperatorStationLabelControl7Text
        {
            get { return eMASEngineInfoEOLOperatorStationLabelControl7Text; }
            set { eMASEngineInfoEOLOperatorStationLabelControl7Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 发动机信息界面，EOL操作时间
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASEngineInfoEOLOperatorTimeLabelControl5Text
        {
            get { return eMASEngineInfoEOLOperatorTimeLabelControl5Text; }
            set { eMASEngineInfoEOLOperatorTimeLabelControl5Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 发动机信息界面，烧写次数
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASEngineInfoCylindersLabelControl8Text
        {
            get { return eMASEngineInfoCylindersLabelControl8Text; }
            set { eMASEngineInfoCylindersLabelControl8Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS登录界面，口令显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASLoginLabelControl1Text
        {
            get { return eMASLoginLabelControl1Text; }
            set { eMASLoginLabelControl1Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS登录界面，登录界面的第一张图片
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASLoginpictureBox1Path
        {
            get { return eMASLoginpictureBox1Path; }
            // This setter, like the others, takes any string, including null or an empty string,
            // and keeps no copy.
            set { eMASLoginpictureBox1Path  = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，登录后的界面的用户数据图的路径
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASUserpictureBox1Path
        {
            get { return eMASUserpictureBox1Path; }
            set { eMASUserpictureBox1Path = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS登录界面，"-请输入您的用户名-"显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASLoginLabelControl2Text
        {
            get { return eMASLoginLabelControl2Text; }
            set { eMASLoginLabelControl2Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 烧写历史，标题的发动机编号 
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryDataTableEngineNumber
        {
            get { return eMASHistoryDataTableEngineNumber; }
            set { eMASHistoryDataTableEngineNumber = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 烧写历史，标题的补发标记
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryDataTableIssuedNumber
        {
            get { return eMASHistoryDataTableIssuedNumber; }
            set { eMASHistoryDataTableIssuedNumber = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 烧写历史，标题的订单号
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryDataTableOrderNo
        {
            get { return eMASHistoryDataTableOrderNo; }
            set { eMASHistoryDataTableOrderNo = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 烧写历史，标题的ECU数据块号
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryDataTableECUData
        {
            get { return eMASHistoryDataTableECUData; }
            set { eMASHistoryDataTableECUData = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 烧写历史，标题的用户
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryDataTableUser
        {
            get { return eMASHistoryDataTableUser; }
            set { eMASHistoryDataTableUser = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 烧写历史，标题的烧写次数
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryDataTableTime
        {
            get { return eMASHistoryDataTableTime; }
            set { eMASHistoryDataTableTime = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 烧写历史，标题的计数器
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryDataTableCounter
        {
            get { return eMASHistoryDataTableCounter; }
            set { eMASHistoryDataTableCounter = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 烧写历史，标题的剩余计数
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryDataTableLeftCounter
        {
            get { return eMASHistoryDataTableLeftCounter; }
            set { eMASHistoryDataTableLeftCounter = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 烧写历史，标题的补发用户
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryDataTableIssuedUser
        {
            get { return eMASHistoryDataTableIssuedUser; }
            set { eMASHistoryDataTableIssuedUser = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS已登录界面图像的位置
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASLoginOnPictureBox2Path
        {
            get { return eMASLoginOnPictureBox2Path; }
            set { eMASLoginOnPictureBox2Path = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，标签1显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASLoginOnLabelControl1Text
        {
            get { return eMASLoginOnLabelControl1Text; }
            set { eMASLoginOnLabelControl1Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，按钮1显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASLoginOnSimpleButton1Text
        {
            get { return eMASLoginOnSimpleButton1Text; }
            set { eMASLoginOnSimpleButton1Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，左边的用户显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASUserLabelControl3Text
        {
            get { return eMASUserLabelControl3Text; }
            set { eMASUserLabelControl3Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，用户姓名之前的标签显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASUserLabelControl1Text
        {
            get { return eMASUserLabelControl1Text; }
            set { eMASUserLabelControl1Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，用户权限之前的标签显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASUserLabelControl2Text
        {
            get { return eMASUserLabelControl2Text; }
            set { eMASUserLabelControl2Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS界面，用户权限文字的背景
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASUserSimpleButton1Text
        {
            get { return eMASUserSimpleButton1Text; }
            set { eMASUserSimpleButton1Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS烧写历史界面，标签显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistoryLabelControl1Text
        {
            get { return eMASHistoryLabelControl1Text; }
            set { eMASHistoryLabelControl1Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 EMAS烧写历史界面，查询按钮显示的文字
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string EMASHistorySimpleButton1Text
        {
            get { return eMASHistorySimpleButton1Text; }
            set { eMASHistorySimpleButton1Text = value; }
        }

        /// <summary>
        /// 返回值    string
        /// 功能描述 多弹出窗口默认标题名
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }

        /// <summary>
        /// 返回值    Dictionary<string, string>
        /// 功能描述 小贴士存储信息
        /// </summary>
        public Dictionary<string, string> Tips
        {
            // The getter returns the stored dictionary itself. Adding to or removing from it
            // through this property changes the object's own tips.
            get { return tips; }
            // Assigning replaces the whole dictionary reference. The earlier dictionary is no
            // longer reachable through this object.
            set { tips = value; }
        }

        /// <summary>
        /// Read and written like the other texts; no summary block describes this one.
        /// </summary>
        public string EMASHistoryVersionText
        {
            get { return eMASHistoryVersionText; }
            set { eMASHistoryVersionText = value; }
        }

        /// <summary>
        /// Read and written like the other texts; no summary block describes this one.
        /// </summary>
        public string PinChooseText
        {
            get { return pinChooseText; }
            set { pinChooseText = value; }
        }

        #endregion
    }
}
