/*
 * Loads a calibration XML file, taking a decrypted document when possible, and turns each child of
 * the diagsmart root into an EEPEraseVersion with three parameter lists: VersionMatch, EEPErase
 * and EEPResult. All three lists are filled by the same attribute-to-Calibration_Parameter
 * mapping, written out once per group. After every node is parsed, the caller's version string
 * picks one entry by substring matching, and the pick is written back through the ref argument.
 * Any exception, such as a missing element or required attribute, ends the call with 4; otherwise
 * it returns 0, even when nothing matched.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

namespace DiagnosisFile_XML.XML_EEPErase
{
    /// <summary>
    /// 设置器标定解析
    /// </summary>
    public class ParseEEPEraseXML
    {
        /// <param name="path">xml文件路径</param>
        /// <param name="version">目标刷写ecu软件版本要求</param>
        /// <param name="eepversion">获取的设置器标定</param>
        /// <returns>
        /// 解析标定信息的解析结果
        /// Contiue = 0,继续刷写
        /// ParseFailed=4,解析失败
        /// </returns>
        public int ParseInfors(string path, string version, ref EEPEraseVersion eepversion)
        {
            // Every failure below, from a load error or a missing diagsmart root to a required
            // attribute that is absent and dereferenced through .Value, lands in the catch.
            try
            {
                //读取XML文件到XDocument实例中
                XDocument xel = new XDocument();
                // When XMLDecrypt returns true, the document it placed in xel through the ref
                // argument is used; when it returns false, the file is loaded as plain XML, so
                // both forms of file are accepted.
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xel))
                {
                    xel = XDocument.Load(path);
                }
                //查询XML文件中的子节点
                var parses = from item in xel.Element("diagsmart").Elements() select item;


                // Every child of the root is treated as a version node whatever its element name;
                // document order is kept, and it decides which entry wins when several match.
                List<EEPEraseVersion> versionses = new List<EEPEraseVersion>();
                //遍历各个版本节点
                //调用各个节下具体的方法解析出该版本节点下的所有信息
                foreach (var node in parses)
                {
                    // A node without a version attribute throws here, so one bad node fails the
                    // whole parse.
                    EEPEraseVersion eepversion1 = new EEPEraseVersion();
                    // 软件版本信息
                    eepversion1.Version = node.Attribute("version").Value.ToString();

                    // Each group gets its empty list before its loop, so a group element with no
                    // children yields an empty list, not null; a missing VersionMatch element,
                    // though, throws on the query below.
                    eepversion1.VersionMatch = new VersionMatch();
                    eepversion1.VersionMatch.Paras = new List<Calibration_Parameter>();
                    var versionmatchparas = from parameter in node.Element("VersionMatch").Elements() select parameter;

                    foreach (var parameternode in versionmatchparas)
                    {
                        XElement eleParameter = parameternode as XElement;

                        Calibration_Parameter para = new Calibration_Parameter();
                        // Attributes read through .Value are required: Attribute returns null when
                        // one is absent and the dereference throws. Only unit is optional, and
                        // Startbit and Endbit are read only for BIT parameters.
                        para.Name = eleParameter.Attribute("name").Value.ToString();
                        para.FlagType = eleParameter.Attribute("flagType").Value.ToString();
                        para.Flag = eleParameter.Attribute("flag").Value.ToString();
                        
                        // A flag such as "A;B" becomes Flag "A" and Flag1 "B", and any third token
                        // is dropped; "A;" gives Flag1 an empty string. Without ';', Flag keeps
                        // the whole text and Flag1 is not set.
                        if (eleParameter.Attribute("flag").Value.ToString().Contains(';'))
                        {
                            List<string> flags =
                                eleParameter.Attribute("flag").Value.ToString().Split(new char[] { ';' }).ToList();
                            para.Flag = flags[0];
                            para.Flag1 = flags[1];
                        }
                        // MemorySize is read as a decimal Int16 and stored as lowercase hex text,
                        // e.g. "32" becomes "20" and "255" becomes "ff"; "-1" becomes "ffff".
                        // Non-numeric or out-of-range text throws.
                        para.ParameterMemorySize = Convert.ToString(Convert.ToInt16(eleParameter.Attribute("MemorySize").Value.ToString()),16);

                        para.ParameterConvertType = eleParameter.Attribute("ConvertType").Value.ToString();

                        para.ParameterType = eleParameter.Attribute("ParameterType").Value.ToString();
                        // The check ignores case and surrounding spaces, so " bit " counts; only
                        // then are Startbit and Endbit read, and then both must be present.
                        if (para.ParameterType.Trim().ToUpper() == "BIT")
                        {
                            para.Startbit = eleParameter.Attribute("Startbit").Value.ToString();
                            para.Endbit = eleParameter.Attribute("Endbit").Value.ToString();
                        }
                        para.ParameterDefaultValue = eleParameter.Attribute("defaultValue").Value.ToString();

                        para.ParameterFactor = eleParameter.Attribute("factor").Value.ToString();
                        para.ParameterOffset = eleParameter.Attribute("offset").Value.ToString();
                        para.ParameterValue = eleParameter.Attribute("value").Value.ToString();

                        // A missing unit is stored as an empty string instead of failing the
                        // parse.
                        if (eleParameter.Attribute("unit") == null)
                        {
                            para.ParameterUnit = "";
                        }
                        else
                        {
                            para.ParameterUnit = eleParameter.Attribute("unit").Value.ToString();
                        }
                        para.ParameterLength = eleParameter.Attribute("length").Value.ToString();
                        para.ParameterDataType = eleParameter.Attribute("dataType").Value.ToString();
                        para.MaserAndSlave = eleParameter.Attribute("MaserAndSlave").Value.ToString();
                        para.ParameterDescription = eleParameter.Attribute("description").Value.ToString();
                        // ParameterImage and ColumnCount are not taken from the XML; they are
                        // fixed to empty and 0 here.
                        para.ParameterImage = "";
                        para.ParameterEOL = eleParameter.Attribute("EOL").Value.ToString();
                        para.Upper = eleParameter.Attribute("upper").Value.ToString();
                        para.Lower = eleParameter.Attribute("lower").Value.ToString();
                        para.Axis = eleParameter.Attribute("axis").Value.ToString();
                        para.Coaxial = eleParameter.Attribute("coaxial").Value.ToString();
                        // Parameter_Value takes the element's text content, all descendant text
                        // joined, which is separate from the value attribute stored in
                        // ParameterValue.
                        para.Parameter_Value = eleParameter.Value.ToString();
                        para.ColumnCount = 0;

                        // The split check runs before the TRUE check: "X;Y" gives Maser "X" and
                        // Slave "Y" with the tokens' own casing and any third token dropped;
                        // "true" in any case gives both "TRUE"; anything else, including "false"
                        // or an empty value, gives Maser "TRUE" and Slave "FALSE".
                        if (para.MaserAndSlave.Contains(';'))
                        {
                            List<string> s1s2 =
                                para.MaserAndSlave.Split(new char[] { ';' }).ToList();
                            para.Maser = s1s2[0];
                            para.Slave = s1s2[1];
                        }
                        else if (para.MaserAndSlave.ToUpper() == "TRUE")
                        {
                            para.Maser = "TRUE";
                            para.Slave = "TRUE";
                        }
                        else
                        {
                            para.Maser = "TRUE";
                            para.Slave = "FALSE";
                        }


                        eepversion1.VersionMatch.Paras.Add(para);

                    }

                    // The EEPErase group is built like VersionMatch above; a node without an
                    // EEPErase element throws on the query below.
                    eepversion1.Eeperase = new EEPErase();
                    eepversion1.Eeperase.Paras = new List<Calibration_Parameter>();

                    IEnumerable<XElement> eEPerasenodes =
                    from parameter in node.Element("EEPErase").Elements() select parameter;

                    // Same mapping as the VersionMatch loop; a change to how parameters are read
                    // must be made in all three loops to keep the groups consistent.
                    foreach (var parameternode in eEPerasenodes)
                    {
                        XElement eleParameter = parameternode as XElement;

                        Calibration_Parameter para = new Calibration_Parameter();
                        para.Name = eleParameter.Attribute("name").Value.ToString();
                        para.FlagType = eleParameter.Attribute("flagType").Value.ToString();
                        para.Flag = eleParameter.Attribute("flag").Value.ToString();
                        if (eleParameter.Attribute("flag").Value.ToString().Contains(';'))
                        {
                            List<string> flags =
                                eleParameter.Attribute("flag").Value.ToString().Split(new char[] { ';' }).ToList();
                            para.Flag = flags[0];
                            para.Flag1 = flags[1];
                        }
                        // Same decimal-to-lowercase-hex conversion as in the VersionMatch loop,
                        // e.g. "16" becomes "10".
                        para.ParameterMemorySize = Convert.ToString(Convert.ToInt16(eleParameter.Attribute("MemorySize").Value.ToString()),16);
                        para.ParameterConvertType = eleParameter.Attribute("ConvertType").Value.ToString();
                        para.ParameterType = eleParameter.Attribute("ParameterType").Value.ToString();
                        if (para.ParameterType.Trim().ToUpper() == "BIT")
                        {
                            para.Startbit = eleParameter.Attribute("Startbit").Value.ToString();
                            para.Endbit = eleParameter.Attribute("Endbit").Value.ToString();
                        }
                        para.ParameterDefaultValue = eleParameter.Attribute("defaultValue").Value.ToString();

                        para.ParameterFactor = eleParameter.Attribute("factor").Value.ToString();
                        para.ParameterOffset = eleParameter.Attribute("offset").Value.ToString();
                        para.ParameterValue = eleParameter.Attribute("value").Value.ToString();

                        if (eleParameter.Attribute("unit") == null)
                        {
                            para.ParameterUnit = "";
                        }
                        else
                        {
                            para.ParameterUnit = eleParameter.Attribute("unit").Value.ToString();
                        }
                        para.ParameterLength = eleParameter.Attribute("length").Value.ToString();
                        para.ParameterDataType = eleParameter.Attribute("dataType").Value.ToString();
                        para.MaserAndSlave = eleParameter.Attribute("MaserAndSlave").Value.ToString();
                        para.ParameterDescription = eleParameter.Attribute("description").Value.ToString();
                        para.ParameterImage = "";
                        para.ParameterEOL = eleParameter.Attribute("EOL").Value.ToString();
                        para.Upper = eleParameter.Attribute("upper").Value.ToString();
                        para.Lower = eleParameter.Attribute("lower").Value.ToString();
                        para.Axis = eleParameter.Attribute("axis").Value.ToString();
                        para.Coaxial = eleParameter.Attribute("coaxial").Value.ToString();
                        para.Parameter_Value = eleParameter.Value.ToString();
                        para.ColumnCount = 0;

                        // Same Maser/Slave rule as above, e.g. "TRUE;FALSE" splits into Maser
                        // "TRUE" and Slave "FALSE" rather than taking the TRUE branch.
                        if (para.MaserAndSlave.Contains(';'))
                        {
                            List<string> s1s2 =
                                para.MaserAndSlave.Split(new char[] { ';' }).ToList();
                            para.Maser = s1s2[0];
                            para.Slave = s1s2[1];
                        }
                        else if (para.MaserAndSlave.ToUpper() == "TRUE")
                        {
                            para.Maser = "TRUE";
                            para.Slave = "TRUE";
                        }
                        else
                        {
                            para.Maser = "TRUE";
                            para.Slave = "FALSE";
                        }

                        eepversion1.Eeperase.Paras.Add(para);
                    }

                    // The EEPResult group follows the same pattern, and its element is required in
                    // the same way.
                    eepversion1.Eepresult = new EEPResult();
                    eepversion1.Eepresult.Paras = new List<Calibration_Parameter>();
                    IEnumerable<XElement> eepResultnodes =
                    from parameter in node.Element("EEPResult").Elements() select parameter;

                    // Same mapping again; a throw here still discards the node's VersionMatch and
                    // EEPErase lists already built.
                    foreach (var parameternode in eepResultnodes)
                    {
                        XElement eleParameter = parameternode as XElement;

                        Calibration_Parameter para = new Calibration_Parameter();
                        para.Name = eleParameter.Attribute("name").Value.ToString();
                        para.FlagType = eleParameter.Attribute("flagType").Value.ToString();
                        para.Flag = eleParameter.Attribute("flag").Value.ToString();
                        if (eleParameter.Attribute("flag").Value.ToString().Contains(';'))
                        {
                            List<string> flags =
                                eleParameter.Attribute("flag").Value.ToString().Split(new char[] { ';' }).ToList();
                            para.Flag = flags[0];
                            para.Flag1 = flags[1];
                        }
                        para.ParameterMemorySize = Convert.ToString(Convert.ToInt16(eleParameter.Attribute("MemorySize").Value.ToString()),16);
                        para.ParameterConvertType = eleParameter.Attribute("ConvertType").Value.ToString();
                        para.ParameterType = eleParameter.Attribute("ParameterType").Value.ToString();
                        if (para.ParameterType.Trim().ToUpper() == "BIT")
                        {
                            para.Startbit = eleParameter.Attribute("Startbit").Value.ToString();
                            para.Endbit = eleParameter.Attribute("Endbit").Value.ToString();
                        }
                        para.ParameterDefaultValue = eleParameter.Attribute("defaultValue").Value.ToString();

                        para.ParameterFactor = eleParameter.Attribute("factor").Value.ToString();
                        para.ParameterOffset = eleParameter.Attribute("offset").Value.ToString();
                        para.ParameterValue = eleParameter.Attribute("value").Value.ToString();

                        if (eleParameter.Attribute("unit") == null)
                        {
                            para.ParameterUnit = "";
                        }
                        else
                        {
                            para.ParameterUnit = eleParameter.Attribute("unit").Value.ToString();
                        }
                        para.ParameterLength = eleParameter.Attribute("length").Value.ToString();
                        para.ParameterDataType = eleParameter.Attribute("dataType").Value.ToString();
                        para.MaserAndSlave = eleParameter.Attribute("MaserAndSlave").Value.ToString();
                        para.ParameterDescription = eleParameter.Attribute("description").Value.ToString();
                        para.ParameterImage = "";
                        para.ParameterEOL = eleParameter.Attribute("EOL").Value.ToString();
                        para.Upper = eleParameter.Attribute("upper").Value.ToString();
                        para.Lower = eleParameter.Attribute("lower").Value.ToString();
                        para.Axis = eleParameter.Attribute("axis").Value.ToString();
                        para.Coaxial = eleParameter.Attribute("coaxial").Value.ToString();
                        para.Parameter_Value = eleParameter.Value.ToString();
                        para.ColumnCount = 0;

                        if (para.MaserAndSlave.Contains(';'))
                        {
                            List<string> s1s2 =
                                para.MaserAndSlave.Split(new char[] { ';' }).ToList();
                            para.Maser = s1s2[0];
                            para.Slave = s1s2[1];
                        }
                        else if (para.MaserAndSlave.ToUpper() == "TRUE")
                        {
                            para.Maser = "TRUE";
                            para.Slave = "TRUE";
                        }
                        else
                        {
                            para.Maser = "TRUE";
                            para.Slave = "FALSE";
                        }

                        eepversion1.Eepresult.Paras.Add(para);
                    }
                    // An entry is added only after all three of its groups parse.
                    versionses.Add(eepversion1);
                }
                // An empty or whitespace-only version sets eepversion to null and skips matching;
                // a null version throws on Trim and the call returns 4.
                if (version.Trim() == "")
                {
                    eepversion = null;
                }
                else
                {
                    // Matching is by substring: an entry matches when the target contains any of
                    // its non-empty trimmed ';'-separated tokens, e.g. target "V1.20A" matches
                    // token "V1.2".
                    // break leaves only the token loop, so a later matching entry replaces an
                    // earlier one.
                    for (int i = 0; i < versionses.Count; i++)
                    {
                        List<string> versions = new List<string>();
                        // Version "V1.2; V2.0" gives tokens "V1.2" and " V2.0", trimmed to "V2.0"
                        // in the test; empty tokens from ";;" or a trailing ';' are skipped, since
                        // an empty string is contained in every target.
                        versions.AddRange(versionses[i].Version.Split(new char[] { ';' }).ToList());

                        for (int j = 0; j < versions.Count; j++)
                        {
                            // string.Contains is ordinal and case-sensitive, so token "v1.2" does
                            // not match target "V1.2".
                            if (versions[j].Trim() != "" && version.Contains(versions[j].Trim()))
                            {
                                // eepversion is assigned only on a match; when no entry matches,
                                // it keeps whatever the caller passed in.
                                eepversion = versionses[i];
                                break;
                            }
                        }


                    }
                }

                // 0 means the file parsed, not that a version matched; a caller tells the two
                // apart only through eepversion.
                return 0;
            }
            catch (Exception)
            {
                // The exception details are discarded, and eepversion keeps the value the caller
                // passed, since every step that can throw comes before the assignments above.
                return 4;
            }

        }



    }

}
