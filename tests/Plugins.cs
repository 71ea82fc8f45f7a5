/*
 * Small plug-ins compiled into the test assembly, which FactoryTests loads from this DLL or from
 * copies of it. The factories find them by full type name, so namespace and class must keep the
 * same name for each. Their members answer 0 or give empty or null output; the tests only check
 * the created type and its interface and never call them.
 */
using System.Collections.Generic;
using System.Data;
using VelmeFen.Redevelopment.BusinessLayer.Compose;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.Trigger;
using VelmeFen.Redevelopment.BusinessLayer.Seed2Key;
using VelmeFen.Redevelopment.BusinessLayer.Trigger;
using VelmeFen.Redevelopment.BusinessLayer.UserDefinedDiagnosis;

// The tests' own plug-ins, for the factories whose caller hands in the DLL's path: each lives in a namespace of its own name.
namespace XorSeedKey
{
    public class XorSeedKey : ISeed2Key
    {
        public int seed2Key(string version, List<byte> seed, out List<byte> key)
        {
            key = null;
            return 0;
        }

        public int seed2KeyXcp(string version, byte ulockarea, List<byte> seed, out List<byte> key)
        {
            key = null;
            return 0;
        }
    }
}

namespace VersionTrigger
{
    public class VersionTrigger : ITrigger
    {
        /// <summary>
        /// Returning null is enough because the factory test never runs the trigger.
        /// </summary>
        public Trigger_Result Trigger(string triggerConfigPath, ref List<string> versionR, ref List<object> triggerOut)
        {
            return null;
        }
    }
}

namespace UserDiagnosis
{
    /// <summary>
    /// Inherits every 14229 operation from the stub class and adds only the IUseDefinedDiagnosis
    /// members, so the test assembly needs StandardECU_14229.dll to load this type.
    /// </summary>
    public class UserDiagnosis : StandardECU_14229.StandardECU_14229, IUseDefinedDiagnosis
    {
        public int OpeSetConfig() { return 0; }
        public int OpeReadSystemInfo(ref DataTable Info) { return 0; }
        public int OpeReadDTC(ref DataTable DTCDT, ref string version) { return 0; }
        public int OpeReadFreezeFrame(List<byte> DTCCode, ref DataTable FreezeFrameDT) { return 0; }
        public int OpeClearDTC() { return 0; }
        public int OpeDataFlowInitialNames(out List<string> names, ref string versionSelect) { names = new List<string>(); return 0; }
        public int OpeDataFlowInitial(List<int> SelectedNum, ref string versionSelect) { return 0; }
        public int OpeReadDataFlow(ref DataTable FlowDT) { return 0; }
        public int OpeIOStatus(string Endian4IO, IOTestVersion ioVersion, IOTESTGroup group, IOControlItem item, out string value) { value = ""; return 0; }
        public int OpeIOControl(IOTestVersion ioVersion, IOTESTGroup group, IOControlItem item) { return 0; }
    }
}

namespace ComposeTools
{
    /// <summary>
    /// One class takes all three compose interfaces so a single DLL copy answers each of the three
    /// DataComposeFactory creators.
    /// </summary>
    public class ComposeTools : ICompose, ICompose_Mot, ICompose_DataUp
    {
        public int excute(string hexFile, string a2lFile, string dcmPath, string hexFileCompose, string version) { return 0; }
        public int ComposeMot(string s19FilePath, string motFilePath, string composedMotPath) { return 0; }
        public int ComposeDataUpload(List<string> startAdd, List<List<byte>> uploadData, string filePath, string convertFilePath) { return 0; }
    }
}
