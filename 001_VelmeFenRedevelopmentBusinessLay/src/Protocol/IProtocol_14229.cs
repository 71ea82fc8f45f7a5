namespace VelmeFen.Redevelopment.BusinessLayer.Protocol
{
    using System;
    using System.Collections.Generic;
    using VelmeFen.Redevelopment.BusinessLayer.Parse.Infor;

    /// <summary>
    /// This interface inherits ProSetConfig from IProtocol_General, so configuration happens
    /// through the same entry as other protocols.
    /// </summary>
    public interface IProtocol_27145 : IProtocol_General
    {
        /// <summary>
        /// 读取指定DID符合当前诊断系统版本内ECU的数据（在CAN总线环境中除非另有规定，ECU使用这个服务在CAN ID = 7DF ，默认的多播报文中的功能地址）
        /// </summary>
        /// <param name="DIDS">DID集合</param>
        /// <param name="DataRecord">按照 DID1HighByte, DID1LowByte, Data1Byte1, …,Data1ByteN, DID2HighByte, DID2LowByte, Data2Byte1,…, Data2ByteN …FormatParametersList参数顺序返回data</param>
        /// <returns>是否发送/接收成功</returns>
        int ISO27145ReadDataByID(List<byte> DIDS, ref List<byte> DataRecord);

        /// <summary>
        /// 读取指定DTC相关的基于ISO15031-6定义的标准快照记录。
        /// </summary>
        /// <param name="DTCNum">DTC编码 1-2 Bytes</param>
        /// <param name="DTCSnapshotRecord">按照DTCSnapshotRecordNumberOfIdentifiers,PID1,PID1 Data0xA0,…, PID1Data0xA(N -1), PID2,PID2 Data0xA0,…PIDnData0xA(N-1), …顺序返回</param>
        int ISO27145ReportDTCSnapShotRecordByDTCNum(List<byte> DTCNum, ref List<byte> DTCSnapshotRecord);

        /// <summary>
        /// 读取某个DTC中扩展数据记录的数据。
        /// </summary>
        /// <param name="DTCNum">DTC编码 1-3 Bytes</param>
        /// <param name="DTCExtendRecordNum">DTC扩展格式记录数 1 Byte</param>
        /// <param name="DTCExtendRecord">按照DTCExtDataRecordNumbers,DTCExtennedData1 …,DTCExtendData(N -1)返回</param>
        int ISO27145ReportDTCExtendDataRecordByDTCNumber(List<byte> DTCNum, byte DTCExtendRecordNum, ref List<byte> DTCExtendRecord);

        /// <summary>
        /// 读取所有存储的OBD DTC
        /// </summary>
        /// <param name="DTCRecord">按照DTCRecordNum, DTC1HighByte,DTC1MiddleByte,DTC1StatusOfDTC, DTC2HighByte, DTC2MiddleByte, DTC2StatusOfDTC, DTC3HighByte,DTC3MiddleByte, DTC3StatusOfDTC, … 顺序返回</param>
        int ISO27145ReportWWHOBDDTCByMaskRecord(ref List<byte> DTCRecord);

        /// <summary>
        /// 用于清除DTC和关联数据，用于标准OBD DTCs，包括MIL、ECU数据记录、故障等。
        /// </summary>
        int ISO27145ClearDTC();

        /// <summary>
        /// 在功能请求环境下，重启ECU，并正常响应
        /// </summary>
        /// <param name="routinetControlType">执行程序控制类型</param>
        /// <param name="routineID">程序执行ID</param>
        /// <param name="recdata">程序控制下返回的报文</param>
        int ISO27145RoutineControl(byte routinetControlType, List<byte> routineID, ref List<byte> recdata);
    } /*IProtocol_27145*/

    /// <summary>
    /// No explicit values are set, so the Standard members are 0 to 6 and the UserDefined members
    /// are 7 to 13; reordering changes the stored numbers.
    /// </summary>
    public enum ProtocolType
    {
        #region "Standard"
        /// <summary>
        /// ISO14230，基于K Line的D-CAN
        /// </summary>
        Standard_ISO14230,
        /// <summary>
        /// ISO14229，通用国际协议
        /// </summary>
        Standard_ISO14229,
        /// <summary>
        /// ISO15765，基于CAN总线的D-CAN
        /// </summary>
        Standard_ISO15765,
        /// <summary>
        /// ISO15031，OBD协议
        /// </summary>
        Standard_ISO15031,
        /// <summary>
        /// J1939，基于CAN总线的协议
        /// </summary>
        Standard_J1939,
        /// <summary>
        /// XCP协议
        /// </summary>
        Standard_XCP,
        /// <summary>
        /// CCP
        /// </summary>
        Standard_CCP,
        #endregion

        #region "UserDefined"
        /// <summary>
        /// ISO14230，基于K Line的D-CAN, 自定义非标诊断
        /// </summary>
        UserDefined_ISO14230,
        /// <summary>
        /// ISO14229，通用国际协议, 自定义非标诊断
        /// </summary>
        UserDefined_ISO14229,
        /// <summary>
        /// ISO15765，基于CAN总线的D-CAN, 自定义非标诊断
        /// </summary>
        UserDefined_ISO15765,
        /// <summary>
        /// ISO15031，OBD协议, 自定义非标诊断
        /// </summary>
        UserDefined_ISO15031,
        /// <summary>
        /// J1939，基于CAN总线的协议, 自定义非标诊断
        /// </summary>
        UserDefined_J1939,
        /// <summary>
        /// XCP协议, 自定义非标诊断
        /// </summary>
        UserDefined_XCP,
        /// <summary>
        /// CCP, 自定义非标诊断
        /// </summary>
        UserDefined_CCP,
        #endregion
    }
}
