using System;
using System.Collections.Generic;
using VelmeFen.Redevelopment.Adapter;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// 硬件接口类型
    /// </summary>
    public enum HInterfaceType
    {
        OBD = 0,
        DB9 = 1,
        /// <summary>
        /// Other has no explicit value and follows DB9 = 1, so it is 2.
        /// </summary>
        Other,
    }

    /// <summary>
    /// Shared contract of every adapter, including the J2534 and RP1210 interfaces. Methods report
    /// through an int return. Follow the states given in the comments below: VciConnect before
    /// VciOpenPort, and VciClosePort before VciDisConnect. Lists passed back through out parameters
    /// are assigned by the callee. VciCanReceive_15765 instead takes a list the caller creates.
    /// VciGetVoltage takes its list by ref, so the caller must pass an assigned variable.
    /// </summary>
    public interface IAdapter_DiagTalent
    {
        /// <summary>
        /// Plain EventHandler events carry no status data. Handlers get only the sender and
        /// EventArgs, so any state must be read from the adapter itself.
        /// </summary>
        event EventHandler ConnectAdapterEventHandler;
        event EventHandler ConnectingAdapterEventHandler;
        event EventHandler ConnectedAdapterEventHandler;
        event EventHandler DisConnectAdapterEventHandler;
        event EventHandler DisConnectingAdapterEventHandler;
        event EventHandler DisConnectedAdapterEventHandler;
        /// <summary>
        /// 快速初始化  +  协议配置
        /// </summary>
        /// <param name="isFastInit"></param>
        /// <returns></returns>
        int VciCfgByLinkLayer(bool isFastInit);

        /// <summary>
        /// path：配置文件路径,用于加载适配器、中间件dll
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        int VciConnectWithECU(string path);

        /// <summary>
        /// path：配置文件路径,用于加载适配器、中间件dll
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        int VciInitialize(string path);

        /// <summary>
        /// 1.1.VciConnect
        /// Establish a communication link between PC and CAN device or other adapter device. 
        /// [Adapter Status Init -> Connected]
        /// </summary>
        int VciConnect();

        /// <summary>
        /// 1.2 VciDisConnect
        /// Sever communication link.[Adapter Status Connected -> Init]
        /// </summary>
        /// <returns></returns>
        int VciDisConnect();
        /// <summary>
        /// 2.1 VciGetInfor
        /// Get some inform about device
        /// </summary>
        int VciGetInfor(out List<Dictionary<string, string>> infor);
        /// <summary>
        /// 3.1 VciOpenPort
        /// Open network port ,then allow receiving and send massage. [Adapter Status comm connect -> comm port open]
        /// </summary>
        /// <returns></returns>
        int VciOpenPort();
        /// <summary>
        ///  3.2 VciClosePort
        ///  Close network port. [Adapter Status  comm port open  ->comm connect ]
        /// </summary>
        /// <returns></returns>
        int VciClosePort();
        /// <summary>
        /// 3.4 Reset device,reset to default
        /// </summary>
        /// <returns></returns>
        int VciReset();
        /// <summary>
        /// For now this interface can only work on USB2CAN
        /// </summary>
        /// <param name="Baudrate"></param>
        /// <returns></returns>
        int VciResetBaudrate(uint Baudrate);
        /// <summary>
        /// 3.5 VciSetMaskId
        /// Set read receive msg condition. PC only receive mask id device massage. Can support multiply ids.
        /// </summary>
        /// <returns></returns>
        int VciSetMaskId();
        /// <summary>
        /// 3.6  VciGetMaskId
        /// Get all  mask id.
        /// </summary>
        /// <returns></returns>
        int VciGetMaskId(out List<byte[]> ReadIdList);

        /// <summary>
        /// 3.7  VciClearMaskId
        /// Receive all msg,ignore any ID filter
        /// </summary>
        /// <returns></returns>
        int VciClearMaskId();

        #region 以下为UDS诊断通道协议相关接口
        /// <summary>
        /// 5.1 KLine Transmit
        /// </summary>
        /// <param name="KTData"></param>
        /// <returns></returns>
        int VciKLineTransmit(List<byte> KTData);
        /// <summary>
        /// 5.2 KLine Receive
        /// </summary>
        /// <param name="KRData"></param>
        /// <returns></returns>
        int VciKLineReceive(out List<byte> KRData);

        /// <summary>
        /// 6.1 CAN Transmit
        /// </summary>
        /// <param name="CANTData"></param>
        /// <returns></returns>
        int VciCanTransmit(List<CANMessage> CANTData);
        /// <summary>
        /// 6.2 CAN Receive / Received All 
        /// </summary>
        /// <param name="CANmessageList"> include ID ，datas and sampleTime</param>
        /// <returns></returns>
        int VciCanReceive(out List<CANMessage> CANmessageList);
        int VciJump();

        int VciAddCanTrigger(List<byte> Data);

        int VciClearCanTrigger();

        /// <summary>
        /// 6.3 CAN15765—通用case
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        int VciCanTransmit_15765(List<byte> Data);
        /// <summary>
        /// 6.4 CAN15765—通用
        /// </summary>
        /// <param name="R_Data"></param>
        /// <returns></returns>
        int VciCanReceive_15765(List<byte> R_Data);

        /// <summary>
        /// CAN modeselect
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        int VciModeSelection(byte mode);

        /// <summary>
        /// J1939接收
        /// </summary>
        /// <param name="CANmessageList"></param>
        /// <returns></returns>
        int VciCanReceive_1939(out List<CANMessage> CANmessageList);

        /// <summary>
        /// J1939Broad发送
        /// </summary>
        /// <param name="pgn"></param>
        /// <param name="srcAddr"></param>
        /// <returns></returns>
        int VciCanTransBroadPGN_1939(List<byte> pgn, byte srcAddr);
        /// <summary>
        /// J1939Request发送
        /// </summary>
        /// <param name="CANTData"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        int VciCanTransRequestPGN_1939(CANMessage CANTData, int period);
        #region DB9线适配器新增
        /// <summary>
        /// 切换当前VCI适配器问哪个CAN通道,激活电阻或者取消激活
        /// </summary>
        /// <param name="cannumber">CAN硬件通道号</param>
        /// <param name="activeResistance">取值为1,激活；取值为0,非激活</param>
        /// <returns></returns>
       int VciActiveResistance(byte cannumber, byte activeResistance);

        /// <summary>
        /// 读取VCI所有CAN线的电压
        /// </summary>
        /// <returns></returns>
        int VciGetVoltage(byte channelnumber,ref List<int> voltages);
       
        #endregion
        #endregion
    }
}
