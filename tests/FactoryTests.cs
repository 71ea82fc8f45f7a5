using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using VelmeFen.Redevelopment.Adapter;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;
using VelmeFen.Redevelopment.BusinessLayer.Compose;
using VelmeFen.Redevelopment.BusinessLayer.DataLink;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.Trigger;
using VelmeFen.Redevelopment.BusinessLayer.HInterface;
using VelmeFen.Redevelopment.BusinessLayer.Seed2Key;
using VelmeFen.Redevelopment.BusinessLayer.Trigger;
using VelmeFen.Redevelopment.BusinessLayer.UserDefinedDiagnosis;
using Xunit;

namespace Diagnosis.Tests
{
    public class FactoryTests
    {
        static readonly string TestsDll = Assembly.GetExecutingAssembly().Location;

        static void AssertFrom(object plugin, string typeName, string file)
        {
            Assert.Equal(typeName, plugin.GetType().FullName);
            Assert.Equal(file, Path.GetFileName(plugin.GetType().Assembly.Location));
        }

        [Fact]
        public void AdapterIsCreatedByHardwareInterfaceStandard()
        {
            using (TempFolder folder = new TempFolder())
            {
                folder.InstallStubs();
                AdapterFactory factory = new AdapterFactory();
                IAdapter_DiagTalent diagTalent = factory.CreateDiagtalentAdapterBus("AdapterUSBJ2534", "AdapterUSBJ2534.dll", HInterfaceStandard.DIAGTALENT);
                AssertFrom(diagTalent, "AdapterUSBJ2534.AdapterUSBJ2534", "AdapterUSBJ2534.dll");
                CANMessage sent = new CANMessage { CANID = new byte[] { 0x07, 0xE0 }, Data = new byte[] { 0x02, 0x10, 0x03 } };
                Assert.Equal(0, diagTalent.VciCanTransmit(new List<CANMessage> { sent }));
                List<CANMessage> received;
                Assert.Equal(0, diagTalent.VciCanReceive(out received));
                Assert.Equal(sent.Data, Assert.Single(received).Data);

                IAdapter_J2534 j2534 = Assert.IsAssignableFrom<IAdapter_J2534>(factory.CreateDiagtalentAdapterBus("Ignored", "vendor_j2534.dll", HInterfaceStandard.J2534));
                Assert.Equal("vendor_j2534.dll", j2534.GetType().GetProperty("TransmitPath").GetValue(j2534));
                Assert.IsAssignableFrom<IAdapter_Rp1210>(factory.CreateDiagtalentAdapterBus("AdapterUSBJ2534", "AdapterUSBJ2534.dll", HInterfaceStandard.RP1210));
                Assert.IsAssignableFrom<IAdapter_ISO22900>(factory.CreateDiagtalentAdapterBus("AdapterUSBJ2534", "AdapterUSBJ2534.dll", HInterfaceStandard.ISO22900));
                Assert.Null(factory.CreateDiagtalentAdapterBus("AdapterUSBJ2534", "AdapterUSBJ2534.dll", (HInterfaceStandard)99));
            }
        }

        [Fact]
        public void EcuIsCreatedByNameAndByStandard()
        {
            using (TempFolder folder = new TempFolder())
            {
                folder.InstallStubs();
                ECUFactory factory = new ECUFactory();
                IECU_General ecu = factory.CreateECU("StandardECU_14229", Path.Combine(folder.Path, "StandardECU_14229.dll"));
                AssertFrom(ecu, "StandardECU_14229.StandardECU_14229", "StandardECU_14229.dll");
                ecu.DataLinkPath = "link.xml";
                Assert.Equal("link.xml", ecu.DataLinkPath);

                IECU_14229 uds = factory.CreateStandardECU_14229();
                AssertFrom(uds, "StandardECU_14229.StandardECU_14229", "StandardECU_14229.dll");
                Assert.NotSame(ecu, uds);
                Assert.Equal(0, uds.OpeClearDTC_14229());
            }
        }

