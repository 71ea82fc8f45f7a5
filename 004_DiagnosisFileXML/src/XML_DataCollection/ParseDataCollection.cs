/*
 * Builds calibration-parameter descriptions for a data flow from two XML sources. ParseDataFlow
 * reads a diagsmart file, turns each child of its root into a DataFlowVersion with its
 * Calibration_Parameter list, keeps them all in the versions field, and hands back the one whose
 * semicolon-separated version list matches the app version. ModifyParameters takes that
 * DataFlowVersion and an A2L-derived XDocument and fills in each parameter by name: address,
 * conversion method, unit, scaling factors, layout bytes, and type size. ParseDataFlow must run
 * first, because it supplies the parameter names and Endian4flag.
 */
using System.Xml.Linq;
using System.Linq;
using System;
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;


namespace DiagnosisFile_XML.XML_DataCollection
{
    public class ParseDataCollection
    {
        /// <summary>
        /// 解析参数集XML 文档
        /// </summary>
        /// <param name="path">.xml路径</param>
        /// <param name="version">App 版本号</param>
        /// <param name="dataflow">返回根据版本号寻找到的 dataflow</param>
        /// <returns>0表示成功否则表示其他</returns>
        public int ParseDataFlow(string path, string version, ref DataFlowVersion dataflow)
        {
            // Any exception raised while loading, or from a missing element or attribute, becomes
            // return code 4. In that case versions may be partly filled and dataflow keeps the
            // value it was passed.
            try
            {
                //读取xml 文件中的集合数据到List中
                XDocument document = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref document))
                {
                    document = XDocument.Load(path);
                }
                var Version = from item in document.Element("diagsmart").Elements()//diagsmartType
                              select item;
                // versions is reused across calls, so it is cleared first; otherwise entries from
                // an earlier file would also take part in the match below.
                versions.Clear();

                foreach (var item in Version)
                {
                    // XElement.Attribute returns null when the attribute is absent, so each of
                    // these reads requires the attribute to exist; a missing one throws and ends
                    // in return 4.
                    DataFlowVersion DataFlow_Version = new DataFlowVersion();
                    DataFlow_Version.Version = item.Attribute("version").Value.ToString();
                    DataFlow_Version.Readby = item.Attribute("readby").Value.ToString();
                    DataFlow_Version.Flag = item.Attribute("FLAG").Value.ToString();
                    DataFlow_Version.ConvertMethod = item.Attribute("ConvertMethod").Value.ToString();
                    DataFlow_Version.Endian4flag = item.Attribute("ENDIAN4FLAG").Value.ToString();
                    DataFlow_Version.AddEX = item.Attribute("AddEX").Value.ToString();
                    DataFlow_Version.Endian4dataflow = item.Attribute("ENDIAN4DATAFLOW").Value.ToString();
                    DataFlow_Version.A2lpath = item.Attribute("A2LPath").Value.ToString();
                    DataFlow_Version.Dataflows = new List<Calibration_Parameter>();

                    // Each child of a version element is one parameter, read from its readby
                    // attribute and its NAME and FLAG children. ModifyParameters overwrites Flag
                    // with the A2L address when the name is found there.
                    var parameter = from item1 in item.Elements() //CalibrationParameterType
                                    select item1;
                    foreach (var calibration_Parameter in parameter)
                    {
                        Calibration_Parameter QCP = new Calibration_Parameter();
                        QCP.FlagType = calibration_Parameter.Attribute("readby").Value.ToString();
                        QCP.Name = calibration_Parameter.Element("NAME").Value.ToString();
                        QCP.Flag = calibration_Parameter.Element("FLAG").Value.ToString();
                        DataFlow_Version.Dataflows.Add(QCP);
                    }
                    versions.Add(DataFlow_Version);
                }

