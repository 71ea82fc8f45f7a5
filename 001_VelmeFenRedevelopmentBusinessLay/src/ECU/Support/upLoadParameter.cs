namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 上传块: one address range read out of the ECU.
    /// </summary>
    public class upLoadParameter
    {
        public string StartAddress { get; set; }
        public string EndAddress { get; set; }
        public string LengthPerBlock { get; set; }
        public string EOLAreas { get; set; }
        public string RequestLength { get; set; }
        public string LengthTransmit { get; set; }
        public string AddExchange { get; set; }
        public string FileSave { get; set; }
    }
}
