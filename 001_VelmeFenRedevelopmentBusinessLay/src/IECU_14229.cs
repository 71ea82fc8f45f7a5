using System;
using System.Collections.Generic;
using System.Data;
using VelmeFen.Redevelopment.BusinessLayer.ECU;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow;
using VelmeFen.Redevelopment.Adapter;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// 某控制器遵循ISO14229的业务函数，基于IECU的公共操作之上
    /// Factory类可以创建他的实例
    /// </summary>
    public interface IECU_14229 : IECU_General
    {
        /// <summary>
        /// 设置14229控制器参数
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeSetConfig_14229();

        /// <summary>
        /// 读取控制器基础信息，MultyDTC版本，用于生成电控系统属性
        /// </summary>
        /// <param name="Info">保存了SparePart NO,HW NO, SW NO等信息的DataTable，一个单元为一个Key Value，第1、3、5列为Key，第2、4、6列为Value</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadSystemInfo_14229(ref DataTable Info);

        /// <summary>
        /// 读取DTC
        /// </summary>
        /// <param name="DTCDT">保存了读到的DTC信息，第一行表头：1-Num Index 序号 2-SAE Code SAE代码 3-P Code 用户代码 4-Fault Information 故障原因 5-Status 状态 6-Feature 特征字</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadDTC_14229(ref DataTable DTCDT, ref string version);

        /// <summary>
        /// Reads DTCs into the same table shape as OpeReadDTC_14229; version is passed by ref and
        /// may be read or updated.
        /// </summary>
        int OpeReadDTC_14229_api(ref DataTable DTCDT, ref string version);

        /// <summary>
        /// Reads DTCs into a table laid out over several columns; returns 0 on success, -1 on bad
        /// parameters, other values on failure.
        /// </summary>
        int OpeReadDTC_14229_MultiColumn(ref DataTable DTCDT, ref string version);

        /// <summary>
        /// 读取指定DTC整体的冻结帧数据，包括参考标号，过程描述，单位，原始数值，参数物理值。
        /// </summary>
        /// <param name="DTCCode">需要读取冻结帧的DTC代码</param>
        /// <param name="FreezeFrameDT">返回的冻结帧表格</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadFreezeFrame_14229(List<byte> DTCCode, ref DataTable FreezeFrameDT);
        /// <summary>
        /// Overload without a DTC code, so the caller does not choose which DTC's freeze frame is
        /// read.
        /// </summary>
        int OpeReadFreezeFrame_14229(ref DataTable FreezeFrameDT);

        /// <summary>
        /// 清除DTC
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeClearDTC_14229();

            /// <summary>
            /// 发动机试验时读取DTC，获取DTC参考号、故障名、特征字以及详细信息
            /// </summary>
            /// <param name="DTCDT">读取到的DM1故障码</param>
        int OpeReadDTC_14229_EngineTest(ref DataTable DTCDT, ref string version);

        /// <summary>
        /// SelectedNum lists the indices of the chosen data-flow items; call before
        /// OpeReadDataFlow_14229 so the read knows which items to fetch.
        /// </summary>
        int OpeDataFlowInitial_14229(List<int> SelectedNum, ref string versionSelect);

        /// <summary>
        /// Returns the selectable data-flow names for the version; their positions are what
        /// SelectedNum refers to.
        /// </summary>
        int OpeDataFlowInitialNames_14229(out List<string> names, ref string versions);
        /// <summary>
        /// Grouped form: names holds items as string arrays, groups holds the items per group, and
        /// groupnames gives each group's title in the same order.
        /// </summary>
        int OpeDataFlowInitialNames_14229(out List<string[]> names, out List<List<string[]>> groups, out List<string> groupnames, ref string versions);
        /// <summary>
        /// Switches the security access level before operations that need unlocking.
        /// </summary>
        int OpeSecurityAccessPermission();
        /// <summary>
        /// Fills FlowDT with current values for the items chosen in OpeDataFlowInitial_14229.
        /// </summary>
        int OpeReadDataFlow_14229(ref DataTable FlowDT);

        /// <summary>
        /// Reads data by memory address and returns each entry as a string array.
        /// </summary>
        int OpeReadDataByAddressForEX(ref List<string[]> EXlist);

        /// <summary>
        /// Runs one actuator test item from the given version and group.
        /// </summary>
        int OpeIOControl(IOTestVersion version, IOTESTGroup group, IOControlItem item);

        /// <summary>
        /// Same as OpeIOControl but also returns the values the unit answers with.
        /// </summary>
        int OpeIOControlReturnValue(IOTestVersion version, IOTESTGroup group, IOControlItem item, out List<string> returnvalue);

        /// <summary>
        /// Endian4IO gives the byte order used to decode the item's status into value.
        /// </summary>
        int OpeIOStatus(string Endian4IO, IOTestVersion version, IOTESTGroup group, IOControlItem item, out string value);
        /// <summary>
        /// Each DataTable in Info holds one block of statistics.
        /// </summary>
        int OpeReadStatistic_14229(ref List<DataTable> Info);
        /// <summary>
        /// indian gives the byte order used to decode the listed parameters into Info.
        /// </summary>
        int OpeReadDataFlow4IO(string indian, List<DataFlow_Parameter> Paras, ref DataTable Info);

        /// <summary>
        /// Fills the parameter list and two string maps, one for socket messages and one for
        /// alarms.
        /// </summary>
        int GetDataFlowPara_14229(ref List<DataFlow_Parameter> Parameters, ref Dictionary<string, string> SocketMessageDictionary, ref Dictionary<string, string> AlarmDictionary);
    }
}
