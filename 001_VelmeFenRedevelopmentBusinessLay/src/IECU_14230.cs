using System;
using System.Collections.Generic;
using System.Data;
using VelmeFen.Redevelopment.BusinessLayer.ECU;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// 某控制器遵循ISO14230的业务函数，基于IECU的公共操作之上
    /// Factory类可以创建他的实例
    /// </summary>
    public interface IECU_14230 : IECU_General
    {
        /// <summary>
        /// 设置14230控制器参数
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeSetConfig_14230();

        /// <summary>
        /// 读取控制器基础信息，MultyDTC版本，用于生成电控系统属性
        /// </summary>
        /// <param name="Info">保存了SparePart NO,HW NO, SW NO等信息的DataTable，一个单元为一个Key Value，第1、2，3、4列为Key，第5、6列为Value</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadSystemInfo_14230(ref DataTable Info);
        /// <summary>
        /// 安全等级切换
        /// </summary>
        int OpeSecurityAccessPermission();

        /// <summary>
        /// 读取DTC（根据控制器版本，不同的SERIES和EDC）
        /// </summary>
        /// <param name="DTCDT">保存了读到的DTC信息，第一行表头：1-Num Index 序号 2-SAE Code SAE代码 3-P Code 用户代码 4-Fault Information 故障原因 5-Status 状态 6-Feature 特征字</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadDTC_14230(ref DataTable DTCDT, ref string version);

        /// <summary>
        /// 发动机试验时读取DTC，获取DTC参考号、故障名、特征字以及详细信息
        /// </summary>
        /// <param name="DTCDT">读取到的DM1故障码</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadDTC_14230_EnginTest(ref DataTable DTCDT, ref string version);

        /// <summary>
        /// Reads DTCs into the same table shape as OpeReadDTC_14230; returns 0 on success, -1 on
        /// bad parameters, other values on failure.
        /// </summary>
        int OpeReadDTC_14230_api(ref DataTable DTCDT, ref string version);

        /// <summary>
        /// Each DataTable in Info holds one block of statistics.
        /// </summary>
        int OpeReadStatistic_14230(ref List<DataTable> Info);

        /// <summary>
        /// 读取指定DTC整体的冻结帧数据，包括参考标号，过程描述，单位，原始数值，参数物理值。
        /// </summary>
        /// <param name="DTCCode">需要读取冻结帧的DTC代码</param>
        /// <param name="FreezeFrameDT">返回的冻结帧表格</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadFreezeFrame_14230(List<byte> DTCCode, ref DataTable FreezeFrameDT);
        /// <summary>
        /// Overload without a DTC code, so the caller does not choose which DTC's freeze frame is
        /// read.
        /// </summary>
        int OpeReadFreezeFrame_14230(ref DataTable FreezeFrameDT);

        /// <summary>
        /// 清除DTC
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeClearDTC_14230();

        /// <summary>
        /// Returns the selectable data-flow names for versionSelect; their positions are what
        /// SelectedNum refers to.
        /// </summary>
        int OpeDataFlowInitialNames_14230(out List<string> names, ref string versionSelect);

        /// <summary>
        /// Grouped form: groups holds the items per group and groupnames gives each group's title
        /// in the same order.
        /// </summary>
        int OpeDataFlowInitialNames_14230(out List<string[]> names, out List<List<string[]>> groups, out List<string> groupnames, ref string versionSelect);

        /// <summary>
        /// Call before OpeReadDataFlow_14230 so the read knows which indexed items to fetch.
        /// </summary>
        int OpeDataFlowInitial_14230(List<int> SelectedNum, ref string versionSelect);

        /// <summary>
        /// Fills FlowDT with current values for the items chosen in OpeDataFlowInitial_14230.
        /// </summary>
        int OpeReadDataFlow_14230(ref DataTable FlowDT);

        /// <summary>
        /// Endian4IO gives the byte order used to decode the item's status into value.
        /// </summary>
        int OpeIOStatus(string Endian4IO, IOTestVersion ioVersion, IOTESTGroup group, IOControlItem item, out string value);

        /// <summary>
        /// Runs one actuator test item from the given version and group.
        /// </summary>
        int OpeIOControl(IOTestVersion ioVersion, IOTESTGroup group, IOControlItem item);

        /// <summary>
        /// indian gives the byte order used to decode the listed parameters into Info.
        /// </summary>
        int OpeReadDataFlow4IO(string indian, List<DataFlow_Parameter> Paras, ref DataTable Info);

        /// <summary>
        /// Fills the parameter list and two string maps, one for socket messages and one for
        /// alarms.
        /// </summary>
        int GetDataFlowPara_14230(ref List<DataFlow_Parameter> Parameters, ref System.Collections.Generic.Dictionary<string, string> SocketMessageDictionary, ref System.Collections.Generic.Dictionary<string, string> AlarmDictionary);
    }
}
