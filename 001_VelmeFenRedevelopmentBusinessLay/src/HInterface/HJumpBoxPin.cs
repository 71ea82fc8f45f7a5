/*
 * Holds the settings of one jumper-box pin as plain properties: its number, class, channel, text,
 * jumper number, whether it is selected and a Resistance120 flag.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.HInterface
{
    /// <summary>
    /// 跳线盒针脚: one pin of a jumper box.
    /// </summary>
    public class HJumpBoxPin
    {
        public int PinNumber { get; set; }
        public string PinClass { get; set; }
        public string Channel { get; set; }
        public string PinDescription { get; set; }
        public string JumperNumber { get; set; }
        public bool IsSelect { get; set; }
        public bool Resistance120 { get; set; }
    }
}
