/*
 * Loads a statistic-information XML file into a three-level tree, decrypting it when
 * DiagXMLDecrypt succeeds and loading plain XML otherwise. Each child of the StatisticInfo root
 * becomes a version record carrying its attributes. Each Table_Local_Info under a version becomes
 * a tip with its sub-element texts and six factors. Each SHOWING_METHOD under a tip becomes a show
 * entry with six factors of its own. Any exception yields -1, and the caller's reference may then
 * hold a partly built result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using ZENLELIX.Model;
using DiagEncrypt;
using DiagSmartLog;


namespace DiagnosisFile_XML.XML_Statistic
{
    /// <summary>
    /// 统计信息XML解析类
    /// </summary>
    public class Parse_StatisticXML
    {
        /// <summary>
        /// parse_XML_Statistic
        /// 解析统计信息XML文件
        /// </summary>
        /// <param name="path">参数文件路径</param>
        /// <returns>0:解析成功；-1:解析失败</returns>
        public int parse_XML_Statistic(string path, ref ZENLELIX_Parse_Statistic Parse_Statistic)
        {
            // The whole parse sits in one try. A missing element or attribute (a
            // NullReferenceException from .Value), too few factors (ArgumentOutOfRangeException)
            // or a load error all end in -1 rather than propagating.
            try
            {
                XDocument xdoc = new XDocument();

                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                    // 无加密
                    xdoc = XDocument.Load(path);
                // One scratch list is reused for every factor group. It is cleared before each
                // fill, so values never carry over between groups.
                List<String> tempStr = new List<string>();
                // The result is replaced only after the document has loaded. If loading fails, the
                // caller's previous object is untouched; a later failure leaves this new, partly
                // filled object in place.
                Parse_Statistic = new ZENLELIX_Parse_Statistic();
                Parse_Statistic.StatisticVersions = new List<ZENLELIX_Parse_StatisticVersion>();
                // Every child element of the root is treated as a version, whatever its element
                // name.
                var get_version = from item in xdoc.Element("StatisticInfo").Elements()
                                  select item;

                foreach (var item in get_version)
                {
                    ZENLELIX_Parse_StatisticVersion temp = new ZENLELIX_Parse_StatisticVersion();
                    temp.Version = item.Attribute("version").Value;
                    temp.Flag = item.Attribute("FLAG").Value;
                    temp.Readby = item.Attribute("readby").Value;
                    temp.Convertmethod = item.Attribute("ConvertMethod").Value;
                    temp.Indian4flag = item.Attribute("ENDIAN4FLAG").Value;
                    temp.Indian4info = item.Attribute("ENDIAN4INFO").Value;
                    // Only children named Table_Local_Info become tips; other children of a
                    // version are ignored.
                    var get_each_version_tips = from tip in item.Elements("Table_Local_Info")
                                                select tip;
                    temp.StatisticTips = new List<ZENLELIX_Parse_StatisticTip>();

                    foreach (var tip in get_each_version_tips)
                    {
                        ZENLELIX_Parse_StatisticTip temp_tips = new ZENLELIX_Parse_StatisticTip();
                        temp_tips.Readby = tip.Attribute("readby").Value;
                        temp_tips.Type = tip.Attribute("type").Value;
                        temp_tips.Flag = tip.Element("FLAG").Value;
                        temp_tips.Name = tip.Element("NAME").Value;
                        temp_tips.Variname = tip.Element("VARINAME").Value;
                        temp_tips.Startbit = tip.Element("StartBit").Value;
                        temp_tips.Endbit = tip.Element("EndBit").Value;
                        temp_tips.Mapsize = tip.Element("MapSize").Value;
                        temp_tips.Unit = tip.Element("UNIT").Value;
                        temp_tips.Computemethod = tip.Element("ComputeMethod").Value;
                        // Factors a, b and c come from the children of NUMERATOR under
                        // COMPU_PARAMS/root, in document order, regardless of their element names.
                        var factormole = from facter_mole in tip.Element("COMPU_PARAMS").Element("root").Element("NUMERATOR").Elements() select facter_mole;
                        tempStr.Clear();
                        foreach (var v in factormole)
                        {
                            tempStr.Add(v.Value);
                        }
                        // Exactly the first three values are used. Fewer than three throws and the
                        // method returns -1, while extra values are dropped. For example,
                        // NUMERATOR children 1, 0, 0 give a=1, b=0, c=0.
                        temp_tips.Facter_a = tempStr[0];
                        temp_tips.Facter_b = tempStr[1];
                        temp_tips.Facter_c = tempStr[2];
                        // Factors d, e and f are taken the same way from DENOMINATOR. The list is
                        // cleared again first, so numerator values are never read as denominators.
                        var factordeno = from facter_deno in tip.Element("COMPU_PARAMS").Element("root").Element("DENOMINATOR").Elements() select facter_deno;
                        tempStr.Clear();
                        foreach (var v in factordeno)
                        {
                            tempStr.Add(v.Value);
                        }
                        temp_tips.Facter_d = tempStr[0];
                        temp_tips.Facter_e = tempStr[1];
                        temp_tips.Facter_f = tempStr[2];

                        temp_tips.ShowTips = new List<ZENLELIX_ParseStatisticShow>();
                        // A tip may have no SHOWING_METHOD elements, which leaves ShowTips empty
                        // but non-null.
                        var getshowing = from show in tip.Elements("SHOWING_METHOD") select show;
                        foreach (var showtips in getshowing)
                        {
                            ZENLELIX_ParseStatisticShow tempShow = new ZENLELIX_ParseStatisticShow();
                            tempShow.VaraibleName = showtips.Element("VaraibleName").Value;
                            tempShow.FLAG_Explain = showtips.Element("FLAG_Explain").Value;
                            tempShow.ParaType = showtips.Element("ParaType").Value;
                            tempShow.ComputeMethod_Explain = showtips.Element("ComputeMethod_Explain").Value;

                            // Show-level factors use the same NUMERATOR/DENOMINATOR layout, but
                            // under Compute_Factor rather than COMPU_PARAMS.
                            var factormole1 = from facter_mole in showtips.Element("Compute_Factor").Element("root").Element("NUMERATOR").Elements() select facter_mole;
                            tempStr.Clear();
                            foreach (var v in factormole1)
                            {
                                tempStr.Add(v.Value);
                            }
                            tempShow.Facter_a = tempStr[0];
                            tempShow.Facter_b = tempStr[1];
                            tempShow.Facter_c = tempStr[2];

                            var factordeno1 = from facter_deno in showtips.Element("Compute_Factor").Element("root").Element("DENOMINATOR").Elements() select facter_deno;
                            tempStr.Clear();
                            foreach (var v in factordeno1)
                            {
                                tempStr.Add(v.Value);
                            }
                            tempShow.Facter_d = tempStr[0];
                            tempShow.Facter_e = tempStr[1];
                            tempShow.Facter_f = tempStr[2];
                            temp_tips.ShowTips.Add(tempShow);
                        }
                        // A tip is added only after all its show entries parse. A tip being built
                        // when an exception hits never reaches the result.
                        temp.StatisticTips.Add(temp_tips);
                    }
                    // Likewise, a version is added only once all of its tips have parsed.
                    Parse_Statistic.StatisticVersions.Add(temp);
                }
                return 0;
            }
            catch (Exception)
            {
                // The exception is discarded, so callers learn only that parsing failed, not
                // where.
                return -1;
            }
        }
    }
}
