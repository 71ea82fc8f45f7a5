/*
 * Holds one IO-test group as settable properties with no logic: its names and texts, the bit
 * range, scaling and bounds of its value, the live-data parameters shown beside it and its
 * IOControlItem steps. IOTestVersion collects such groups in its Groups list.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// IO测试组: one actuator with its control items and the live data shown beside it.
    /// </summary>
    public class IOTESTGroup
    {
        public List<DataFlow_Parameter> DataFlow_Parameters { get; set; }
        public string Type { get; set; }
        public string Readby { get; set; }
        public string SubFunc { get; set; }
        public List<byte> Flag { get; set; }
        public List<byte> Flag4Read { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Img { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Factor and Offset are doubles and the bit range is int here, while the limits and data
        /// type stay text; none of the three lists is created, so each is null until assigned.
        /// </summary>
        public double Factor { get; set; }
        public double Offset { get; set; }
        public int StartBit { get; set; }
        public int EndBit { get; set; }
        public string DATATYPE { get; set; }
        public string MAXVALUE { get; set; }
        public string MINVALUE { get; set; }
        public string VALUEENDIAN { get; set; }
        public List<IOControlItem> Items { get; set; }
    }
}
