/*
 * Reads DiagConfig.xml into groups of controllers and functions and prints them, then runs the
 * first function of the first controller of the first group. It parses that function's adapter
 * entry, builds the adapter through AdapterFactory, and for ISO 14229 builds the standard ECU,
 * hands it the adapter and the function's file paths, and prints the result of connecting. A hex
 * argument is finally shown as an error message; it returns 1 at each point where it stops, else
 * 0.
 */
using System;
using System.Collections.Generic;
using DiagnosisFile_XML.XML_Adapter;
using DiagSmartException.Parse;
using UILViewSupport.UILDiagSetting;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;
using VelmeFen.Redevelopment.BusinessLayer.HInterface;

namespace Example
{
    /// <summary>
    /// Does the host program's part with the libraries, in the data folder that is the current directory: prints the
    /// diagnosis menu, creates the adapter and the ECU of its first function, and shows the message of an error code
    /// given as the argument (hex).
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            UILDiagConfig config = new UILDiagConfig();
            List<UILDiagConfig_Group> groups;
            // getUILDiagConfig runs only when Initialize returned 0, by the short-circuit ||;
            // either non-zero result ends the run with 1.
            if (config.Initialize("DiagConfig.xml") != 0 || config.getUILDiagConfig(out groups) != 0)
            {
                Console.WriteLine("DiagConfig.xml could not be read");
                return 1;
            }
            foreach (UILDiagConfig_Group group in groups)
            {
                Console.WriteLine("Group {0}", group.Name);
                foreach (UILDiagConfig_Controller controller in group.Controllers)
                {
                    Console.WriteLine("  Controller {0}", controller.Name);
                    foreach (UILDiagConfig_Function function in controller.Functions)
                    {
                        Console.WriteLine("    Function {0} ({1})", function.Name, function.ProtocolType);
                    }
                }
            }

            // The first entry of each list is taken without a check, so an empty groups,
            // controllers or functions list throws here.
            UILDiagConfig_Function first = groups[0].Controllers[0].Functions[0];
            HInterfaceBase adapterInfo;
            // Only the first of the semicolon-separated entries is parsed: a path "a;b" parses
            // "a".
            if (ParseAdapter.ParseAdapterMethod(first.Adapter.Path.Split(';')[0], out adapterInfo) != 0)
            {
                Console.WriteLine("No adapter is selected in {0}", first.Adapter.Path);
                return 1;
            }
            // The first driver DLL is used, so an adapter entry without DllDrivers throws here.
            IAdapter_DiagTalent adapter = new AdapterFactory().CreateDiagtalentAdapterBus(adapterInfo.TeminalClass, adapterInfo.DllDrivers[0].Path, adapterInfo.Standard);
            Console.WriteLine("Adapter {0} ({1}): {2}", adapterInfo.TerminalName, adapterInfo.Standard, adapter.GetType().FullName);

            if (first.ProtocolType != ECUProtocolType.StandardISO14229)
            {
                Console.WriteLine("No ECU plug-in for {0}", first.ProtocolType);
                return 1;
            }
            IECU_General ecu = new ECUFactory().CreateStandardECU_14229();
            ecu.Name = first.Name;
            ecu.ProtocolType = first.ProtocolType.ToString();
            ecu.Adapter = adapter;
            ecu.AdapterPath = first.Adapter.Path;
            ecu.AnalysePath = first.Analyse.Path;
            ecu.ServicePath = first.Protocol.ProtocolServicePath;
            ecu.DataLinkPath = first.Protocol.ProtocolDataLinkPath;
            ecu.Seed2KeydllPath = first.Protocol.Seed2KeyPath;
            ecu.ConfigPath = first.Protocol.ProtocolConfigPath;
            // OpeConnect2ECU is called while this line is formatted, after every property above
            // has been set.
            Console.WriteLine("ECU {0}: {1}, service {2}, data link {3}, connect {4}", ecu.Name, ecu.GetType().FullName, ecu.ServicePath, ecu.DataLinkPath, ecu.OpeConnect2ECU());

            if (args.Length > 0)
            {
                // Example: argument "1F" gives code 31; text that is not hex throws
                // FormatException.
                int code = Convert.ToInt32(args[0], 16);
                Console.WriteLine(ShowErrorDetail.ShowDetailError("Error", code, false));
                // Differs from the call above only by leaving out the last argument; its result is
                // not used.
                ShowErrorDetail.ShowDetailError("Error", code);
            }
            return 0;
        }
    }
}
