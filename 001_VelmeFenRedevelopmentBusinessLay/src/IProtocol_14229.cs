/*
 * Declares the ISO 14229 (UDS) request layer, extending IProtocol_General with one method per
 * diagnostic service. Callers pass identifiers, sub-function bytes and raw byte lists, and the
 * response bytes come back through ref or out lists beside an int status. Security access takes
 * two calls in order: first a seed from ISO14229SecurityGetSeed, then the key derived from it
 * through ISO14229SecuritySendKey.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.Protocol;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    public interface IProtocol_14229 : IProtocol_General
    {
        int ISO14229StartDiag(byte sessionType, out List<byte> ParaRecord);
        int ISO14229StartDiagNoResp(byte sessionType, out List<byte> ParaRecord);

        int ISO14229ECUReset(byte resetType);

        /// <summary>
        /// seed is ref, so the caller must pass an assigned list variable, and the seed bytes come
        /// back through it.
        /// </summary>
        int ISO14229SecurityGetSeed(byte accessMode, List<byte> securityAccessDataRecord, ref List<byte> seed);
        int ISO14229SecuritySendKey(byte accessMode, List<byte> key);

        int ISO14229CommControl(byte controlType, byte CommType);

        int ISO14229LinkTest(byte zeroSubFunction);

        int ISO14229ControlDTCSetting(byte DTCSettingType, List<byte> record);

        int ISO14229ReadDataByID(List<int> recordIDs, ref List<byte> recordValue);

        int ISO14229ReadDataByRLID(List<int> recordIDs, List<byte> controlState, ref List<byte> recordValue);
        int ISO14229ReadDataByAddr(byte format, List<byte> memoryAdress, List<byte> memorySize, ref List<byte> recordValue);

        int ISO14229ReadDataByPID(byte transMode, List<byte> PID, ref List<byte> recordValue);

        /// <summary>
        /// dynaDefID is ref here and in the two calls below, so an implementation can read the
        /// dynamically defined identifier and replace it.
        /// </summary>
        int ISO14229DynaDefByID(ref int dynaDefID, List<int> sourceDID, List<byte> positionInSourceDID, List<byte> memorySize);

        int ISO14229DynaDefIDByAddr(ref int dynaDefID, byte addrAndLenFormatID, List<byte[]> memoryAddr, List<byte[]> memorySize);

        int ISO14229ClrDynaDefDID(ref int dynaDefID);

        int ISO14229WriteDataByID(int ID, List<byte> recordValue);
        int ISO14229WriteDataByAddr(byte addrAndLenFormatID, List<byte> memoryAddress, List<byte> memorySize, List<byte> recordValue);

        /// <summary>
        /// Gives only how many DTCs match DTCStatusMask, in DTCCounts;
        /// ISO14229ReportDTCByStatusMask returns the matching DTC records as raw bytes instead.
        /// </summary>
        int ISO14229ReportNumOfDTCByStatusMask(byte DTCStatusMask, ref int DTCCounts);

        int ISO14229ReportDTCByStatusMask(byte DTCStatusMask, ref List<byte> DTCRecord);

        int ISO14229ReportDTCSnapShotRecordByDTCNum(List<byte> DTCMaskRecord, byte DTCSRNum, ref List<byte> DTCSnapshotRecord);

        int ISO14229ReportDTCSnapShotRecordByRecordNum(byte DTCSRNum, ref List<byte> DTCSnapshotRecord);

        int ISO14229ClearDTC(int groupOfDTC);

        int ISO14229IOControlByID(int dataID, List<byte> controlOptionRecord, List<byte> controlEnableMaskRecord, ref List<byte> controlStatusRecord);

        int ISO14229IOControlByRLID(int dataID, List<byte> controlOptionRecord, List<byte> controlEnableMaskRecord, ref List<byte> controlStatusRecord);

        int ISO14229IOControlByR2FID(int dataID, List<byte> controlOptionRecord, List<byte> controlEnableMaskRecord, ref List<byte> controlStatusRecord);

        int ISO14229IOStartRouByLID(byte routineControlType, int routineID, List<byte> routineEntryOption, ref List<byte> routineStatusRecord);

        /// <summary>
        /// A transfer runs in order: request the download or upload, then call
        /// ISO14229IOTransferData once per block with a rising bloSeqCounter, then
        /// ISO14229IOTransferExit. maxNumOfBlockLen carries the largest block length the ECU
        /// accepts.
        /// </summary>
        int ISO14229IORequestDownload(byte dataFormatID, byte addrFormatID, List<byte> memoryAddr, List<byte> memorySize, ref List<byte> maxNumOfBlockLen);

        int ISO14229IORequestUpload(byte dataFormatID, byte addrFormatID, List<byte> memoryAddr, List<byte> memorySize, ref List<byte> maxNumOfBlockLen);

        int ISO14229IOTransferData(byte bloSeqCounter, List<byte> RequestParams, ref List<byte> ResponseParams);

        int ISO14229IOTransferExit(List<byte> RequestParams, ref List<byte> ResponseParams);
    }
}