                // An empty or all-blank version picks the first entry. If the root has no
                // children, versions[0] throws and the method returns 4.
                if (version.Trim() == "")
                {
                    dataflow = versions[0];//默认取第一个dataflow,暂无用处
                }
                else
                {
                    // The outer loop does not stop at a match, because break leaves only the inner
                    // loop, so the last matching version wins. Example: with versions "A1;A2" and
                    // "A2.1" and app version "A2.1", the first matches through "A2" and the second
                    // matches directly, so dataflow ends as the second. If nothing matches,
                    // dataflow is left unchanged and 0 is still returned.
                    for (int i = 0; i < versions.Count; i++)
                    {
                        List<string> str = new List<string>();
                        str.AddRange(versions[i].Version.Split(';').ToList());//将app版本号分开
                        for (int j = 0; j < str.Count; j++)
                        {
                            // This is a substring test on the caller's version, so an entry "V1"
                            // also matches "V1.2"; an empty entry, as left by a trailing ';',
                            // is skipped.
                            if (str[j].Trim() != "" && version.Contains(str[j].Trim()))//如果可以这个app版本则跳出内层for
                            {
                                dataflow = versions[i];//dataflow及为app版本对应的dataflow
                                break;
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception ee)
            {
                return 4;//解析文档出错
            }
        }

        /// <summary>
        /// 解析已读取的A2L元素，填充数据
        /// </summary>
        /// <param name="A2Lxml">完整的A2L XDocument对象</param>
        /// <param name="dataflow">参数明细</param>
        /// <returns></returns>
        public int ModifyParameters(XDocument A2Lxml, ref DataFlowVersion dataflow)
        {
            // Both queries are deferred, so every foreach below enumerates the NewDataSet children
            // again, once per parameter. Only characteristic表, measurement表 and axisCom表 rows are
            // candidates for the name lookup.
            var xmlchilds = from item in A2Lxml.Element("NewDataSet").Elements()
                            where item.Name == "characteristic表" || item.Name == "measurement表" || item.Name == "axisCom表"
                            select item;

            var xmlTag = from Item in A2Lxml.Element("NewDataSet").Elements()
                         select Item;

            //循环每个流程参数，在A2L中按变量名查找，并填充参数信息
            for (int i = 0; i < dataflow.Dataflows.Count; i++)
            {
                foreach (XElement characteristic in xmlchilds)
                {
                    XElement element = characteristic;
                    // Names are compared after trimming and upper-casing, and the first matching
                    // row wins. A parameter with no match keeps whatever values it already holds,
                    // and the later passes look those up instead.
                    if (element.Element("name").Value.Trim().ToUpper() == dataflow.Dataflows[i].Name.Trim().ToUpper())
                    {
                        //处理A2L解析后，前面有一个“0X”的十六进制地址
                        //这类地址不需要，因为实际地址不是16进制地址，而是以十进制格式显示出来了一个16进制数而已，用前做类型转换就会错误。
                        if (element.Element("address").Value.ToString().ToUpper().Contains("0X"))
                        {
                            // Substring(2) removes the first two characters, so "0x1A2B" becomes
                            // "1A2B".
                            dataflow.Dataflows[i].Flag = element.Element("address").Value.ToString().Substring(2);
                        }
                        else
                        {
                            dataflow.Dataflows[i].Flag = element.Element("address").Value.ToString();
                        }
                        dataflow.Dataflows[i].CalculationMethod = element.Element("conversion").Value.ToString();
                        //判断参数是属于curve,map,还是axisCom
                        if (element.Name == "characteristic表" || element.Name == "axisCom表")
                            dataflow.Dataflows[i].ParameterDataType = element.Element("deposit").Value.ToString();
                        else if (element.Name == "measurement表")
                            dataflow.Dataflows[i].ParameterDataType = element.Element("datatype").Value.ToString();
                        break;
                    }
                }

                foreach (var item in xmlTag)
                {
                    //修改method
                    if (item.Name == "method表")
                    {
                        // Method names are compared exactly and case-sensitively; the first method
                        // row with that name is used, and the break at the end stops the scan.
                        if (item.Element("name").Value == dataflow.Dataflows[i].CalculationMethod)
                        {
                            //判断method类型以什么格式填充数据
                            int FlagF = 1;
                            int FlagC = 1;
                            int FlagB = 1;
                            int FlagE = 1;
                            int Flag_Table = 1;

                            var factors = from factor in item.Elements()
                                          select factor;
                            foreach (var factor in factors)
                            {
                                XElement factorItem = factor;
                                if (factorItem.Name == "constant_f")
                                {
                                    FlagF = 0;
                                    continue;
                                }
                                else if (factorItem.Name == "constant_c")
                                {
                                    FlagC = 0;
                                    continue;
                                }
                                else if (factorItem.Name == "constant_b")
                                {
                                    FlagB = 0;
                                    continue;
                                }
                                else if (factorItem.Name == "constant_e")
                                {
                                    FlagE = 0;
                                    continue;
                                }
                                else if (factorItem.Name == "COMPU_TAB_REF")
                                {
                                    Flag_Table = 0;
                                    continue;
                                }
                            }
                            try
                            {
                                // A unit wrapped in double quotes loses its first and last
                                // characters, so "\"km/h\"" gives "km/h". A missing unit element,
                                // or a unit that is a single quote character, throws and lands in
                                // the catch, which leaves the unit empty.
                                if (item.Element("unit").Value.ToString().StartsWith("\""))
                                    dataflow.Dataflows[i].ParameterUnit = item.Element("unit").Value.ToString().Substring(1, item.Element("unit").Value.ToString().Length - 2);
                                else
                                    dataflow.Dataflows[i].ParameterUnit = item.Element("unit").Value.ToString();
                            }
                            catch
                            {
                                dataflow.Dataflows[i].ParameterUnit = "";
                            }
                            // A COMPU_TAB_REF child forces the identity set b=1, c=0, e=0, f=1
                            // whatever constants are present. Otherwise, when b, c, e and f are
                            // all present they are copied; when b, c and f are present without e,
                            // e is set to "0"; any other mix falls back to the identity set.
                            if (Flag_Table == 0)
                            {
                                dataflow.Dataflows[i].Factor_b = "1";
                                dataflow.Dataflows[i].Factor_c = "0";
                                dataflow.Dataflows[i].Factor_e = "0";
                                dataflow.Dataflows[i].Factor_f = "1";
                            }
                            else
                            {
                                if (FlagB == 0 && FlagF == 0 && FlagC == 0 && FlagE == 0)
                                {
                                    dataflow.Dataflows[i].Factor_b = item.Element("constant_b").Value.ToString();
                                    dataflow.Dataflows[i].Factor_c = item.Element("constant_c").Value.ToString();
                                    dataflow.Dataflows[i].Factor_e = item.Element("constant_e").Value.ToString();
                                    dataflow.Dataflows[i].Factor_f = item.Element("constant_f").Value.ToString();
                                }
                                else if (FlagB == 0 && FlagF == 0 && FlagC == 0)
                                {
                                    dataflow.Dataflows[i].Factor_b = item.Element("constant_b").Value.ToString();
                                    dataflow.Dataflows[i].Factor_c = item.Element("constant_c").Value.ToString();
                                    dataflow.Dataflows[i].Factor_e = "0";
                                    dataflow.Dataflows[i].Factor_f = item.Element("constant_f").Value.ToString();
                                }
                                else
                                {
                                    dataflow.Dataflows[i].Factor_b = "1";
                                    dataflow.Dataflows[i].Factor_c = "0";
                                    dataflow.Dataflows[i].Factor_e = "0";
                                    dataflow.Dataflows[i].Factor_f = "1";
                                }
                            }
                            break;
                        }
                        else
                            continue;
                    }
                }

                //修改layout
                foreach (var item in xmlTag)
                {
                    // Layout rows are matched by exact name against ParameterDataType, and only
                    // the first match is processed.
                    if (item.Name == "layout表")
                    {
                        //根据layout寻找是curve,map,axis中的layout类型
                        if (item.Element("name").Value == dataflow.Dataflows[i].ParameterDataType)
                        {
                            var factors = from factor in item.Elements()
                                          select factor;
                            foreach (var factor in factors)
                            {
                                XElement factorItem = factor;
                                // Each NO_AXIS_PTS_X or NO_AXIS_PTS_Y entry appends the parameter
                                // length in hex to the string Columncount and adds that hex width
                                // to the integer ColumnCount: 2 for BYTE, 4 for WORD, 8 for LONG.
                                // Children are walked in document order, so the X and Y parts are
                                // appended in the order the layout lists them.
                                if (factorItem.Name == "NO_AXIS_PTS_X")
                                {
                                    if (factorItem.Value.Contains("BYTE"))
                                    {
                                        dataflow.Dataflows[i].ColumnCount = dataflow.Dataflows[i].ColumnCount + 2;
                                        // ParameterLength is parsed with Convert.ToInt16 and
                                        // written in lowercase base 16, so length 10 gives "0a". A
                                        // non-numeric length throws FormatException; nothing in
                                        // this method catches it, so it leaves ModifyParameters.
                                        dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount + Convert.ToString(Convert.ToInt16(dataflow.Dataflows[i].ParameterLength), 16).PadLeft(2, '0');
                                    }
                                    if (factorItem.Value.Contains("WORD"))
                                    {
                                        dataflow.Dataflows[i].ColumnCount = dataflow.Dataflows[i].ColumnCount + 4;
                                        // For WORD, a length of 300 gives "012c". With Endian4flag
                                        // "LITTLE" the two byte pairs are swapped to "2c01"; any
                                        // other value appends "012c" unchanged.
                                        string strWord = Convert.ToString(Convert.ToInt16(dataflow.Dataflows[i].ParameterLength), 16).PadLeft(4, '0');

                                        if (dataflow.Endian4flag == "LITTLE")
                                        {
                                            dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount + strWord.Substring(2, 2) + strWord.Substring(0, 2);
                                        }
                                        else
                                            dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount + strWord;
                                    }
                                    if (factorItem.Value.Contains("LONG"))
                                    {
                                        dataflow.Dataflows[i].ColumnCount = dataflow.Dataflows[i].ColumnCount + 8;
                                        // For LONG the value is padded to eight digits and, for
                                        // "LITTLE", its four byte pairs are reversed: 300 gives
                                        // "0000012c", which is stored as "2c010000".
                                        string strWord = Convert.ToString(Convert.ToInt16(dataflow.Dataflows[i].ParameterLength), 16).PadLeft(8, '0');

                                        if (dataflow.Endian4flag == "LITTLE")
                                        {
                                            dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount
                                                                              + strWord.Substring(6, 2) + strWord.Substring(4, 2)
                                                                              + strWord.Substring(2, 2) + strWord.Substring(0, 2);
                                        }
                                        else
                                            dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount + strWord;

                                    }
                                }
                                else if (factorItem.Name == "NO_AXIS_PTS_Y")
                                {
                                    // Same encoding and byte-order handling as the X axis, driven
                                    // by the same ParameterLength and Endian4flag.
                                    if (factorItem.Value.Contains("BYTE"))
                                    {
                                        dataflow.Dataflows[i].ColumnCount = dataflow.Dataflows[i].ColumnCount + 2;
                                        dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount + Convert.ToString(Convert.ToInt16(dataflow.Dataflows[i].ParameterLength), 16).PadLeft(2, '0');
                                    }
                                    if (factorItem.Value.Contains("WORD"))
                                    {
                                        dataflow.Dataflows[i].ColumnCount = dataflow.Dataflows[i].ColumnCount + 4;
                                        string strWord = Convert.ToString(Convert.ToInt16(dataflow.Dataflows[i].ParameterLength), 16).PadLeft(4, '0');

                                        if (dataflow.Endian4flag == "LITTLE")
                                        {
                                            dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount + strWord.Substring(2, 2) + strWord.Substring(0, 2);
                                        }
                                        else
                                            dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount + strWord;

                                    }
                                    if (factorItem.Value.Contains("LONG"))
                                    {
                                        dataflow.Dataflows[i].ColumnCount = dataflow.Dataflows[i].ColumnCount + 8;
                                        string strWord = Convert.ToString(Convert.ToInt16(dataflow.Dataflows[i].ParameterLength), 16).PadLeft(8, '0');

                                        if (dataflow.Endian4flag == "LITTLE")
                                        {
                                            dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount
                                                                              + strWord.Substring(6, 2) + strWord.Substring(4, 2)
                                                                              + strWord.Substring(2, 2) + strWord.Substring(0, 2);
                                        }
                                        else
                                            dataflow.Dataflows[i].Columncount = dataflow.Dataflows[i].Columncount + strWord;

                                    }
                                }
                                else if (factorItem.Name == "FNC_VALUES")
                                {
                                    // FNC_VALUES replaces ParameterDataType only when its text is
                                    // exactly one of the eight listed type names; any other text
                                    // keeps the layout name taken from deposit.
                                    if (factorItem.Value != null)
                                    {
                                        if (factorItem.Value.ToString() == "SBYTE" || factorItem.Value.ToString() == "UBYTE"
                                            || factorItem.Value.ToString() == "SWORD" || factorItem.Value.ToString() == "UWORD"
                                            || factorItem.Value.ToString() == "SLONG" || factorItem.Value.ToString() == "ULONG"
                                            || factorItem.Value.ToString() == "FLOAT32_IEEE" || factorItem.Value.ToString() == "FLOAT64_IEEE")
                                        {
                                            dataflow.Dataflows[i].ParameterDataType = factorItem.Value.ToString();
                                        }
                                    }
                                }
                                else
                                    continue;
                            }
                            break;
                        }
                        else
                            continue;

                    }
                }
                // Every parameter gets Startbit "0". The type checks below are substring tests
                // taken in order, so each unsigned form must be tested before the signed name it
                // contains: "UWORD" contains "WORD". Unsigned bytes, u8 and BOOLEAN map to "BYTE",
                // and BYTE, SBYTE and s8 map to "SBYTE"; for example, "SBYTE" fails the UBYTE test
                // and becomes SBYTE with size 1 and Endbit 7. A type matching none of the checks,
                // such as FLOAT32_IEEE, keeps its name and its existing size and Endbit.
                dataflow.Dataflows[i].Startbit = "0";
                if (dataflow.Dataflows[i].ParameterDataType.Contains("UWORD") || dataflow.Dataflows[i].ParameterDataType.Contains("u16"))
                {
                    dataflow.Dataflows[i].ParameterDataType = "UWORD";
                    dataflow.Dataflows[i].ParameterMemorySize = "2";
                    dataflow.Dataflows[i].Endbit = "15";
                }
                else if (dataflow.Dataflows[i].ParameterDataType.Contains("WORD") || dataflow.Dataflows[i].ParameterDataType.Contains("SWORD") || dataflow.Dataflows[i].ParameterDataType.Contains("s16"))
                {
                    dataflow.Dataflows[i].ParameterDataType = "WORD";
                    dataflow.Dataflows[i].ParameterMemorySize = "2";
                    dataflow.Dataflows[i].Endbit = "15";
                }
                else if (dataflow.Dataflows[i].ParameterDataType.Contains("UBYTE") || dataflow.Dataflows[i].ParameterDataType.Contains("u8") || dataflow.Dataflows[i].ParameterDataType.Contains("BOOLEAN"))
                {
                    dataflow.Dataflows[i].ParameterDataType = "BYTE";
                    dataflow.Dataflows[i].ParameterMemorySize = "1";
                    dataflow.Dataflows[i].Endbit = "7";
                }
                else if (dataflow.Dataflows[i].ParameterDataType.Contains("BYTE") || dataflow.Dataflows[i].ParameterDataType.Contains("SBYTE") || dataflow.Dataflows[i].ParameterDataType.Contains("s8"))
                {
                    dataflow.Dataflows[i].ParameterDataType = "SBYTE";
                    dataflow.Dataflows[i].ParameterMemorySize = "1";
                    dataflow.Dataflows[i].Endbit = "7";
                }
                else if (dataflow.Dataflows[i].ParameterDataType.Contains("ULONG") || dataflow.Dataflows[i].ParameterDataType.Contains("u32"))
                {
                    dataflow.Dataflows[i].ParameterDataType = "ULONG";
                    dataflow.Dataflows[i].ParameterMemorySize = "4";
                    dataflow.Dataflows[i].Endbit = "31";
                }
                else if (dataflow.Dataflows[i].ParameterDataType.Contains("LONG") || dataflow.Dataflows[i].ParameterDataType.Contains("SLONG") || dataflow.Dataflows[i].ParameterDataType.Contains("s32"))
                {
                    dataflow.Dataflows[i].ParameterDataType = "LONG";
                    dataflow.Dataflows[i].ParameterMemorySize = "4";
                    dataflow.Dataflows[i].Endbit = "31";
                }
            }

            // This is the only return, so failures show up as exceptions rather than codes; only
            // the unit read catches its own errors.
            return 0;
        }

        /// <summary>
        /// Written and read only by ParseDataFlow; holds every version element of the most recently
        /// parsed file.
        /// </summary>
        private List<DataFlowVersion> versions = new List<DataFlowVersion>();//存放所有dataflow
    }
}
