// Stand-in for AdapterUSBJ2534.dll, the adapter plug-in that a device maker supplies and AdapterFactory loads by its
// fixed name. No device is behind it: every call answers 0, and what is transmitted is looped back to what is received.
// It serves the J2534, RP1210, ISO 22900 and DIAGTALENT standards alike.
using System;
using System.Collections.Generic;
using System.Text;
using VelmeFen.Redevelopment.Adapter;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;

namespace AdapterUSBJ2534
{
    public class AdapterUSBJ2534 : IAdapter_J2534, IAdapter_Rp1210, IAdapter_ISO22900
    {
        readonly Queue<CANMessage> canMessages = new Queue<CANMessage>();
        readonly Queue<List<byte>> kLineFrames = new Queue<List<byte>>();
        readonly Queue<List<byte>> frames15765 = new Queue<List<byte>>();
        readonly Queue<byte[]> rp1210Messages = new Queue<byte[]>();

        /// <summary>The driver path that AdapterFactory hands on.</summary>
        public string TransmitPath { get; private set; }

        public event EventHandler ConnectAdapterEventHandler;
        public event EventHandler ConnectingAdapterEventHandler;
        public event EventHandler ConnectedAdapterEventHandler;
        public event EventHandler DisConnectAdapterEventHandler;
        public event EventHandler DisConnectingAdapterEventHandler;
        public event EventHandler DisConnectedAdapterEventHandler;

        public void VciTransmitPath(string path) { TransmitPath = path; }

        public int VciCfgByLinkLayer(bool isFastInit) { return 0; }
        public int VciConnectWithECU(string path) { return 0; }
        public int VciInitialize(string path) { return 0; }
        public int VciConnect() { return 0; }
        public int VciDisConnect() { return 0; }
        public int VciGetInfor(out List<Dictionary<string, string>> infor) { infor = new List<Dictionary<string, string>>(); return 0; }
        public int VciOpenPort() { return 0; }
        public int VciClosePort() { return 0; }
        public int VciReset() { return 0; }
        public int VciResetBaudrate(uint Baudrate) { return 0; }
        public int VciSetMaskId() { return 0; }
        public int VciGetMaskId(out List<byte[]> ReadIdList) { ReadIdList = new List<byte[]>(); return 0; }
        public int VciClearMaskId() { return 0; }
        public int VciKLineTransmit(List<byte> KTData) { kLineFrames.Enqueue(new List<byte>(KTData)); return 0; }
        public int VciKLineReceive(out List<byte> KRData) { KRData = kLineFrames.Count > 0 ? kLineFrames.Dequeue() : new List<byte>(); return 0; }
        public int VciCanTransmit(List<CANMessage> CANTData) { CANTData.ForEach(canMessages.Enqueue); return 0; }
        public int VciCanReceive(out List<CANMessage> CANmessageList) { CANmessageList = new List<CANMessage>(canMessages); canMessages.Clear(); return 0; }
        public int VciJump() { return 0; }
        public int VciAddCanTrigger(List<byte> Data) { return 0; }
        public int VciClearCanTrigger() { return 0; }
        public int VciCanTransmit_15765(List<byte> Data) { frames15765.Enqueue(new List<byte>(Data)); return 0; }
        public int VciCanReceive_15765(List<byte> R_Data) { if (frames15765.Count > 0) R_Data.AddRange(frames15765.Dequeue()); return 0; }
        public int VciModeSelection(byte mode) { return 0; }
        public int VciCanReceive_1939(out List<CANMessage> CANmessageList) { return VciCanReceive(out CANmessageList); }
        public int VciCanTransBroadPGN_1939(List<byte> pgn, byte srcAddr) { return 0; }
        public int VciCanTransRequestPGN_1939(CANMessage CANTData, int period) { return 0; }
        public int VciActiveResistance(byte cannumber, byte activeResistance) { return 0; }
        public int VciGetVoltage(byte channelnumber, ref List<int> voltages) { return 0; }

