using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_ConfigForm
{
    /// <summary>
    /// 系统配置界面文本转换结构体
    /// </summary>
    public class XML_ConfigForm
    {
        /// <summary>
        /// 适配器类型文本
        /// </summary>
        private string adapterTypeText;
        /// <summary>
        /// 适配器类型提示文本
        /// </summary>
        private string adapterTypeRemindText;
        /// <summary>
        /// 适配器的注册文本
        /// </summary>
        private string adapterRegisterText;
        /// <summary>
        /// 适配器注册的提示文本
        /// </summary>
        private string adapterRegisterRemindText;
        /// <summary>
        /// 气囊配置按键文本
        /// </summary>
        private string configButton;
        /// <summary>
        /// 注册按键文本
        /// </summary>
        private string registerButton;
        /// <summary>
        /// 刷写文本
        /// </summary>
        private string upgradeButton;
        /// <summary>
        /// 软件配置按键文本
        /// </summary>
        private string softwareConfigButton;
        /// <summary>
        /// 硬件配置按键文本
        /// </summary>
        private string hardwareConfigButton;
        /// <summary>
        /// 硬件刷写包的文本
        /// </summary>
        private string hardwareUpdate;
        /// <summary>
        /// 碰撞回溯文本
        /// </summary>
        private string _databack;
        /// <summary>
        /// 简要行驶信息记录文本
        /// </summary>
        private string _driverPint;
        /// <summary>
        /// 数据导入文本
        /// </summary>
        private string importButton;
        /// <summary>
        /// 气囊子功能支持文本
        /// </summary>
        private string subfuncSurport;
        /// <summary>
        /// 气囊子功能提示信息及对应文本
        /// </summary>
        private Dictionary<string, string> tips;
        /// <summary>
        /// 厂商logo图片的地址
        /// </summary>
        private List<List<string>> hardwares;
        /// <summary>
        /// 适配器类型文本
        /// </summary>
        public string AdapterTypeText
        {
            // All text properties start as null. set_XML_ConfigForm returns -1 if any of the ones
            // it writes is null.
            get { return adapterTypeText; }
            set { adapterTypeText = value; }
        }

        /// <summary>
        /// 适配器类型提示文本
        /// </summary>
        public string AdapterTypeRemindText
        {
            // This holds the selected adapter name. When an adapter list is held, parsing sets it
            // to the first adapter.
            get { return adapterTypeRemindText; }
            set { adapterTypeRemindText = value; }
        }

        /// <summary>
        /// 适配器的注册文本
        /// </summary>
        public string AdapterRegisterText
        {
            get { return adapterRegisterText; }
            set { adapterRegisterText = value; }
        }

        /// <summary>
        /// 适配器注册的提示文本
        /// </summary>
        public string AdapterRegisterRemindText
        {
            get { return adapterRegisterRemindText; }
            set { adapterRegisterRemindText = value; }
        }

        /// <summary>
        /// 气囊配置按键文本
        /// </summary>
        public string ConfigButton
        {
            get { return configButton; }
            set { configButton = value; }
        }
        /// <summary>
        /// 注册按键文本
        /// </summary>
        public string RegisterButton
        {
            get { return registerButton; }
            set { registerButton = value; }
        }

        /// <summary>
        /// 刷写文本
        /// </summary>
        public string UpgradeButton
        {
            // This is an empty string when the file has no UpgradeButton element.
            get { return upgradeButton; }
            set { upgradeButton = value; }
        }

        /// <summary>
        /// 软件配置按键文本
        /// </summary>
        public string SoftwareConfigButton
        {
            get { return softwareConfigButton; }
            set { softwareConfigButton = value; }
        }

        /// <summary>
        /// 硬件配置按键文本
        /// </summary>
        public string HardwareConfigButton
        {
            get { return hardwareConfigButton; }
            set { hardwareConfigButton = value; }
        }

        /// <summary>
        /// 硬件刷写包的文本
        /// </summary>
        public string HardwareUpdate
        {
            get { return hardwareUpdate; }
            set { hardwareUpdate = value; }
        }

        /// <summary>
        /// 碰撞回溯文本
        /// </summary>
        public string databack
        {
            get { return _databack; }
            set { _databack = value; }
        }

        /// <summary>
        /// 简要行驶信息记录文本
        /// </summary>
        public string driverPint
        {
            get { return _driverPint; }
            set { _driverPint = value; }
        }

        /// <summary>
        /// 数据导入文本
        /// </summary>
        public string ImportButton
        {
            get { return importButton; }
            set { importButton = value; }
        }

        /// <summary>
        /// 气囊子功能支持文本
        /// </summary>
        public string SubfuncSurport
        {
            // Parse_XML_ConfigForm neither reads nor writes this value.
            get { return subfuncSurport; }
            set { subfuncSurport = value; }
        }

        /// <summary>
        /// 气囊子功能提示信息及对应文本
        /// </summary>
        public Dictionary<string,string> Tips
        {
            // This maps each tip's key attribute to its text, and it is null on a new instance.
            // When passed to set_XML_ConfigForm, it must contain every key present in the file.
            get { return tips; }
            set { tips = value; }
        }

        /// <summary>
        /// 厂商logo图片的地址
        /// </summary>
        public List<List<string>> Hardwares
        {
            // Each inner list has two items, adapter name first and logo second. This is null on a
            // new instance, and parsing replaces it with a new list.
            get { return hardwares; }
            set { hardwares = value; }
        }
    }
}
