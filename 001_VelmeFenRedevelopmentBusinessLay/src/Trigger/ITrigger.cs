/*
 * Evaluates trigger conditions from a config file path, filling version and output lists by ref
 * and returning a Trigger_Result.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Trigger
{
    using BusinessLayer.ECU.Support.Trigger;
    using System.Collections.Generic;

    public interface ITrigger
    {
        /// <summary>
        /// 返回可接受的触发条件，并给出一个正误结果，并给出出错原因（如果出错了的话）
        /// </summary>
        Trigger_Result Trigger(string triggerConfigPath, ref List<string> versionR, ref List<object> triggerOut);
    } /*ITrigger*/
}
