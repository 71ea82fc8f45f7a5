// Stand-in for StandardECU_14229.dll, the ISO 14229 (UDS) ECU plug-in that the installation supplies and ECUFactory loads
// by its fixed name. No ECU is behind it: it holds the paths and adapter it is given, and every operation answers 0
// with empty results.
using System;
using System.Collections.Generic;
using System.Data;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow;

namespace StandardECU_14229
{
    public class StandardECU_14229 : IECU_14229
    {
        public string Name { get; set; }
        public string Descripiton { get; set; }
        public string Icon { get; set; }
        public string Seed2KeydllPath { get; set; }
        public string ServicePath { get; set; }
        public string FunctionPath { get; set; }
        public string DataLinkPath { get; set; }
        public string AdapterPath { get; set; }
        public string ConfigPath { get; set; }
        public string AnalysePath { get; set; }
        public string ProtocolType { get; set; }
        public IAdapter_DiagTalent Adapter { get; set; }

        public int OpeConnect2ECU() { return 0; }
        public int OpeReadVersion(string endian, List<byte> flag, string readby, string convertMethod, out string version) { version = ""; return 0; }
        public int OpeReadVersion(out List<string> version, out List<string> allEcuVersConfiged) { version = new List<string>(); allEcuVersConfiged = new List<string>(); return 0; }
        public int OpeStopDiagSession() { return 0; }

        public int OpeSetConfig_14229() { return 0; }
        public int OpeReadSystemInfo_14229(ref DataTable Info) { return 0; }
        public int OpeReadDTC_14229(ref DataTable DTCDT, ref string version) { return 0; }
        public int OpeReadDTC_14229_api(ref DataTable DTCDT, ref string version) { return 0; }
        public int OpeReadDTC_14229_MultiColumn(ref DataTable DTCDT, ref string version) { return 0; }
        public int OpeReadFreezeFrame_14229(List<byte> DTCCode, ref DataTable FreezeFrameDT) { return 0; }
        public int OpeReadFreezeFrame_14229(ref DataTable FreezeFrameDT) { return 0; }
        public int OpeClearDTC_14229() { return 0; }
        public int OpeReadDTC_14229_EngineTest(ref DataTable DTCDT, ref string version) { return 0; }
        public int OpeDataFlowInitial_14229(List<int> SelectedNum, ref string versionSelect) { return 0; }
        public int OpeDataFlowInitialNames_14229(out List<string> names, ref string versions) { names = new List<string>(); return 0; }
        public int OpeDataFlowInitialNames_14229(out List<string[]> names, out List<List<string[]>> groups, out List<string> groupnames, ref string versions) { names = new List<string[]>(); groups = new List<List<string[]>>(); groupnames = new List<string>(); return 0; }
        public int OpeSecurityAccessPermission() { return 0; }
        public int OpeReadDataFlow_14229(ref DataTable FlowDT) { return 0; }
        public int OpeReadDataByAddressForEX(ref List<string[]> EXlist) { return 0; }
        public int OpeIOControl(IOTestVersion version, IOTESTGroup group, IOControlItem item) { return 0; }
        public int OpeIOControlReturnValue(IOTestVersion version, IOTESTGroup group, IOControlItem item, out List<string> returnvalue) { returnvalue = new List<string>(); return 0; }
        public int OpeIOStatus(string Endian4IO, IOTestVersion version, IOTESTGroup group, IOControlItem item, out string value) { value = ""; return 0; }
        public int OpeReadStatistic_14229(ref List<DataTable> Info) { return 0; }
        public int OpeReadDataFlow4IO(string indian, List<DataFlow_Parameter> Paras, ref DataTable Info) { return 0; }
        public int GetDataFlowPara_14229(ref List<DataFlow_Parameter> Parameters, ref Dictionary<string, string> SocketMessageDictionary, ref Dictionary<string, string> AlarmDictionary) { return 0; }
    }
}
