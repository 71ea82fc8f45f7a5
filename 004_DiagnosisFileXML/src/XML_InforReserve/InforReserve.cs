/*
 * Parses an ECU calibration configuration file, decrypting it when possible and otherwise loading
 * plain XML. It builds one InforReseve per child of the diagsmart root, holding that block's
 * attributes and a Calibration_Parameter for each child element. ParseInfors rebuilds the
 * instance's infors list on every call, then picks the block for the requested version and returns
 * it through the ref argument. Hex handling happens during parsing: addresses are rebased by
 * AddressOffset, and MemorySize is turned from decimal into hex text. Any exception, such as a
 * missing attribute or a bad number, is caught and reported as 4.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

namespace DiagnosisFile_XML.XML_InforReserve
{
    /// <summary>
    /// 1.解析ECU标定配置文件为对应的数据结构
    /// 2.数据结构放置文件中所有内容，不仅仅是基础信息中相关内容
    /// </summary>
    public class InforReseve
    {
        //标定配置，如Version1;Version2
        private string version;
        // 标定文件方式（全部标定，部分标定1，部分标定2，部分标定3，……），目前对于
        // 车速标定，因关乎车辆安全，不接受
        // 加速踏板1位置标定，全部标定	
        private string calibrationtype;
        // 上传路径，DataRead，用于拆分值与地址
        private string uploadpath;
        // 地址偏移量
        private string addofset;
        // 参数结构体
        private List<Calibration_Parameter> paras;

        /// <summary>
        /// ECU标定配置信息结果体
        /// </summary>
        public string Version
        {
            // Version can list several versions separated by ';'; ParseInfors splits it when
            // matching a requested version.
            get { return version; }
            set { version = value; }
        }

        public string Calibrationtype
        {
            get { return calibrationtype; }
            set { calibrationtype = value; }
        }

        public string Uploadpath
        {
            get { return uploadpath; }
            set { uploadpath = value; }
        }

        public string Addofset
        {
            // Addofset is hexadecimal text; when it is not blank, ADDRESS parameters get Flag1 as
            // Flag minus this offset.
            get { return addofset; }
            set { addofset = value; }
        }

        public List<Calibration_Parameter> Paras
        {
            // Paras holds the parameters in file order and stays null until ParseInfors assigns a
            // new list.
            get { return paras; }
            set { paras = value; }
        } 
    }

    /// <summary>
    /// 解析ECU标定配置文件类
    /// </summary>
    public class ParseInforReserve
    {
        /// <summary>
        /// Kept on the instance and cleared at the start of each parse, so it holds the blocks read
        /// by the most recent call.
        /// </summary>
        private List<InforReseve> infors = new List<InforReseve>();
        public int ParseInfors(string path,string version,ref InforReseve Infor)
        {
            try
            {
                XDocument Doc = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path,ref Doc);
                if (!bok)
                {
                    Doc = XDocument.Load(path);
                }
                // Every child of the diagsmart root is taken as a version block, and every child
                // of a block as a parameter; no element names are checked below the root.
                var Versions = from item in Doc.Element("diagsmart").Elements()
                               select item;
                infors.Clear();
                foreach (var versionStr in Versions)
                {                
                    InforReseve infor = new InforReseve();
                    // The four block attributes are required; a missing one throws, and the whole
                    // call returns 4.
                    infor.Version = versionStr.Attribute("version").Value.ToString();
                    infor.Calibrationtype = versionStr.Attribute("CalibrationType").Value.ToString();
                    infor.Uploadpath = versionStr.Attribute("UpLoadPath").Value.ToString();
                    infor.Addofset = versionStr.Attribute("AddressOffset").Value.ToString();
                    infor.Paras = new List<Calibration_Parameter>();
                    var Parameters = from parameter in versionStr.Elements()
                                     select parameter;
                    foreach (var parameterStr in Parameters)
                    {
                        Calibration_Parameter parameter = new Calibration_Parameter();
                        parameter.Name = parameterStr.Attribute("name").Value.ToString();
                        parameter.FlagType = parameterStr.Attribute("flagType").Value.ToString();
                        parameter.Flag = parameterStr.Attribute("flag").Value.ToString();
                        // A flag containing ';' supplies both values: "A;B" gives Flag A and Flag1
                        // B, and any text after a second ';' is dropped.
                        if(parameterStr.Attribute("flag").Value.ToString().Contains(';'))
                        {
                            List<string> FlagList = parameterStr.Attribute("flag").Value.ToString().Split(';').ToList();
                            parameter.Flag = FlagList[0];
                            parameter.Flag1 = FlagList[1];
                        }
                        else if(infor.Addofset.Trim() != "" && parameter.FlagType.ToUpper().Trim()=="ADDRESS")
                        {
                            // Flag and the block offset are both read as hexadecimal, and the
                            // difference is written as lowercase hex with no prefix: Flag 8010
                            // with AddressOffset 8000 gives Flag1 "10". The flagType test ignores
                            // case and surrounding spaces.
                            parameter.Flag1 = Convert.ToString((Convert.ToUInt32(parameter.Flag.Trim(), 16) - Convert.ToUInt32(infor.Addofset.Trim(), 16)), 16);
                        }
                        else
                        { 
                            // Otherwise Flag1 is the trimmed flag, while Flag keeps any
                            // surrounding spaces.
                            parameter.Flag1 = parameter.Flag.Trim();
                        }
                        // MemorySize is read as a decimal 16-bit integer and stored as hex: "16"
                        // becomes "10", and a value above 32767 throws OverflowException, ending
                        // the parse with 4.
                        parameter.ParameterMemorySize = Convert.ToString(Convert.ToInt16(parameterStr.Attribute("MemorySize").Value.ToString()), 16);
                        parameter.ParameterConvertType = parameterStr.Attribute("ConvertType").Value.ToString();
                        parameter.ParameterType = parameterStr.Attribute("ParameterType").Value.ToString();
                        // Startbit and Endbit are required only for BIT parameters and stay unset
                        // for every other type.
                        if (parameter.ParameterType.Trim().ToUpper() == "BIT")
                        {
                            parameter.Startbit = parameterStr.Attribute("Startbit").Value.ToString();
                            parameter.Endbit = parameterStr.Attribute("Endbit").Value.ToString();
                        }
                        parameter.ParameterDefaultValue = parameterStr.Attribute("defaultValue").Value.ToString();
                        parameter.ParameterFactor = parameterStr.Attribute("factor").Value.ToString();
                        parameter.ParameterOffset = parameterStr.Attribute("offset").Value.ToString();
                        parameter.ParameterValue = parameterStr.Attribute("value").Value.ToString();
                        parameter.ParameterUnit = parameterStr.Attribute("unit").Value.ToString();
                        parameter.ParameterLength = parameterStr.Attribute("length").Value.ToString();
                        parameter.ParameterDataType = parameterStr.Attribute("dataType").Value.ToString();
                        parameter.MaserAndSlave = parameterStr.Attribute("MaserAndSlave").Value.ToString();
                        parameter.ParameterDescription = parameterStr.Attribute("description").Value.ToString();
                        parameter.ParameterImage = parameterStr.Attribute("image").Value.ToString();
                        parameter.ParameterEOL = parameterStr.Attribute("EOL").Value.ToString();
                        parameter.Upper = parameterStr.Attribute("upper").Value.ToString();
                        parameter.Lower = parameterStr.Attribute("lower").Value.ToString();
                        parameter.Axis = parameterStr.Attribute("axis").Value.ToString();
                        parameter.Coaxial = parameterStr.Attribute("coaxial").Value.ToString();
                        // Parameter_Value is the text content of the parameter element, separate
                        // from its value attribute.
                        parameter.Parameter_Value = parameterStr.Value.ToString();
                        parameter.ColumnCount = 0;
                        // MaserAndSlave "x;y" sets Maser to x and Slave to y; "TRUE" in any case
                        // sets both to TRUE; any other value, including "FALSE", gives Maser TRUE
                        // and Slave FALSE.
                        if (parameter.MaserAndSlave.Contains(';'))
                        {
                            List<string> MSParameter = parameter.MaserAndSlave.Split(';').ToList();
                            parameter.Maser = MSParameter[0];
                            parameter.Slave = MSParameter[1];
                        }
                        else if(parameter.MaserAndSlave.ToUpper() == "TRUE")
                        {
                            parameter.Maser = "TRUE";
                            parameter.Slave = "TRUE";
                        }
                        else                  
                        {
                            parameter.Maser = "TRUE";
                            parameter.Slave = "FALSE";
                        }
                        infor.Paras.Add(parameter);
                    }               
                    infors.Add(infor);
                }
                // A blank version selects the first block; a file with no blocks makes infors[0]
                // throw, and the call returns 4.
                if (version.Trim() == "")
                {
                    Infor = infors[0];                
                }
                else
                {
                    // The match is a substring test, so a requested "Version12" also matches a
                    // block listing "Version1"; an empty token (e.g. from a trailing ';') is
                    // skipped. The break exits only the inner loop, so the last matching block
                    // wins. When nothing matches, Infor is left as passed in and 0 is still
                    // returned.
                    for (int i = 0; i < infors.Count; i++)
                    { 
                        List<string> versions = new List<string>();
                        versions.AddRange(infors[i].Version.Split(';').ToList());
                        for (int j = 0; j < versions.Count; j++)
                        {
                            if (versions[j].Trim() != "" && version.Contains(versions[j].Trim()))
                            {
                                Infor = infors[i];
                                break;                        
                            }
                        }

                    }

                }
                return 0;
            }
            catch (System.Exception)
            {
                // 4 covers every failure, from a missing file to a bad attribute. Infor is
                // assigned only after all blocks have parsed, so on failure it keeps the caller's
                // value.
                return 4;
            }
        }
    }
}
