/*
 * Reads a diagnostic-trouble-code XML file into FormatDTC objects, one for each child of the root
 * DTC element's Version element. Each child supplies a version string, a TypeDTC value parsed from
 * that same attribute, a DTC table and an FMI table, which fill the object's two lists. The method
 * either returns 0 with the filled list or throws, so callers detect bad files through exceptions.
 */
using ZENLELIX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML
{
    public class ParseDTC
    {
        private int GetDtcDocument(string dtcDocumentPath, out List<FormatDTC> dtcs)
        {
            // The list is created before any parsing, so it is non-null even if an exception
            // follows; on success entries keep document order.
            dtcs = new List<FormatDTC>();
            XDocument xDocuemnt;
            try
            {
                xDocuemnt = XDocument.Load(dtcDocumentPath);
            }
            catch (Exception)
            {
                // Any load failure, such as a missing file or malformed XML, becomes this generic
                // exception, and the original is not attached.
                throw new Exception("DTC File Error!");
            }
            // Descendants counts only elements, so a Version element holding only text, or
            // nothing, is rejected.
            if (xDocuemnt.Element("DTC").Element("Version").Descendants().Count() > 0)
            {
                // 遍历版本
                var verItems = from item in xDocuemnt.Element("DTC").Element("Version").Elements()
                               select item;
                foreach (var item in verItems)
                {
                    FormatDTC binDtc = new FormatDTC();
                    binDtc.Version = item.Element("Version").Attribute("version").Value.ToString();
                    // Enum.Parse accepts a member name or a numeric string; a version attribute
                    // matching neither makes the whole load throw.
                    binDtc.TypeDTC = (TypeDTC)Enum.Parse(typeof(TypeDTC), item.Element("Version").Attribute("version").Value.ToString());
                    binDtc.DtcItems = new List<ItemDTC>();
                    binDtc.FmiItems = new List<ItemFMI>();
                    // 遍历DTC表
                    if (item.Element("TableDTC").Descendants().Count() > 0)
                    {
                        // Each row must contain all ten named elements; a missing one makes
                        // Element return null, and reading Value on it throws.
                        var subItems = from subitem in item.Element("TableDTC").Elements()
                                       select subitem;
                        foreach (var subitem in subItems)
                        {
                            XElement subDtem = subitem;
                            ItemDTC dtcLine = new ItemDTC();
                            dtcLine.Flag = subDtem.Element("FLAG").Value.ToString();
                            dtcLine.Description = subDtem.Element("DESCRIPTION").Value.ToString();
                            dtcLine.FixService = subDtem.Element("FIXSERVICE").Value.ToString();
                            dtcLine.Degree = subDtem.Element("Degree").Value.ToString();
                            dtcLine.Reason = subDtem.Element("Reason").Value.ToString();
                            dtcLine.Result = subDtem.Element("Result").Value.ToString();
                            dtcLine.Method = subDtem.Element("METHOD").Value.ToString();
                            dtcLine.MethodAttention = subDtem.Element("METHODAttentions").Value.ToString();
                            dtcLine.RelatedDataflow = subDtem.Element("RelatedDataFlow").Value.ToString();
                            dtcLine.PicturePath = subDtem.Element("PicturePath").Value.ToString();
                            binDtc.DtcItems.Add(dtcLine);
                        }
                    }
                    else
                    {
                        // A version with no DTC rows is rejected, whereas an empty FMI table below
                        // is accepted and leaves FmiItems empty.
                        throw new Exception("DTC File Error--!");
                    }
                    // 遍历FMI表
                    if (item.Element("TableFMI").Descendants().Count() > 0)
                    {
                        var subItems = from subitem in item.Element("TableFMI").Elements()
                                       select subitem;
                        foreach (var subitem in subItems)
                        {
                            XElement subDtem = subitem;
                            ItemFMI fmiLine = new ItemFMI();
                            // uint.Parse turns text like "3" into 3; negative or non-numeric FMI
                            // text throws.
                            fmiLine.Fmi = uint.Parse(subDtem.Element("FMI").Value.ToString());
                            fmiLine.Description = subDtem.Element("DESCRIPTION").Value.ToString();
                            binDtc.FmiItems.Add(fmiLine);
                        }
                    }
                    else
                    {
                    }
                    dtcs.Add(binDtc);
                }
            }
            else
            {
                throw new Exception("DTC File Error!");
            }
            // Only reached on success; every failure leaves through an exception instead.
            return 0;
        }
    }
    /// <summary>
    /// Data holder for one version block, filled by ParseDTC; its lists stay null until assigned.
    /// </summary>
    public class FormatDTC
    {
        private string version;
        private TypeDTC typeDTC;
        private List<ItemDTC> dtcItems;
        private List<ItemFMI> fmiItems;

        public string Version { get => version; set => version = value; }
        public TypeDTC TypeDTC { get => typeDTC; set => typeDTC = value; }
        public List<ItemDTC> DtcItems { get => dtcItems; set => dtcItems = value; }
        public List<ItemFMI> FmiItems { get => fmiItems; set => fmiItems = value; }
    }

}
