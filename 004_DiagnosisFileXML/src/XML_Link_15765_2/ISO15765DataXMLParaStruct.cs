namespace DiagnosisFile_XML.XML_Link_15765_2
{
    /// <summary>
    /// ISO15765通讯数据格式结构体
    /// </summary>
    public struct ISO15765DataXMLParaStruct
    {
        /// <summary>
        /// 可扩展寻址ID 15765-2时使用
        /// </summary>
        public int id;

        /// <summary>
        /// Block size and minimum separation time are single bytes, so values above 255 cannot be
        /// stored.
        /// </summary>
        public byte blockSize;
        
        public byte stMin;  

        /// <summary>
        /// 两个响应之间的等待时间
        /// </summary>
        public int waitMilliSeconds;
        
        
        /// <summary>
        /// Receive identifier kept beside id; both default to 0 when not set.
        /// </summary>
        public int recID;  
        #region CFR字段由于几乎没有设备需要接收组帧所以设置为可有可无的数据接入 CAN-FD

        /// <summary>
        /// Kept as a string rather than bool, so callers must parse it themselves.
        /// </summary>
        public string CFReceiveEnable;
        public byte CFRblockSize;
        public byte CFRstMin;
        
        /// <summary>
        /// [ParaMFCnt][需从车厂复制获得]最大帧计数 MFCount
        /// </summary>
         
        public byte MFCnt;

        /// <summary>
        /// [ParaWFTMax][需从车厂复制获得]
        /// </summary>
      
        public int WFTMax;

        #endregion
    }
}
