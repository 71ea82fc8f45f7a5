using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.HInterface
{
    /// <summary>
    /// 跳线盒接口: one connector of a jumper box and its pins.
    /// </summary>
    public class HJumpBoxInterface
    {
        public HInterfaceType Type { get; set; }
        public string ChannelID { get; set; }
        public string Description { get; set; }
        public bool IsSelect { get; set; }
        public List<HJumpBoxPin> TerminalPins { get; set; }
    }
}
