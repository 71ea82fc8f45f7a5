/*
 * Holds one SWTP entry parsed by Parseswtp, pairing an engine type with a software type. Both are
 * stored as given, having already been trimmed by the parser, and start as null.
 */
using System;

namespace DiagnosisFile_XML.XML_SWTP
{
    /// <summary>
    /// 解析SWTP配置文件所解析出来的SWTP字段类
    /// </summary>
    public class swtp
    {
        #region
        private String enginetype;
        private String swtype;
        #endregion
        #region
        /// <summary>
        /// 引擎类型
        /// </summary>
        public String Enginetype
        {
            get { return enginetype; }
            set { enginetype = value; }
        }
        /// <summary>
        /// 软件类型
        /// </summary>
        public String Swtype
        {
            get { return swtype; }
            set { swtype = value; }
        }
        #endregion
    }
}