        [Fact]
        public void DataLinkIsChosenByTheAdapterModeFlags()
        {
            using (TempFolder folder = new TempFolder())
            {
                folder.InstallStubs();
                DataLinkFactory.DataLinkFactory factory = new DataLinkFactory.DataLinkFactory();
                try
                {
                    Assert.Equal("StandardISO15765DataLinkLayer.StandardISO15765DataLinkLayer", factory.CreateDataLink().GetType().FullName);
                    AdapterStatus.AdapterStatus.mode_15765_y = true;
                    Assert.Equal("StandardISO15765DataLinkY.StandardISO15765DataLinkY", factory.CreateDataLink().GetType().FullName);
                    AdapterStatus.AdapterStatus.mode_15765 = true;
                    ILink_15765_2 link = factory.CreateDataLink();
                    Assert.Equal("StandardISO15765DataLink.StandardISO15765DataLink", link.GetType().FullName);

                    Assert.Equal(0, link.Link15765_2TransmitCANMsg(new List<byte> { 0x22, 0xF1, 0x90 }));
                    List<byte> data;
                    Assert.Equal(0, link.Link15765_2ReceiveCANMsg(out data));
                    Assert.Equal(new List<byte> { 0x22, 0xF1, 0x90 }, data);
                }
                finally
                {
                    AdapterStatus.AdapterStatus.mode_15765 = false;
                    AdapterStatus.AdapterStatus.mode_15765_y = false;
                }
            }
        }

        [Fact]
        public void SeedToKeyIsCreatedByBothOverloads()
        {
            Seed2keyFactory factory = new Seed2keyFactory();
            List<byte> key;
            ISeed2Key named = factory.Create("XorSeedKey", "XorSeedKey", TestsDll);
            Assert.Equal("XorSeedKey.XorSeedKey", named.GetType().FullName);
            Assert.Equal(0, named.seed2Key("V1", new List<byte> { 0x0F, 0xF0 }, out key));
            Assert.Equal(new List<byte> { 0xF0, 0x0F }, key);
            Assert.Equal(0, factory.Create("XorSeedKey", TestsDll).seed2KeyXcp("V1", 0x01, new List<byte> { 0x10 }, out key));
            Assert.Equal(new List<byte> { 0x11 }, key);
        }

        [Fact]
        public void TriggerIsCreatedFromItsDll()
        {
            TriggerDllFactory factory = new TriggerDllFactory();
            ITrigger trigger = factory.Create("VersionTrigger", "VersionTrigger", TestsDll);
            Assert.Equal("VersionTrigger.VersionTrigger", trigger.GetType().FullName);
            List<string> versions = new List<string>();
            List<object> output = new List<object>();
            Assert.IsType<Trigger_Result>(factory.Create("VersionTrigger", TestsDll).Trigger("trigger.xml", ref versions, ref output));
            Assert.Equal("trigger.xml", Assert.Single(output));
        }

        [Fact]
        public void UserDefinedDiagnosisTakesItsTypeFromTheFileName()
        {
            using (TempFolder folder = new TempFolder())
            {
                string dll = Path.Combine(folder.Path, "UserDiagnosis.dll");
                File.Copy(TestsDll, dll);
                IUseDefinedDiagnosis diagnosis = new UserDefinedDiagnosisFactory().Create("Ignored", dll);
                Assert.Equal("UserDiagnosis.UserDiagnosis", diagnosis.GetType().FullName);
                diagnosis.Name = "Engine";
                DataTable info = null;
                Assert.Equal(0, diagnosis.OpeReadSystemInfo(ref info));
                Assert.Equal("Engine", info.TableName);
            }
        }

        [Fact]
        public void ComposeToolsAreCreatedFromTheFileName()
        {
            using (TempFolder folder = new TempFolder())
            {
                string dll = Path.Combine(folder.Path, "ComposeTools.dll");
                File.Copy(TestsDll, dll);
                Assert.Equal(1, DataComposeFactory.CreateDiagtalentAdapter(dll).excute("a.hex", "a.a2l", "a.dcm", "b.hex", "V1"));
                Assert.Equal(2, DataComposeFactory.CreateDiagtalentMotCompose(dll).ComposeMot("a.s19", "a.mot", "b.mot"));
                Assert.Equal(3, DataComposeFactory.CreateDiagtalentUpCompose(dll).ComposeDataUpload(new List<string>(), new List<List<byte>>(), "up.bin", "up.hex"));
            }
        }
    }
}
