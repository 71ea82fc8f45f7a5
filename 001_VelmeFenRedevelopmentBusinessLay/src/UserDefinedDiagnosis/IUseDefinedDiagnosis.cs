/*
 * Contract for user-defined diagnosis on top of IECU_General: OpeSetConfig initialises the object,
 * and the other methods read system info, DTCs with their version, and freeze frames into
 * DataTables, clear DTCs, and read or drive IO test items. Data flow is split into listing
 * available names, selecting entries by index, and reading values into a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

namespace VelmeFen.Redevelopment.BusinessLayer.UserDefinedDiagnosis
{
    public interface IUseDefinedDiagnosis: IECU_General
    {
        int OpeSetConfig(); //对诊断类进行初始化操作

        int OpeReadSystemInfo(ref DataTable Info);
        int OpeReadDTC(ref DataTable DTCDT, ref string version);
        int OpeReadFreezeFrame(List<byte> DTCCode, ref DataTable FreezeFrameDT);
        int OpeClearDTC();

        int OpeDataFlowInitialNames(out List<string> names, ref string versionSelect);
        int OpeDataFlowInitial(List<int> SelectedNum, ref string versionSelect);
        int OpeReadDataFlow(ref DataTable FlowDT);

        /// <summary>
        /// Besides the IO version, group and item, the status read takes a byte-order string and
        /// hands back the value as text.
        /// </summary>
        int OpeIOStatus(
            string Endian4IO, IOTestVersion ioVersion, IOTESTGroup group, IOControlItem item, out string value);

        int OpeIOControl(IOTestVersion ioVersion, IOTESTGroup group, IOControlItem item);
    } /*IUseDefinedDiagnosis*/
} /*namespace*/
