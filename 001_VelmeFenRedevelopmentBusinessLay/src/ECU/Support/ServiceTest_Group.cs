/*
 * Holds one service test as settable properties only: its name and key, routine and type fields,
 * the Hint0 to Hint5 and condition and end texts, and two lists, its ServiceTest_TimeCali
 * calibration values and its ServiceTest_Item steps. ServiceTest_Version collects groups in
 * ServiceTestGroup.
 */
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 服务测试组: one test with its texts, its calibration values and its items.
    /// </summary>
    public class ServiceTest_Group
    {
        public string Name { get; set; }
        public string Key { get; set; }
        public string ScrType { get; set; }
        public string RoutineID { get; set; }
        public string InjComp { get; set; }
        public string InjChar { get; set; }
        public string Hint0 { get; set; }
        public string Hint1 { get; set; }
        public string Hint2 { get; set; }
        public string Hint3 { get; set; }
        public string Hint4 { get; set; }
        public string Hint5 { get; set; }
        public string NotActive { get; set; }
        public string TestEnd { get; set; }
        public string TestConditonNotMeet { get; set; }
        public string TestConditonMeet { get; set; }
        public string SpeedShow { get; set; }
        public string MeanSpeedShow { get; set; }
        public string TestConditonJudge { get; set; }
        public string StartIns1 { get; set; }
        public string StartIns2 { get; set; }
        public string Role { get; set; }
        /// <summary>
        /// Both lists start null rather than empty, so code walking a group must check each before
        /// iterating.
        /// </summary>
        public List<ServiceTest_TimeCali> ServiceTestTimeCali { get; set; }
        public List<ServiceTest_Item> ServiceTestItem { get; set; }
    }
}
