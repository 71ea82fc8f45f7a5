/*
 * Contract for J1939 data-flow parsing: one call supplies the initial set of CAN messages through
 * an out parameter, and another decodes a queue of received CAN messages into a general J1939
 * parameter record passed by ref. Both report an int status.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Parse.DataFlow
{
    using VelmeFen.Redevelopment.Adapter;
    using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow_J1939;
    using System.Collections.Generic;

    public interface IDataFlow_J1939
    {
        #region "Method"
        /// <summary>
        /// 解析数据流初始化选项
        /// </summary>
        /// <param name="dataFlows">返回合适的数据流参数集合</param>
        /// <returns>是否解析成功</returns>
        int ParseInitializeDataFlowList(out DataFlow_CANMessages_J1939 dataFlows);

        /// <summary>
        /// 解析数据流项目信息
        /// </summary>
        int ParseDataFlow_General(Queue<CANMessage> fifo, ref DataFlow_Parameter_General_J1939 dataFlow_J1939);

        #endregion
    } /*IDataFlow_J1939*/
}
