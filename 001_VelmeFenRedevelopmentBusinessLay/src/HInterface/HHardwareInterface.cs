using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.HInterface
{
    /// <summary>
    /// 硬件接口: one connector of an adapter and its pins.
    /// </summary>
    public class HHardwareInterface
    {
        public HInterfaceType Type { get; set; }
        public string ChannelID { get; set; }
        public string Description { get; set; }
        public string TimeOut { get; set; }
        public bool IsSelect { get; set; }
        public List<HInterfacePin> TerminalPins { get; set; }
    }
}
