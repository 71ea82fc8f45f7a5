namespace DiagnosisFile_XML.XML_Link_14230_2
{
    /// <summary>
    /// ISO14230通讯数据格式结构体
    /// </summary>
    public struct ISO14230DataXMLParaStruct
    {
        /// <summary>
        /// 格式字节 格式字节表示信息寻址方式和长度信息
        /// </summary>
        public int formatRemark;

        /// <summary>
        /// 目标地址
        /// </summary>
        public string targetAddr;

        /// <summary>
        /// 源地址
        /// </summary>
        public string sourceAddr;

        /// <summary>
        /// 是否包含长度字节
        /// </summary>
        public bool HasLenByte;

        /// <summary>
        /// 是否是FastInit连接初始化
        /// </summary>
        public bool IsFastInit;

        /// <summary>
        /// 两次传输中的等待时间
        /// </summary>
        public int waitMilliSeconds;

        /// <summary>
        /// 两个字节之间的时间
        /// </summary>
        public double P3;

        /// <summary>
        /// 前一请求后再发请求之前的等待时间
        /// </summary>
        public double P4;
        
    }
    /// <summary>
    /// ISO14230帧格式字节
    /// </summary>
    public enum ISO14230_2FormatEnum
    {
        /// <summary>
        /// 无寻址信息
        /// </summary>
        NoAddressInformation = 0b00000000,

        /// <summary>
        /// 功能寻址
        /// </summary>
        FunctionalAddressing = 0b11000000, //[C0]

        /// <summary>
        /// 物理寻址
        /// </summary>
        PhysicalAddressing = 0b10000000, //[80]

        /// <summary>
        /// 例外
        /// </summary>
        ExceptionMode = 100,

    }
}
