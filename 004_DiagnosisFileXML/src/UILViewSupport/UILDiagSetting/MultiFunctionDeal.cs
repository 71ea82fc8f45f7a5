/*
 * Expands one function configuration, whose fields hold ';'-separated lists, into several
 * single-valued function entries, one per ECU name. Every list field is split on ';'. Entry i
 * takes the i-th piece, or piece 0 when that list has fewer pieces. The number of entries comes
 * from ECUS_Name, or is 1 when that is null. Each entry gets its own Adapter, Protocol and Analyse
 * objects and is appended to the caller's list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.CommonOperation;

namespace UILViewSupport.UILDiagSetting
{
    public class MultiFunctionDeal
    {

        /// <summary>
        /// Every split field must be non-null, and so must the Adapter, Protocol and Analyse
        /// objects; calling Split on null throws. Only ECUS_Name and ECUS_ReadSequence may be null.
        /// Existing entries in desfunctions are kept, and a null list throws on Add.
        /// </summary>
        public static void deal(
            UILDiagConfig_Function srcfunction,
            ref List<UILDiagConfig_Function> desfunctions
            )
        {
            // Split keeps empty pieces: "A;;B" gives three pieces with an empty middle one, and a
            // trailing ';' adds an empty last piece. Split always returns at least one piece, so
            // the piece 0 fallback never goes out of range.
            string[] multi_protocolTypes = srcfunction.Multi_protocolType.Split(';');
            string[] ids = srcfunction.Id.Split(';');
            string[] names = srcfunction.Name.Split(';');
            string[] sizes = srcfunction.Size.Split(';');
            string[] locations = srcfunction.Location.Split(';');
            string[] colors = srcfunction.Color.Split(';');
            string[] demoModeEnables = srcfunction.DemoModeEnable.Split(';');
            string[] icons = srcfunction.Icon.Split(';');
            string[] subFuncs = srcfunction.SubFunc.Split(';');
            
            string[] adapters = srcfunction.Adapter.Path.Split(';');

            string[] protocolConfigPaths = srcfunction.Protocol.ProtocolConfigPath.Split(';');
            string[] protocolBussinessPaths = srcfunction.Protocol.ProtocolBussinessPath.Split(';');
            string[] protocolServicePaths = srcfunction.Protocol.ProtocolServicePath.Split(';');
            string[] protocolAnalysePaths = srcfunction.Protocol.ProtocolAnalysePath.Split(';');
            string[] seed2KeyPaths = srcfunction.Protocol.Seed2KeyPath.Split(';');
            string[] dataLinkPaths = srcfunction.Protocol.ProtocolDataLinkPath.Split(';');

            string[] demoPaths = srcfunction.Analyse.DemoPath.Split(';');
            string[] analysePaths = srcfunction.Analyse.Path.Split(';');

            string[] sele_ecuses = null;
            // Without ECUS_Name one entry is built. Otherwise the count is the number of pieces,
            // e.g. "E1;E2;E3" gives three entries.
            int ecuses_count = 1;
            if (srcfunction.ECUS_Name != null)
            {
                sele_ecuses = srcfunction.ECUS_Name.Split(';');
                ecuses_count = sele_ecuses.Count();
            }
            // The read sequence does not affect how many entries are built; extra pieces beyond
            // the ECU count are ignored.
            string[] sele_ecuses_seque = null;
            if (srcfunction.ECUS_ReadSequence != null)
            {
                sele_ecuses_seque = srcfunction.ECUS_ReadSequence.Split(';');
            }
            // Trace: ECUS_Name "A;B;C" with Id "10;20" gives Ids 10, 20, 10. The third entry falls
            // back to piece 0, not to the last piece.
            for (int i = 0; i < ecuses_count; i++)
            {
                UILDiagConfig_Function function = new UILDiagConfig_Function();
                if (i < multi_protocolTypes.Length)
                {
                    function.Multi_protocolType = multi_protocolTypes[i];
                    // Enum.Parse is case-sensitive here and throws for a piece that names no
                    // ECUProtocolType member, including an empty piece. The exception leaves the
                    // loop, and entries already appended stay in desfunctions.
                    function.ProtocolType = (ECUProtocolType)Enum.Parse(typeof(ECUProtocolType), multi_protocolTypes[i]);
                }
                else
                {
                    function.Multi_protocolType = multi_protocolTypes[0];
                    function.ProtocolType = (ECUProtocolType)Enum.Parse(typeof(ECUProtocolType), multi_protocolTypes[0]);
                }
                if (i < ids.Length)
                {
                    function.Id = ids[i];
                }
                else
                {
                    function.Id = ids[0];
                }
                if (i < names.Length)
                {
                    function.Name = names[i];
                }
                else
                {
                    function.Name = names[0];
                }
                if (i < sizes.Length)
                {
                    function.Size = sizes[i];
                }
                else
                {
                    function.Size = sizes[0];
                }
                if (i < locations.Length)
                {
                    function.Location = locations[i];
                }
                else
                {
                    function.Location = locations[0];
                }
                if (i < colors.Length)
                {
                    function.Color = colors[i];
                }
                else
                {
                    function.Color = colors[0];
                }
                if (i < demoModeEnables.Length)
                {
                    function.DemoModeEnable = demoModeEnables[i];
                }
                else
                {
                    function.DemoModeEnable = demoModeEnables[0];
                }
                if (i < icons.Length)
                {
                    function.Icon = icons[i];
                }
                else
                {
                    function.Icon = icons[0];
                }
                if (i < subFuncs.Length)
                {
                    function.SubFunc = subFuncs[i];
                }
                else
                {
                    function.SubFunc = subFuncs[0];
                }
                // A new adapter for each entry, so entries never share an Adapter object with the
                // source or with each other.
                function.Adapter = new UILDiagConfig_Adapter();
                if (i < adapters.Length)
                {
                    function.Adapter.Path = adapters[i];
                }
                else
                {
                    function.Adapter.Path = adapters[0];
                }
                // Each entry gets its own Protocol object, so the six path fields below are set
                // independently for each entry.
                function.Protocol = new UILDiagConfig_Protocol();
                if (i < protocolConfigPaths.Length)
                {
                    function.Protocol.ProtocolConfigPath = protocolConfigPaths[i];
                }
                else
                {
                    function.Protocol.ProtocolConfigPath = protocolConfigPaths[0];
                }
                if (i < protocolBussinessPaths.Length)
                {
                    function.Protocol.ProtocolBussinessPath = protocolBussinessPaths[i];
                }
                else
                {
                    function.Protocol.ProtocolBussinessPath = protocolBussinessPaths[0];
                }
                if (i < protocolServicePaths.Length)
                {
                    function.Protocol.ProtocolServicePath = protocolServicePaths[i];
                }
                else
                {
                    function.Protocol.ProtocolServicePath = protocolServicePaths[0];
                }
                if (i < seed2KeyPaths.Length)
                {
                    function.Protocol.Seed2KeyPath = seed2KeyPaths[i];
                }
                else
                {
                    function.Protocol.Seed2KeyPath = seed2KeyPaths[0];
                }
                if (i < dataLinkPaths.Length)
                {
                    function.Protocol.ProtocolDataLinkPath = dataLinkPaths[i];
                }
                else
                {
                    function.Protocol.ProtocolDataLinkPath = dataLinkPaths[0];
                }
                if (i < protocolAnalysePaths.Length)
                {
                    function.Protocol.ProtocolAnalysePath = protocolAnalysePaths[i];
                }
                else
                {
                    function.Protocol.ProtocolAnalysePath = protocolAnalysePaths[0];
                }
                // The Analyse object is likewise new for each entry, holding that entry's demo
                // path and analyse path.
                function.Analyse = new UILDiagConfig_Analyse();
                if (i < demoPaths.Length)
                {
                    function.Analyse.DemoPath = demoPaths[i];
                }
                else
                {
                    function.Analyse.DemoPath = demoPaths[0];
                }
                if (i < analysePaths.Length)
                {
                    function.Analyse.Path = analysePaths[i];
                }
                else
                {
                    function.Analyse.Path = analysePaths[0];
                }
                // When the source has no ECUS_Name, the entry's ECUS_Name is not assigned and
                // keeps the default of a new UILDiagConfig_Function.
                if (sele_ecuses != null)
                {
                    if (i < sele_ecuses.Length)
                    {
                        function.ECUS_Name = sele_ecuses[i];
                    }
                    else
                    {
                        function.ECUS_Name = sele_ecuses[0];
                    }
                }
                // Set independently of ECUS_Name, so with names "A;B" and sequence "1" both
                // entries get sequence 1.
                if (sele_ecuses_seque != null)
                {
                    if (i < sele_ecuses_seque.Length)
                    {
                        function.ECUS_ReadSequence = sele_ecuses_seque[i];
                    }
                    else
                    {
                        function.ECUS_ReadSequence = sele_ecuses_seque[0];
                    }
                }

                // Entries are appended in ECU order, so entry i of this call corresponds to ECU
                // name piece i.
                desfunctions.Add(function);
            }
        }
    }
}
