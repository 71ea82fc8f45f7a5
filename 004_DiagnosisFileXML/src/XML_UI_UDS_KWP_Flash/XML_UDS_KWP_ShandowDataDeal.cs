using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Flash
{
    /// <summary>
    /// Keeps the shadow-data address ranges as four parallel string lists, one index per range.
    /// </summary>
    public class XML_UDS_KWP_ShandowDataDeal
    {
        /// <summary>
        /// The values are kept as text exactly as read from the file, with no numeric parsing done
        /// here.
        /// </summary>
        private List<string> segment; //其他处理段的级数区分，多段时为SG000，单例时为空
        /// <summary>
        /// The value at index i pairs with srcEndAddress[i] and offSet[i].
        /// </summary>
        private List<string> srcStartAddress;//数据源的处理段开始位置
        private List<string> srcEndAddress; //数据源的处理段结束位置
        private List<string> offSet;//请求的ECU内部地址和数据源的地址差
        #region 属性

        /// <summary>
        /// 返回值    List<string>
        /// 功能描述 其他处理段的级数区分，多段时为SG000，单例时为空
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public  List<string> Segment
        {
            // The getter returns the list itself, so a change made through it also changes this
            // object's data.
            get { return segment; }
            set { segment = value; }
        }

        /// <summary>
        /// 返回值    List<string>
        /// 功能描述 数据源的处理段开始位置
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public  List<string> SrcStartAddress
        {
            get { return srcStartAddress; }
            // Replacing one list on its own can break the index alignment between the four lists.
            set { srcStartAddress = value; }
        }

        /// <summary>
        /// 返回值    List<string>
        /// 功能描述 数据源的处理段结束位置
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public  List<string> SrcEndAddress
        {
            get { return srcEndAddress; }
            set { srcEndAddress = value; }
        }

        /// <summary>
        /// 返回值    List<string>
        /// 功能描述 请求的ECU内部地址和数据源的地址差
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public  List<string> OffSet
        {
            get { return offSet; }
            set { offSet = value; }
        }
        #endregion
    }
}
