/*
 * SAE J1939 diagnostic contract extending IProtocol_General: it has one method per diagnostic
 * message DM1 to DM21, plus generic PGN request, receive, send and configuration calls. Read-type
 * DMs hand their payload back through out byte lists. DM3 and DM11, which clear codes, take no
 * arguments and return only the int.
 */
using System;
using System.Collections.Generic;
using VelmeFen.Redevelopment.Adapter;
using VelmeFen.Redevelopment.BusinessLayer.Message;
using VelmeFen.Redevelopment.BusinessLayer.Protocol;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    public interface IProtocol_J1939 : IProtocol_General
    {
        #region DM1 活动故障诊断
        int J1939_DM1(out List<byte> dmDataTable);
        #endregion

        #region DM2 存储的故障诊断
        int J1939_DM2(out List<byte> dmDataTable);
        #endregion

        #region DM3 清除先前存储的DM1数据
        int J1939_DM3();
        #endregion

        #region DM4 冻结帧数据
        int J1939_DM4(out List<byte> dmDataTable);
        #endregion

        #region DM5 诊断准备
        int J1939_DM5(out List<byte> dmDataTable);
        #endregion

        #region DM6 当前活动诊断准备
        int J1939_DM6(out List<byte> dmDataTable);
        #endregion

        #region DM7 请求激发诊断测试
        /// <summary>
        /// Per J1939-73, DM7 only triggers the test named by testId; its results are read
        /// separately with J1939_DM8.
        /// </summary>
        int J1939_DM7(List<byte> testId);
        #endregion

        #region DM8 诊断测试结果
        int J1939_DM8(out List<byte> dmDataTable);
        #endregion

        #region DM9 发动机故障诊断
        int J1939_DM9(out List<byte> dmDataTable);
        #endregion

        #region DM10 估计离散故障诊断的时间
        int J1939_DM10(out List<byte> dmDataTable);
        #endregion

        #region DM11 清除激活或先前激活的诊断代码
        /// <summary>
        ///清除激活或先前激活的诊断代码
        /// </summary>
        int J1939_DM11();
        #endregion

        #region DM12 发动机时间故障诊断
        int J1939_DM12(out List<byte> dmDataTable);

        #endregion

        #region DM13 在数据链路上停止广播
        /// <summary>
        /// Takes one byte per network plus hold and suspend signals and a 16-bit suspend duration,
        /// following the fields of the DM13 message.
        /// </summary>
        int J1939_DM13(byte currDataLink, byte j1587,
     byte j1922, byte j1939Primary,
     byte j1939_2, byte iso9141,
     byte j1850, byte other,
     byte j1939_3, byte holdSignal,
     byte suspendSignal, UInt16 suspendDuration);
        #endregion

        #region DM14 存储器访问请求
        /// <summary>
        ///存储器访问请求
        /// </summary>
        int J1939_DM14(UInt16 lengthorNum, byte pointerType, byte cmd, List<byte> pointer, byte pointerEx, List<byte> keyUserLevel);
        #endregion

        #region DM15 存储器访问响应
        int J1939_DM15(out List<byte> dmDataTable);
        #endregion

        #region
        /// <summary>
        /// Per J1939-73, DM16 carries binary data after a DM14/DM15 memory access exchange;
        /// transdata holds that payload.
        /// </summary>
        int J1939_DM16(List<byte> transdata);
        #endregion

        #region DM17 引导载入数据
        int J1939_DM17(List<byte> transdata);
        #endregion

        #region DM18 数据安全
        /// <summary>
        /// 数据安全
        /// </summary>
        /// <param name="transdir">0：Access Request；1：Access Response</param>
        /// <param name="securityEntityType">0 Seed；1密钥；2 提供模块</param>
        /// <param name="dataSecurityParameter">Access Response：保留位"0"；Access Request:请求模块信息</param>
        /// <param name="dmDataTable">模块信息</param>
        int J1939_DM18(byte transdir, byte securityEntityType, List<byte> dataSecurityParameter, out List<byte> dmDataTable);
        #endregion

        #region 
        /// <summary>
        /// Per J1939-73, DM19 reports calibration information.
        /// </summary>
        int J1939_DM19(out List<byte> dmDataTable);
        #endregion

        #region DM20 监控性能比率
        int J1939_DM20(out List<byte> dmDataTable);
        #endregion

        #region DM21 诊断监控完成状态
        int J1939_DM21(out List<byte> dmDataTable);
        #endregion

        #region J1939 Request/Receive
        /// <summary>
        /// General command: sends the RequestPGN bytes with priority Prio, PGN and PGNofdata, and
        /// returns the reply bytes in Result.
        /// </summary>
        int J1939_Command(byte Prio, uint PGN, uint PGNofdata, List<byte> RequestPGN, out List<byte> Result);
        /// <summary>
        /// J1939_RequestPGN and J1939_ReceivePGN each take a PGN and return one message's bytes,
        /// while J1939_ReceiveMsgs returns whole CANMessage objects instead.
        /// </summary>
        int J1939_RequestPGN(uint RequestPGN, out List<byte> message);
        int J1939_ReceivePGN(uint RequestPGN, out List<byte> message);
        int J1939_SendPGN(byte priority, uint SendPGN, List<byte> message);
        int J1939_ReceiveMsgs(out List<CANMessage>  canMessages);
        int J1939_ConfigPGN_Mode1939(uint RequestPGN, UInt32 period, bool isOnRequest);
        #endregion
    }
}
