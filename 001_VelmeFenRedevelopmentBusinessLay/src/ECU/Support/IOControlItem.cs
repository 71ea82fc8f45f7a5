namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// IO控制项: one control step of a group.
    /// </summary>
    public class IOControlItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Length { get; set; }
        public string Time { get; set; }
        public string Type { get; set; }
        public string TransmitNumber { get; set; }
        public string Comment { get; set; }
    }
}
