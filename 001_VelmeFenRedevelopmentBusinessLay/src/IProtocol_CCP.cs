/*
 * CAN Calibration Protocol master command contract extending IProtocol_General, grouped into
 * connect, basic and DAQ commands. Commands whose reply carries data return it through a ref byte
 * list, and the rest return only the int.
 */
using System;
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.Protocol;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    public interface IProtocol_CCP : IProtocol_General
    {
        #region Connect
        int CCP_Connect(UInt16 stationAddr);
        #endregion

        #region Disconnect
        int CCPDisconnect(byte disconnectType, UInt16 stationAddr); 
        #endregion

        #region Basic Functions
        int CCPGetCCPVersion(byte mainProtocolVersionImplemented, byte ReleaseWithVersionImplemented);
        int CCPExchangeID(List<byte> ECU_exID, ref List<byte> recieveMsg);
        /// <summary>
        /// Per CCP, the seed returned here for the resources in resourceMask is what the key passed
        /// to CCPUnlock is computed from.
        /// </summary>
        int CCPGetSeed(byte resourceMask, ref List<byte> recieveMsg);
        int CCPUnlock(List<byte> key, ref List<byte> recieveMsg);
        int CCPGetActiveCalPage(ref List<byte> recieveMsg);
        int CCPSelectCalPage();
        /// <summary>
        /// Per CCP, Download, Upload, Program, Move, BuildChkSum and ClearMemory all act at the
        /// memory transfer address set here, so this call comes first.
        /// </summary>
        int CCPSetMTA(byte MTAnumber, byte addrEx, uint address);
        int CCPDownload(byte sizeOfDataBlock, List<byte> data, ref List<byte> recieveMsg);
        /// <summary>
        /// The 6 variants take no size byte because DNLOAD_6 and PROGRAM_6 always carry six data
        /// bytes.
        /// </summary>
        int CCPDownload6(List<byte> data, ref List<byte> recieveMsg);
        int CCPUpload(byte sizeOfDataToUpload, ref List<byte> recieveMsg);
        /// <summary>
        /// Carries its own address and extension, so it needs no prior CCPSetMTA.
        /// </summary>
        int CCPShortUpload(byte sizeOfDataToUpload, byte addrEx, uint address, ref List<byte> recieveMsg);
        int CCPProgram(byte sizeOfDataToDownload, List<byte> data, ref List<byte> recieveMsg);
        int CCPProgram6(List<byte> data, ref List<byte> recieveMsg);
        int CCPMove(UInt32 sizeOfDataToMove);
        int CCPTest(UInt16 stationAddr);
        int CCPStartStopAll(byte objStartStop);
        int CCPBuildChkSum(UInt32 blockSize, ref List<byte> recieveMsg);
        int CCPClearMemory(UInt32 MemorySize);
        int CCPSetS_Status(byte objS_Status, ref List<byte> recieveMsg);
        int CCPGetSStatus(ref List<byte> recieveMsg);
        int CCPDiag_Service(UInt16 diagnosticServiceNumber, List<byte> parameters, ref List<byte> recieveMsge);
        int CCPAction_Service(UInt16 actionServiceNumber, List<byte> parameters, ref List<byte> recieveMsge);
        #endregion

        #region DAQ List Functions
        /// <summary>
        /// Per CCP, DAQ setup runs CCPGetDAQSize, then CCPSetDAQPtr and CCPWriteDAQ for each
        /// element, then CCPStartStop.
        /// </summary>
        int CCPGetDAQSize(byte DAQ_listNo, UInt32 DTO_CANID, ref List<byte> recieveMsg);
        int CCPSetDAQPtr(byte DAQ_listNo, byte ODT_No, byte Elecment_No);
        int CCPWriteDAQ(byte SizeOfDAQElement, byte addrEx, uint address);
        int CCPStartStop(byte StartStopMode, byte No_DAQList, byte No_LastODT, byte No_EventChannel, UInt16 prescalar);
        #endregion
    }
}
