/*
 * Checks that each plug-in factory creates the expected type from the expected DLL. Factories that
 * look up fixed file names in the current directory get the stub DLLs copied there by InstallStubs
 * inside a TempFolder. Factories that take a path are pointed at this test assembly, or at a copy
 * of it under another file name, whose plug-in classes come from Plugins.cs. The data-link test
 * sets static mode flags and resets them in finally so later tests see the default choice.
 */
using System.IO;
using System.Reflection;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;
using VelmeFen.Redevelopment.BusinessLayer.Compose;
using VelmeFen.Redevelopment.BusinessLayer.HInterface;
using VelmeFen.Redevelopment.BusinessLayer.Seed2Key;
using VelmeFen.Redevelopment.BusinessLayer.Trigger;
using VelmeFen.Redevelopment.BusinessLayer.UserDefinedDiagnosis;
using Xunit;

namespace Diagnosis.Tests
{
    public class FactoryTests
    {
        /// <summary>
        /// Path of this test assembly, which holds the plug-in classes that the path-taking
        /// factories load.
        /// </summary>
        static readonly string TestsDll = Assembly.GetExecutingAssembly().Location;

        /// <summary>
        /// Comparing the file as well as the full type name fails a type of the right name that was
        /// loaded from some other assembly.
        /// </summary>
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
                // With DIAGTALENT the type is loaded by name from the given file, here the stub
                // copied into the current directory.
                IAdapter_DiagTalent diagTalent = factory.CreateDiagtalentAdapterBus("AdapterUSBJ2534", "AdapterUSBJ2534.dll", HInterfaceStandard.DIAGTALENT);
                AssertFrom(diagTalent, "AdapterUSBJ2534.AdapterUSBJ2534", "AdapterUSBJ2534.dll");

                // With J2534 the name argument plays no part; the given path is kept in
                // TransmitPath, read by reflection because the test sees only the interface, and
                // vendor_j2534.dll need not exist for creation to succeed.
                IAdapter_J2534 j2534 = Assert.IsAssignableFrom<IAdapter_J2534>(factory.CreateDiagtalentAdapterBus("Ignored", "vendor_j2534.dll", HInterfaceStandard.J2534));
                Assert.Equal("vendor_j2534.dll", j2534.GetType().GetProperty("TransmitPath").GetValue(j2534));
                Assert.IsAssignableFrom<IAdapter_Rp1210>(factory.CreateDiagtalentAdapterBus("AdapterUSBJ2534", "AdapterUSBJ2534.dll", HInterfaceStandard.RP1210));
                Assert.IsAssignableFrom<IAdapter_ISO22900>(factory.CreateDiagtalentAdapterBus("AdapterUSBJ2534", "AdapterUSBJ2534.dll", HInterfaceStandard.ISO22900));
                // A value outside the defined standards gives null, not an exception.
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
                // CreateECU takes an explicit path, while CreateStandardECU_14229 takes none and
                // finds the same stub by its fixed name in the current directory.
                IECU_General ecu = factory.CreateECU("StandardECU_14229", Path.Combine(folder.Path, "StandardECU_14229.dll"));
                AssertFrom(ecu, "StandardECU_14229.StandardECU_14229", "StandardECU_14229.dll");
                IECU_14229 uds = factory.CreateStandardECU_14229();
                AssertFrom(uds, "StandardECU_14229.StandardECU_14229", "StandardECU_14229.dll");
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
                    // All three DLLs are copies of one assembly, so only the type name shows which
                    // file was chosen. With both flags false the Layer type is made, mode_15765_y
                    // alone gives Y, and mode_15765 set as well gives the plain link, so
                    // mode_15765 outranks mode_15765_y.
                    Assert.Equal("StandardISO15765DataLinkLayer.StandardISO15765DataLinkLayer", factory.CreateDataLink().GetType().FullName);
                    AdapterStatus.AdapterStatus.mode_15765_y = true;
                    Assert.Equal("StandardISO15765DataLinkY.StandardISO15765DataLinkY", factory.CreateDataLink().GetType().FullName);
                    AdapterStatus.AdapterStatus.mode_15765 = true;
                    Assert.Equal("StandardISO15765DataLink.StandardISO15765DataLink", factory.CreateDataLink().GetType().FullName);
                }
                finally
                {
                    // The flags are static, so leaving them set would change the choice in every
                    // later test.
                    AdapterStatus.AdapterStatus.mode_15765 = false;
                    AdapterStatus.AdapterStatus.mode_15765_y = false;
                }
            }
        }

        [Fact]
        public void SeedToKeyIsCreatedByBothOverloads()
        {
            Seed2keyFactory factory = new Seed2keyFactory();
            // The three-argument and two-argument overloads must both yield XorSeedKey.XorSeedKey
            // from the test DLL.
            AssertFrom(factory.Create("XorSeedKey", "XorSeedKey", TestsDll), "XorSeedKey.XorSeedKey", Path.GetFileName(TestsDll));
            AssertFrom(factory.Create("XorSeedKey", TestsDll), "XorSeedKey.XorSeedKey", Path.GetFileName(TestsDll));
        }

        [Fact]
        public void TriggerIsCreatedFromItsDll()
        {
            TriggerDllFactory factory = new TriggerDllFactory();
            // As with seed-to-key, both overloads are checked against the same type in the test
            // DLL.
            AssertFrom(factory.Create("VersionTrigger", "VersionTrigger", TestsDll), "VersionTrigger.VersionTrigger", Path.GetFileName(TestsDll));
            AssertFrom(factory.Create("VersionTrigger", TestsDll), "VersionTrigger.VersionTrigger", Path.GetFileName(TestsDll));
        }

        [Fact]
        public void UserDefinedDiagnosisTakesItsTypeFromTheClassNameOrTheFileName()
        {
            using (TempFolder folder = new TempFolder())
            {
                string dll = Path.Combine(folder.Path, "UserDiagnosis.dll");
                File.Copy(TestsDll, dll);
                // The name argument "Ignored" is not used; the type name
                // UserDiagnosis.UserDiagnosis is built from the file name UserDiagnosis.dll.
                Assert.Equal("UserDiagnosis.UserDiagnosis", new UserDefinedDiagnosisFactory().Create("Ignored", dll).GetType().FullName);
                string other = Path.Combine(folder.Path, "Other.dll");
                File.Copy(TestsDll, other);
                // Under the file name Other.dll no such type exists, so the full class name passed
                // in is what finds the type.
                Assert.Equal("UserDiagnosis.UserDiagnosis", new UserDefinedDiagnosisFactory().Create("UserDiagnosis.UserDiagnosis", other).GetType().FullName);
            }
        }

        [Fact]
        public void ComposeToolsAreCreatedFromTheFileName()
        {
            using (TempFolder folder = new TempFolder())
            {
                string dll = Path.Combine(folder.Path, "ComposeTools.dll");
                File.Copy(TestsDll, dll);
                // All three static creators build ComposeTools.ComposeTools from the file name, so
                // one copy serves the adapter, Mot and upload factories.
                Assert.Equal("ComposeTools.ComposeTools", DataComposeFactory.CreateDiagtalentAdapter(dll).GetType().FullName);
                Assert.Equal("ComposeTools.ComposeTools", DataComposeFactory.CreateDiagtalentMotCompose(dll).GetType().FullName);
                Assert.Equal("ComposeTools.ComposeTools", DataComposeFactory.CreateDiagtalentUpCompose(dll).GetType().FullName);
            }
        }
    }
}
