/*
 * Declares the ISO 27145 (WWH-OBD) operations of an ECU object on top of the shared IECU_General
 * members; each returns an int status, and the reads hand their data back in DataTable parameters.
 */
using System.Data;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    public interface IECU_27145 : IECU_General
    {
        int OpeSetConfig_27145();
        /// <summary>
        /// 读取WWH-OBD故障码（DTC）
        /// </summary>
        /// <param name="DTCtable">保存了读到的故障力DTC信息</param>
        int OpeReadWWH_OBDDTCS_27145(ref DataTable DTCtable);

        /// <summary>
        /// 读取冻结帧数据
        /// </summary>
        int OpeReadFreezeFrame_27145(ref DataTable table);

        /// <summary>
        /// 清除DTC
        /// </summary>
        int OpeClearDTC_27145();

        int OpeRoutineControl_27145();

        /// <summary>
        /// These reads use out, not ref, so the caller's variable needs no prior value and the
        /// implementation must assign a table.
        /// </summary>
        int OpeReadDataByMID_27145(out DataTable MIDData);

        int OpeReadDataByPID_27145(out DataTable PIDDatas);

        int OpeReadDataByTID_27145(out DataTable TIDDatas);

        int OpeReadInfor_27145(out DataTable InfoTypeDatas);
    }
}
