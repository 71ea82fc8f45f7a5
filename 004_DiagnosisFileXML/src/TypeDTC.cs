namespace DiagnosisFile_XML
{
    /// <summary>
    /// 故障码类型
    /// </summary>
    public enum TypeDTC
    {
        /// <summary>
        /// U-更详细,主要用于总线通信方面[一般称为Ucode]
        /// </summary>
        PCBU,

        /// <summary>
        /// P-全球标称故障码,动力总成相关DTC
        /// </summary>
        DTC,

        /// <summary>
        /// D-厂商给定的故障码[一般称为dcode]
        /// </summary>
        DCode,

        /// <summary>
        /// SPN分类(只有HeavyDutyTruck可用如国3)
        /// </summary>
        SPN_FMI,

        /// <summary>
        /// Last member with no description; as the fifth member its implicit value is 4, so
        /// inserting members above it shifts stored numbers.
        /// </summary>
        DEF
    }
}
