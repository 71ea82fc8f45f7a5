/*
 * One connector pin as plain data: bus rate and pin number as ints, class, channel, description
 * and filter as text, and an IsSelect flag.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.HInterface
{
    /// <summary>
    /// 接口针脚: one pin of a connector.
    /// </summary>
    public class HInterfacePin
    {
        public int Busrate { get; set; }
        public int PinNumber { get; set; }
        public string PinClass { get; set; }
        public string Channel { get; set; }
        public string PinDescription { get; set; }
        public string PassFilter { get; set; }
        public bool IsSelect { get; set; }
    }
}
