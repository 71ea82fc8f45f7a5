/*
 * Holds one step of a service test: its name, the flag texts Flag, Flag4Cyl and Flag6Cyl, and five
 * lists of conditions, results, parameters, condition checks and routine-result requests.
 */
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 服务测试项: the conditions, results and parameters of one step.
    /// </summary>
    public class ServiceTest_Item
    {
        public string Name { get; set; }
        public string Flag { get; set; }
        public string Flag4Cyl { get; set; }
        public string Flag6Cyl { get; set; }
        /// <summary>
        /// None of the five lists is created here; each stays null until assigned.
        /// </summary>
        public List<ServiceTest_Condition> ServiceTestCondition { get; set; }
        public List<ServiceTest_Result> ServiceTestResult { get; set; }
        public List<ServiceTest_Parameters> ServiceTestParameters { get; set; }
        public List<ServiceTest_ConditionCheck> ServiceTestConditionCheck { get; set; }
        public List<ServiceTest_RoutResult> ServiceTestRoutResult { get; set; }
    }
}
