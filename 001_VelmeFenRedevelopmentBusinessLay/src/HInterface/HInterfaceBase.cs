/*
 * Describes one adapter of the catalogue as plain data: names, version, maker texts, VID and PID,
 * electrical settings, connection type and standard, plus lists of its connectors, driver DLLs and
 * jumper-box connectors.
 */
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.HInterface
{
    /// <summary>
    /// 诊断接头: one adapter of the adapter catalogue.
    /// </summary>
    public class HInterfaceBase
    {
        public string TerminalName { get; set; }
        public string HardwareVersion { get; set; }
        public string TerminalDescription { get; set; }
        public string Icon { get; set; }
        public string Company { get; set; }
        /// <summary>
        /// TeminalClass keeps this spelling; Program passes it, the first DllDrivers path and
        /// Standard to AdapterFactory.CreateDiagtalentAdapterBus, so an entry used there needs at
        /// least one driver.
        /// </summary>
        public string TeminalClass { get; set; }
        public string VID { get; set; }
        public string PID { get; set; }
        public string TypeClass { get; set; }
        public string Powervoltage { get; set; }
        public string Sampoint { get; set; }
        public string Mode { get; set; }
        public HinterfaceConnectionType ConnectionType { get; set; }
        public HInterfaceStandard Standard { get; set; }
        public List<HHardwareInterface> HHardwareInterfaces { get; set; }
        public List<HInterfaceDLLDriver> DllDrivers { get; set; }
        public List<HJumpBoxInterface> HJumperBoxInterfaces { get; set; }
    }
}
