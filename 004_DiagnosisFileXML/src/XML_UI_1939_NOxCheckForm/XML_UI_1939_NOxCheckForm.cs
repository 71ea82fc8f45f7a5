namespace DiagnosisFile_XML.XML_UI_1939_NOxCheckForm
{
    /// <summary>
    /// NOx XML构造属性
    /// </summary>
    public struct NOxSenser
    {
        /// <summary>
        /// 传感器名称 
        /// </summary>
        public string name;

        /// <summary>
        /// 料号 
        /// </summary>
        public string partno;

        /// <summary>
        /// 生产厂家 
        /// </summary>
        public string supplier;

        /// <summary>
        /// 图片路径 
        /// </summary>
        public string picturepath;
    }
    /// <summary>
    /// Every field is a string, including bit positions, factor and offset, so numeric parsing and
    /// its failures belong to the caller. A decoded value is presumably raw times factor plus
    /// offset, for example raw 100, factor 0.5, offset -10 gives 40.
    /// </summary>
    public struct Project
    {
        /// <summary>
        /// 显示大类项目名称
        /// </summary>
        public string name;

        /// <summary>
        /// 变量类型
        /// </summary>
        public string valuetype;

        /// <summary>
        /// 起始位置
        /// </summary>
        public string startbit;

        /// <summary>
        /// 结束位置
        /// </summary>
        public string endbit;

        /// <summary>
        /// 换算参数
        /// </summary>
        public string factor;

        /// <summary>
        /// 偏移量
        /// </summary>
        public string offset;

        /// <summary>
        /// 转换值为字典转换法使用
        /// </summary>
        public string table;

        /// <summary>
        /// 单位
        /// </summary>
        public string unit;

        /// <summary>
        /// 判断表 
        /// </summary>
        public string JudgmentMin;

        /// <summary>
        /// 判断表 
        /// </summary>
        public string JudgmentMax;

        /// <summary>
        /// 判断表 
        /// </summary>
        public string JudgmentEqual;
    }
}
