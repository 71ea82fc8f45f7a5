/*
 * Four top-level ECU operations: calibration, reading DTCs into a ref DataTable, clearing DTCs,
 * and reading system information into a ref DataTable; each returns int.
 */
using System.Data;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU
{
    /// <summary>
    /// 用户只需要实现这里面的接口
    /// </summary>
    public interface IECUFunctionUserDefinedGeneral
    {
        #region 标定
        int OpeCalibration();
        #endregion

        #region 读DTC
        int OpeReadDTC(ref DataTable DTC);
        #endregion

        #region 清除DTC
        int OpeClearDTC();
        #endregion

        #region 读取系统信息
        int OpeReadSysInfor(ref DataTable Infor);
        #endregion
    }
}
