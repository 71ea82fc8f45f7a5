/*
 * KWP2000 (ISO 14230) service contract extending IProtocol_General, grouped by the standard's
 * parts. Part 3 starts and stops communication, part 4 covers sessions, timing, security access
 * and the ECU link, and part 5 holds the data, DTC, I/O control, routine and transfer services.
 * Every method returns int, and replies come back through ref parameters, so callers must pass
 * variables that are already assigned.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.Protocol;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    public interface IProtocol_14230 : IProtocol_General
    {
        #region 14230-3
        int ISO14230StartComm();
        int ISO14230StopComm();
        #endregion

        #region 14230-4
        #region 启动诊断模式
        int ISO14230StartDiag(byte sessionMode);
        int ISO14230StartDiag(byte sessionMode, byte bdr);
        #endregion

        #region 退出诊断模式
        int ISO14230StopDiag();
        #endregion

        #region 读取、设置和确定时间参数
        /// <summary>
        /// In KWP2000, timingParameterIdentifier picks the action: read limits, reset to defaults,
        /// read current values, or set values. param carries the values that are sent with it.
        /// </summary>
        int ISO14230AccessTimingParameters(byte timingParameterIdentifier, List<byte> param);
        #endregion

        #region 安全认证访问
        //ISO 14230 Security 请求种子
        int ISO14230SecurityGetSeed(byte accessMode, ref List<byte> seed);

        /// <summary>
        /// ISO 14230 Security 响应种子
        /// </summary>
        int ISO14230SecuritySeedKey(byte accessMode, List<byte> key);
        #endregion

        #region ECU连接
        int ISO14230Link();
        #endregion
        #endregion

        #region 14230-5
        #region ECU复位
        int ISO14230ECUReset(byte resetMode, ref List<byte> resetStatus);
        #endregion

        #region 读取ECU标示符
        int ISO14230ReadECUID(byte idOption, ref List<byte> record);
        #endregion

        #region 读取数据
        #region 通过本地标示符读取数据记录
        /// <summary>
        /// Takes a list of local identifier bytes, while ISO14230WriteDataByLID takes a single LID
        /// byte; the record bytes come back in recordValue.
        /// </summary>
        int ISO14230ReadDataByLID(List<byte> recordLID, ref List<byte> recordValue);
        #endregion

        #region 通过通用标示符读取数据记录
        int ISO14230ReadDataByCID(int recordCID, ref List<byte> recordValue);
        #endregion

        #region 通过地址读取数据记录
        /// <summary>
        /// The address is a uint and the length is a byte, so one request names at most 255 bytes.
        /// ISO14230WriteDataByAddr takes a signed int address instead, so passing a uint there
        /// needs an explicit cast.
        /// </summary>
        int ISO14230ReadDataByAddr(uint address, byte len, ref List<byte> recordValue);
        #endregion
        #endregion

        #region 动态定义一定范围内的本地标识符
        /// <summary>
        /// dynaDefLID is passed by ref, so an implementation can both read the requested LID and
        /// write one back; defMode, memorySize and dataRecord are separate lists describing the
        /// definition.
        /// </summary>
        int ISO14230DynaDefLID(ref byte dynaDefLID, List<byte> defMode, List<byte> memorySize, List<List<byte>> dataRecord);
        #endregion

        #region 写数据记录
        #region 按LID写数据
        int ISO14230WriteDataByLID(byte recordLID, List<byte> recordValue);
        #endregion

        #region 按CID写数据
        int ISO14230WriteDataByCID(int recordCID, List<byte> recordValue);
        #endregion

        #region 按地址写数据
        int ISO14230WriteDataByAddr(int address, byte len, List<byte> recordValue);
        #endregion
        #endregion

        #region 读取DTC信息
        #region 按组读取DTC
        int ISO14230ReadDTCByGroup(List<byte> groupOfDTC, ref List<byte> DTCRecord);
        #endregion

        #region 按状态读取DTC
        int ISO14230ReadDTCByStatus(List<byte> statusOfDTC, List<byte> groupOfDTC, ref List<byte> DTCRecord);
        #endregion

        #region 读取组DTC状态
        int ISO14230ReadStatusOfDTC(List<byte> groupOfDTC, ref List<byte> statusOfDTC);
        #endregion

        #region 从存储器的指定位置读取冻结帧数据
        int ISO14230ReadFreezeFrame(byte freezeNumber, byte accessMethod, List<byte> recordID, ref List<byte> freezeFrameData);
        #endregion
        #endregion

        #region 清除所有DTC状态信息
        int ISO14230ClearDTC(List<byte> groupOfDTC);
        #endregion

        #region 通过本地标示符实施对ECU控制
        /// <summary>
        /// This LID variant takes one identifier byte, while the SCID and CID variants take
        /// identifier byte lists; all three return the ECU's reported state in controlStatus.
        /// </summary>
        int ISO14230IOControlByLID(byte ioLID, List<byte> controlState, ref List<byte> controlStatus);
        #endregion

        #region 通过状态控制标示符实施对ECU控制
        int ISO14230IOControlBySCID(List<byte> ioCID, List<byte> controlState, ref List<byte> controlStatus);
        #endregion

        #region 通过通用标示符实施对ECU控制
        int ISO14230IOControlByCID(List<byte> ioCID, List<byte> controlState, ref List<byte> controlStatus);
        #endregion

        #region 通过本地标示符在ECU中执行安全关键型例程
        int ISO14230IOStartRouByLID(byte routineLID, List<byte> routineEntryOption, ref List<byte> routineEntryStatus);
        #endregion

        #region 通过地址在ECU中执行安全关键型例程 
        int ISO14230IOStartRouByAddr(int routineAddr, List<byte> routineEntryOption, ref List<byte> routineEntryStatus);
        #endregion

        #region 通过本地标示符停止安全关键型例程
        int ISO14230IOStopRouByLID(byte routineLID, List<byte> routineExitOption, ref List<byte> routineExitStatus);
        #endregion

        #region 通过地址停止安全关键型例程
        int ISO14230IOStopRouByAddr(int routineAddr, List<byte> routineExitOption, ref List<byte> routineExitStatus);
        #endregion

        #region 通过本地标示符请求安全关键型程序结果
        int ISO14230IORouResultsByLID(byte routineLID, ref List<byte> routineResults);
        #endregion

        #region 通过地址请求安全关键型程序结果
        /// <summary>
        /// routineAddr here is a byte, holding 0 to 255, unlike the int addresses taken by the
        /// start and stop routines by address.
        /// </summary>
        int ISO14230IORouResultsByAddr(byte routineAddr, ref List<byte> routineResults);
        #endregion

        #region 通过请求下载启动数据传输过程
        /// <summary>
        /// Opens a download of unCompMemorySize bytes at memoryAddr in format dataFormatID, with
        /// the single reply byte landing in transferResponsePara. Per KWP2000,
        /// ISO14230IOTransferData then carries the blocks and ISO14230IOTransferExit closes the
        /// transfer; uploads follow the same sequence.
        /// </summary>
        int ISO14230IORequestDownload(int memoryAddr, byte dataFormatID, int unCompMemorySize, ref byte transferResponsePara);
        #endregion

        #region 通过请求上传启动数据传输过程
        int ISO14230IORequestUpload(int memoryAddr, byte dataFormatID, int unCompMemorySize, ref byte transferResponsePara);
        #endregion

        #region 通过传输数据功能实施数据传输
        int ISO14230IOTransferData(List<byte> RequestParams, ref List<byte> ResponseParams);
        #endregion

        #region 通过请求数据传输退出功能实施对数据传输的停止
        int ISO14230IOTransferExit(List<byte> RequestParams, ref List<byte> ResponseParams);
        #endregion
        #endregion
    }
}
