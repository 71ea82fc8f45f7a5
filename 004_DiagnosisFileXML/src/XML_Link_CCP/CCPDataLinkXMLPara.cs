namespace DiagnosisFile_XML.XML_Link_CCP
{
    /// <summary>
    /// CCP数据格式结构体
    /// </summary>
    public struct CCPDataLinkXMLPara
    {
        #region # Public fields #

        /// <summary>
        /// 传输标识符
        /// </summary>
        public string ID;

        /// <summary>
        /// 接收标识符
        /// </summary>
        public string RecID;

        /// <summary>
        /// 超时时间
        /// </summary>
        public int TimeOut;

        #endregion
    }
}
