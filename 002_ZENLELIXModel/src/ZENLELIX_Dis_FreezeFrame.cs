/*
 * Describes how to pick one freeze-frame value out of raw data: a data type, unit, description,
 * start and end positions, factor and offset. All seven are strings, so the class only carries the
 * definition and performs no extraction or scaling. A caller must parse StartBit, EndBit, Factor
 * and Offset before using them, and an entry that cannot be parsed goes unnoticed until then.
 */
using System.Xml.Serialization;

namespace ZENLELIX.Model
{
    /// <summary>
    /// FreezeFrame.ini对应的实体类
    /// </summary>
    public class ZENLELIX_Dis_FreezeFrame
    {
        /// <summary>
        /// 数据类型
        /// </summary>
        private string dataType;
        /// <summary>
        /// 数据单位
        /// </summary>
        private string unit;
        /// <summary>
        /// 数据字节描述
        /// </summary>
        private string description;
        /// <summary>
        /// 数据字节开始
        /// </summary>
        private string startBit;
        /// <summary>
        /// 数据字节结束
        /// </summary>
        private string endBit;
        /// <summary>
        /// 数据系数
        /// </summary>
        private string factor;
        /// <summary>
        /// 数据偏移
        /// </summary>
        private string offset;
      

        /// <summary>
        /// 数据类型
        /// </summary>
        public string DataType
        {
            get
            {
                return dataType;
            }

            set
            {
                dataType = value;
            }
        }
        /// <summary>
        /// 数据单位
        /// </summary>
        public string Unit
        {
            get
            {
                return unit;
            }

            set
            {
                unit = value;
            }
        }
        /// <summary>
        /// 数据字节描述
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }
        /// <summary>
        /// 数据字节开始
        /// </summary>
        public string StartBit
        {
            get
            {
                // A StartBit of "3" is stored as the text "3"; leading spaces or hex notation are
                // kept unchanged.
                return startBit;
            }

            set
            {
                startBit = value;
            }
        }
        /// <summary>
        /// 数据字节结束
        /// </summary>
        public string EndBit
        {
            get
            {
                // Nothing here compares EndBit with StartBit, so a reversed pair is stored as
                // given.
                return endBit;
            }

            set
            {
                endBit = value;
            }
        }
        /// <summary>
        /// 数据系数
        /// </summary>
        public string Factor
        {
            get
            {
                // Factor is a string, so "0.1" needs culture-aware parsing: under a culture whose
                // decimal separator is a comma, double.Parse would not read it as 0.1.
                return factor;
            }

            set
            {
                factor = value;
            }
        }
        /// <summary>
        /// 数据偏移
        /// </summary>
        public string Offset
        {
            get
            {
                // Stored as text like Factor, so a missing offset reads null, not 0.
                return offset;
            }

            set
            {
                offset = value;
            }
        }
    }
}
