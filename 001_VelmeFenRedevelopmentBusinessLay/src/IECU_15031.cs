using System.Collections.Generic;
using System.Data;
using VelmeFen.Redevelopment.BusinessLayer.ECU;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// 某控制器遵循ISO15031的业务函数，基于IECU的公共操作之上
    /// Factory类可以创建他的实例
    /// </summary>
    public interface IECU_15031 : IECU_General
    {
        /// <summary>
        /// 非ISO15765-4协议条件下连接某控制器
        /// </summary>
        /// <param name="canIDs">返回的CAN ID</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeConnect_15031(out List<int> canIDs);

        /// <summary>
        /// 设置15031控制器参数
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeSetConfig_15031();

        /// <summary>
        /// 读取当前数据
        /// </summary>
        /// <param name="iso15031DataInfros">iso15031数据</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeModel1_15031(out DataTable iso15031DataInfros);

        /// <summary>
        /// 读取冻结帧数据
        /// </summary>
        /// <param name="iso15031DataInfros">iso15031数据</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeModel2_15031(out DataTable iso15031DataInfros);

        /// <summary>
        /// 读取DTC，不带描述
        /// </summary>
        /// <param name="DTCs">DTCs</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeModel3_15031(out DataTable DTCs);

        /// <summary>
        /// 清除DTC
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeModel4_15031();

        /// <summary>
        /// 读取氧传感器测试结果，非测试模式
        /// </summary>
        /// <param name="OxygenInfos">OxygenInfos</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeModel5_15031(out DataTable OxygenInfos);

        /// <summary>
        /// 读取测试结果，非测试模式
        /// </summary>
        /// <param name="MIDData">MIDData</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeModel6_15031(out DataTable MIDData);

        /// <summary>
        /// 读取临时DTC，无描述
        /// </summary>
        /// <param name="DTCs">DTCs</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeModel7_15031(out DataTable DTCs);

        /// <summary>
        /// 使用TID请求零件测试。
        /// </summary>
        /// <param name="TIDDatas">TIDDatas</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeModel8_15031(out DataTable TIDDatas);
        /// <summary>
        /// Reads vehicle information by info type into InfoTypeDatas.
        /// </summary>
        int OpeModel9_15031(out DataTable InfoTypeDatas);
        /// <summary>
        /// Reads a further DTC set into DTCs, following the numbering of OpeModel1 to OpeModel9.
        /// </summary>
        int OpeModel10_15031(out DataTable DTCs);
    }
}
