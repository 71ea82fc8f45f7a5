/*
 * Carries the password-recovery screen's texts between the configuration file and the form. Each
 * underscore-prefixed property maps to the same-named element under Function/User, without the
 * underscore. Tips maps each tip item's key attribute to its text.
 */
namespace DiagnosisFile_XML.XML_UI_PasswordRecovery
{
    /// <summary>
    /// 用户密码恢复界面信息类
    /// </summary>
    public class XML_UserPasswordRecovery
    {
        public string _UserPasswordRecoveryText { get; set; }//用户密码恢复界面标题
        public string _EMASUserText { get; set; }//EMS用户名标签
        public string _EMASCodeText { get; set; }//EMS密码标签
        public string _UserText { get; set; }//用户名标签
        public string _CodeText { get; set; }//密码标签
        public string _CodeConfirmText { get; set; }//确认密码标签
        public string _PhoneText { get; set; }//手机号码标签
        public string _QQText { get; set; }//QQ秘钥标签
        public string _WechatText { get; set; }//微信秘钥按钮
        public string _InforCheckButton { get; set; }//信息校验按钮
        public string _ResetButton { get; set; }//重置按钮
        public string _IconPath { get; set; }//图标路径
        /// <summary>
        /// Null until assigned; the parser always creates a fresh dictionary. The set method needs
        /// an entry here for every tip key in the file.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Tips { get; set; }

        /// <summary>
        /// These private fields are separate from the auto-properties above and are not touched by
        /// them.
        /// </summary>
        private string UserPasswordRecoveryText;
        private string EMASUserText;
        private string EMASCodeText;
        private string UserText;
        private string CodeText;
        private string CodeConfirmText;
        private string PhoneText;
        private string QQText;
        private string WechatText;
        private string InforCheckButton;
        private string ResetButton;
        private string IconPath;
        private System.Collections.Generic.Dictionary<string, string> tips;
    }
}