        /// <summary>
        /// Leaves pDeviceID as passed in; a J2534 driver's PassThruOpen writes the ID of the opened
        /// device there for later calls.
        /// </summary>
        public int PassThruOpen(ref object pName, ref uint pDeviceID) { return 0; }
        public int PassThruClose(uint DeviceID) { return 0; }
        /// <summary>
        /// pChannelID likewise stays unchanged, where a J2534 driver returns the new channel's ID.
        /// </summary>
        public int PassThruConnect(uint DeviceID, uint ProtocolID, uint Flags, uint BaudRate, ref uint pChannelID) { return 0; }
        public int PassThruDisconnect(uint ChannelID) { return 0; }
        /// <summary>
        /// Always reports zero messages and writes nothing at pMsg, where a J2534 driver sets
        /// pNumMsgs to the count it copied; as PassThruWriteMsgs drops its messages, nothing comes
        /// back over the J2534 calls.
        /// </summary>
        public int PassThruReadMsgs(uint ChannelID, IntPtr pMsg, ref uint pNumMsgs, uint Timeout) { pNumMsgs = 0; return 0; }
        public int PassThruWriteMsgs(uint ChannelID, PASSTHRU_MSG[] pMsg, ref uint pNumMsgs, uint Timeout) { return 0; }
        public int PassThruStartPeriodicMsg(uint ChannelID, PASSTHRU_MSG[] pMsg, ref uint pMsgID, uint TimeInterval) { return 0; }
        public int PassThruStopPeriodicMsg(uint ChannelID, uint MsgID) { return 0; }
        public int PassThruStartMsgFilter(uint ChannelID, uint FilterType, PASSTHRU_MSG[] pMaskMsg, PASSTHRU_MSG[] pPatternMsg, PASSTHRU_MSG[] pFlowControlMsg, ref uint pFilterID) { return 0; }
        public int PassThruStopMsgFilter(uint ChannelID, uint FilterID) { return 0; }
        public int PassThruSetProgrammingVoltage(uint DeviceID, uint PinNumber, uint Voltage) { return 0; }
        public int PassThruReadVersion(uint DeviceID, byte[] pFirmwareVersion, byte[] pDllVersion, byte[] pApiVersion) { return 0; }
        public int PassThruReadVersion(uint DeviceID, StringBuilder pFirmwareVersion, StringBuilder pDllVersion, StringBuilder pApiVersion) { return 0; }
        public int PassThruGetLastError(byte[] pErrorDescription) { return 0; }
        public int PassThruGetLastError(StringBuilder pErrorDescription) { return 0; }
        public int PassThruIoctl(uint ChannelID, uint IoctlID, ref object pInput, ref object pOutput) { return 0; }
        public int PassThruIoctl(uint ChannelID, uint IoctlID, ref SCONFIG_LIST pInput, ref object pOutput) { return 0; }

        public void RP1210_ClientConnect(short nDeviceId, StringBuilder fpchProtocol, int lSendBuffer, int lReceiveBuffer, short nIsAppPacketizingIncomingMsgs) { }
        public RP1210_Returns RP1210_ClientDisconnect() { return 0; }
        public RP1210_Returns RP1210_SendMessage(byte[] fpchClientMessage, short nMessageSize, short nNotifyStatusOnTx, short nBlockOnSend) { rp1210Messages.Enqueue(fpchClientMessage); return 0; }
        public byte[] RP1210_ReadMessage(short nBlockOnSend) { return rp1210Messages.Count > 0 ? rp1210Messages.Dequeue() : new byte[0]; }
        public void RP1210_SendCommand(RP1210_Commands nCommandNumber, StringBuilder fpchClientCommand, short nMessageSize) { }
        public string[] RP1210_ReadVersion() { return new string[0]; }
        public string[] RP1210_ReadDetailedVersion() { return new string[0]; }
        public RP1210_Returns RP1210_GetHardwareStatus(StringBuilder fpchClientInfo, short nInfoSize, short nBlockOnRequest) { return 0; }
        public string RP1210_GetErrorMsg(RP1210_Returns err_code) { return ""; }
    }
}
