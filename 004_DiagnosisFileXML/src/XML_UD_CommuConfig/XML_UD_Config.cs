/*
 * Holds the text and option lists for a communication-settings form as read by
 * Parse_XML_UD_Config. This covers the labels for the baud rate, adapter type and CAN channel
 * choices and the OK and Cancel buttons, plus the selectable baud rates and channels, the
 * available adapters and the keyed tip texts. All members are plain get/set wrappers, and the
 * collections are null until the parser assigns them.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UD_CommuConfig
{
    public class XML_UD_Config
    {
        //BaudrateChooseText字符
        private string baudrateChooseText;

        public string BaudrateChooseText
        {
            get { return baudrateChooseText; }
            set { baudrateChooseText = value; }
        }
        //AdapterTypeChooseText字符
        private string adapterTypeChooseText;

        public string AdapterTypeChooseText
        {
            get { return adapterTypeChooseText; }
            set { adapterTypeChooseText = value; }
        }
        //CanchannelChooseText字符
        private string canchannelChooseText;

        public string CanchannelChooseText
        {
            get { return canchannelChooseText; }
            set { canchannelChooseText = value; }
        }
        //OKbutton字符
        private string oKbutton;

        public string OKbutton
        {
            get { return oKbutton; }
            set { oKbutton = value; }
        }
        //Cancelbutton
        private string cancelbutton;

        public string Cancelbutton
        {
            get { return cancelbutton; }
            set { cancelbutton = value; }
        }
        //可用的适配器
        private List<List<string>> hardwares;

        /// <summary>
        /// When filled by the parser, each inner list has two entries: the name at index 0 and the
        /// logo at index 1.
        /// </summary>
        public List<List<string>> Hardwares
        {
            get { return hardwares; }
            set { hardwares = value; }
        }
        // 波特率列表
        private List<string> baudrates;

        public List<string> Baudrates
        {
            get { return baudrates; }
            set { baudrates = value; }
        }
        //通道列表
        private List<string> channels;

        public List<string> Channels
        {
            get { return channels; }
            set { channels = value; }
        }
        //文字提示列表
        private Dictionary<string, string> tips;

        /// <summary>
        /// Keys come from each tip's key attribute and must be unique for parsing to succeed.
        /// </summary>
        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
