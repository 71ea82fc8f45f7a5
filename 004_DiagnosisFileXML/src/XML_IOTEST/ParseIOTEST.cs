/*
 * Loads an IO-test definition XML file, decrypting it when possible, into an IOTestVersions tree
 * of versions, groups, control items and data-flow parameters. ParseIOTESTXML only builds that
 * tree. setIOTESTXML walks the same file in the same order and overwrites group names, group
 * descriptions and control item names with values from a caller-supplied tree, matched by
 * position. It then re-encrypts the document if it was read encrypted and saves it in place. Both
 * methods report 0 for success and -1 for any exception, so the supplied tree must have the file's
 * layout, as ParseIOTESTXML produces it.
 */
using DiagnosisFile_XML.XML_IOTEST;
using DiagnosisFile_XML.XML_Protocol;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow;
using VelmeFen.Redevelopment.CommonOperation;

namespace DiagnosisFile_XML.XML_IOTEST
{
    /// <summary>
    /// Holds no fields, so each call reopens and re-reads the file and calls share no state.
    /// </summary>
    public class ParseIOTEST
    {
        /// <summary>
        /// The out parameter gets a fresh IOTestVersions before anything can fail. On -1 it keeps
        /// whatever was built so far: only versions whose whole element parsed are in the list, or
        /// the list is null if reading the root failed.
        /// </summary>
        public int ParseIOTESTXML(string path, out IOTestVersions versions)
        {
            versions = new IOTestVersions();
            try
            {
                XDocument xd = new XDocument();
                // A false result from XMLDecrypt makes the method read the same path as plain XML,
                // so encrypted and unencrypted files are both accepted.
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xd))
                {
                    xd = XDocument.Load(path);
                }
                //把xml导入XDocument对象里，以便操作。

                XElement xmlTree = xd.Element("diagsmart");
                versions.versions = new List<IOTestVersion>();
                //    定义根对象返回值
                var versionss = xmlTree.Elements().Select(item => item);
                foreach (var item in versionss)
                {
                    IOTestVersion version = new IOTestVersion();
                    version.Version = new List<string>();
                    // A value such as "a;b" becomes ["a","b"], and an empty attribute gives one
                    // empty string. A missing attribute makes Attribute return null and the whole
                    // parse fail, so version, readby, FLAG, ConvertMethod, ENDIAN4IOCONTROLL and
                    // ENDIAN4FLAG are required.
                    version.Version.AddRange(item.Attribute("version").Value.ToString().Split(';'));
                    version.Readby = new List<string>();
                    version.Readby.AddRange(item.Attribute("readby").Value.ToString().Split(';'));
                    version.Flag = new List<string>();
                    version.Flag.AddRange(item.Attribute("FLAG").Value.ToString().Split(';'));
                    version.ConvertType = new List<string>();
                    version.ConvertType.AddRange(item.Attribute("ConvertMethod").Value.ToString().Split(';'));
                    version.Endian = item.Attribute("ENDIAN4IOCONTROLL").Value;
                    // Optional attributes work by catching the NullReferenceException from a
                    // missing attribute and falling back to a default: BIG, false or an empty
                    // string.
                    try
                    {
                        version.Endian4daflow = item.Attribute("ENDIAN4DATAFLOW").Value;
                    }
                    catch
                    {
                        version.Endian4daflow = "BIG";
                    }
                    try
                    {
                        version.Warning = item.Attribute("Warning").Value;
                    }
                    catch
                    {
                        version.Warning = "false";
                    }
                    try
                    {
                        version.Button = item.Attribute("Button").Value;
                    }
                    catch
                    {
                        version.Button = "";
                    }
                    version.Endian4Flag = item.Attribute("ENDIAN4FLAG").Value;
                    //定义一个XelementIO功能IOtest节点
                    var items = item.Elements().Select(item_sub => item_sub);
                    version.Groups = new List<IOTESTGroup>();
                    foreach (var item_sub in items)
                    {
                        //声明一个IOTEST对象
                        IOTESTGroup iotest = new IOTESTGroup();
                        iotest.DataFlow_Parameters = new List<DataFlow_Parameter>();
                        version.Groups.Add(iotest);

                        iotest.Type = item_sub.Attribute("type").Value;
                        iotest.Readby = item_sub.Attribute("readby").Value;
                        iotest.SubFunc = item_sub.Attribute("subFunc").Value;
                        string flag = "";
                        // Only a lowercase 0x prefix is removed, so "0x2F01" becomes "2F01", while
                        // "0X2F01" reaches String2ByteList unchanged.
                        if (item_sub.Attribute("flag").Value.StartsWith("0x"))
                        {
                            flag = item_sub.Attribute("flag").Value.Substring(2);
                        }
                        else
                        {
                            flag = item_sub.Attribute("flag").Value;
                        }
                        iotest.Flag = Phase.String2ByteList(flag);
                        string flag4read = "";
                        if (item_sub.Attribute("flag4Read").Value.StartsWith("0x"))
                        {
                            flag4read = item_sub.Attribute("flag4Read").Value.Substring(2);
                        }
                        else
                        {
                            flag4read = item_sub.Attribute("flag4Read").Value;
                        }
                        iotest.Flag4Read = Phase.String2ByteList(flag4read);
                        iotest.Name = item_sub.Attribute("name").Value;
                        iotest.Description = item_sub.Attribute("description").Value;
                        iotest.Img = item_sub.Attribute("image").Value;
                        iotest.Unit = item_sub.Attribute("unit").Value;
                        // Parsed with the invariant culture, so the dot is always the decimal
                        // separator whatever the machine's culture.
                        iotest.Factor = double.Parse(item_sub.Attribute("factor").Value, CultureInfo.InvariantCulture);
                        iotest.Offset = double.Parse(item_sub.Attribute("offset").Value, CultureInfo.InvariantCulture);
                        // StartBit and EndBit must be plain integers. A missing attribute or a
                        // non-numeric value throws and ends the parse with -1.
                        iotest.StartBit = int.Parse(item_sub.Attribute("startBit").Value);
                        iotest.EndBit = int.Parse(item_sub.Attribute("endBit").Value);
                        // All four optional attributes share one try block. If any is missing, all
                        // four fall back to the defaults, even those already read:
                        // DATATYPE="ulong" with no VALUEENDIAN ends as DATATYPE "SLONG".
                        try
                        {
                            iotest.DATATYPE = item_sub.Attribute("DATATYPE").Value.ToUpper();
                            iotest.MAXVALUE = item_sub.Attribute("MAXVALUE").Value;
                            iotest.MINVALUE = item_sub.Attribute("MINVALUE").Value;
                            iotest.VALUEENDIAN = item_sub.Attribute("VALUEENDIAN").Value.ToUpper();
                        }
                        catch
                        {
                            iotest.DATATYPE = "SLONG";
                            iotest.MAXVALUE = "";
                            iotest.MINVALUE = "";
                            iotest.VALUEENDIAN = "BIG";
                        }
                        iotest.Items = new List<IOControlItem>();
                        // Only children named exactly IOControlITEM become control items. Element
                        // names are case-sensitive, so other children of the group are skipped
                        // here.
                        var items_sub = item_sub.Elements("IOControlITEM").Select(item_sub2 => item_sub2);

                        foreach (var item_sub2 in items_sub)
                        {


                            IOControlItem iocontrolitem = new IOControlItem();
                            iocontrolitem.Name = item_sub2.Element("Name").Value;
                            iocontrolitem.Value = item_sub2.Element("Value").Value;
                            iocontrolitem.Length = item_sub2.Element("Length").Value;
                            iocontrolitem.Time = item_sub2.Element("Time").Value;
                            // Type comes from an attribute while the other fields are child
                            // elements. Any of them missing, except Comment, fails the whole
                            // parse.
                            iocontrolitem.Type = item_sub2.Attribute("type").Value;
                            iocontrolitem.TransmitNumber = item_sub2.Element("TransmitNumber").Value;
                            try
                            {
                                iocontrolitem.Comment = item_sub2.Element("Comment").Value;
                            }
                            catch
                            {
                                iocontrolitem.Comment = "";
                            }
                            iotest.Items.Add(iocontrolitem);
                        }
                        // Data-flow parameters come from Table_Local_DataFlow_ECUTemplate
                        // children, read in document order.
                        var items_sub_2 = item_sub.Elements("Table_Local_DataFlow_ECUTemplate").Select(item_sub3 => item_sub3);
                        foreach (var item_sub3 in items_sub_2)
                        {

                            DataFlow_Parameter dot = new DataFlow_Parameter();
                            dot.Condition = item_sub3.Attribute("condition").Value;
                            dot.Scalecondition = item_sub3.Attribute("scalecondition").Value;
                            dot.Readby = item_sub3.Attribute("readby").Value;
                            dot.NAME = item_sub3.Element("NAME").Value;
                            dot.Flag = item_sub3.Element("FLAG").Value;
                            dot.StartBit = item_sub3.Element("StartBit").Value;
                            dot.EndBit = item_sub3.Element("EndBit").Value;
                            dot.UNIT = item_sub3.Element("UNIT").Value;
                            dot.COMPU_METHOD = item_sub3.Element("COMPU_METHOD").Value;
                            dot.DATATYPE = item_sub3.Element("DATATYPE").Value;
                            dot.MINVALUE = item_sub3.Element("MINVALUE").Value;
                            dot.MAXVALUE = item_sub3.Element("MAXVALUE").Value;
                            dot.Description = item_sub3.Element("Description").Value;
                            dot.Coefficients = new DataFlow_Coefficients();
                            //numerator
                            List<string> Numerator = new List<string>();
                            // The first three children of COMPU_PARAMS/root/NUMERATOR become
                            // Factor_a, Factor_b and Factor_c in order. Extras are ignored; fewer
                            // than three throws and the method returns -1.
                            var items_sub4 = item_sub3.Element("COMPU_PARAMS").Element("root").Element("NUMERATOR").Elements().Select(item_sub4 => item_sub4);
                            foreach (var item_sub5 in items_sub4)
                            {
                                Numerator.Add(item_sub5.Value);
                            }
                            dot.Coefficients.Factor_a = Numerator[0];
                            dot.Coefficients.Factor_b = Numerator[1];
                            dot.Coefficients.Factor_c = Numerator[2];
                            //denominator
                            List<string> Denominator = new List<string>();
                            var items_sub6 = item_sub3.Element("COMPU_PARAMS").Element("root").Element("DENOMINATOR").Elements().Select(item_sub5 => item_sub5);
                            foreach (var item_sub6 in items_sub6)
                            {
                                Denominator.Add(item_sub6.Value);
                            }
                            // DENOMINATOR follows the same rule: its first three children become
                            // Factor_d, Factor_e and Factor_f.
                            dot.Coefficients.Factor_d = Denominator[0];
                            dot.Coefficients.Factor_e = Denominator[1];
                            dot.Coefficients.Factor_f = Denominator[2];
                            iotest.DataFlow_Parameters.Add(dot);
                        }

                        
                    }
                    //将原来版本对象添加到List<>中
                    versions.versions.Add(version);
                }
                return 0;
            }
            catch (Exception)
            {
                // Every exception, from file access to a missing node or a bad number, collapses
                // into -1 with no detail kept.
                return-1;
            }
        }

        //存储数据修改到文件
        public int setIOTESTXML(string path, IOTestVersions versionss)
        {
            IOTestVersions versions = new IOTestVersions();
            // A local tree is rebuilt from the file just as in ParseIOTESTXML. The caller's data
            // reaches the file only through the XML nodes overwritten below, which the final Save
            // writes out.
            try
            {
                XDocument xd = new XDocument();
                // bok is kept so that a file read encrypted is encrypted again before saving, and
                // a plain file is saved as plain XML.
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xd);
                if (!bok)
                {
                    xd = XDocument.Load(path);
                }
                //把xml导入XDocument对象里，以便操作。

                XElement xmlTree = xd.Element("diagsmart");
                versions.versions = new List<IOTestVersion>();
                //    定义根对象返回值
                var versionss_sub = xmlTree.Elements().Select(item => item);
                // Counts version elements in document order. It must stay in step with the
                // position in versionss.versions that is read from during the walk.
                int versionss_index = 0;
                foreach (var item in versionss_sub)
                {
                    IOTestVersion version = new IOTestVersion();
                    version.Version = new List<string>();
                    version.Version.AddRange(item.Attribute("version").Value.ToString().Split(';'));
                    version.Readby = new List<string>();
                    version.Readby.AddRange(item.Attribute("readby").Value.ToString().Split(';'));
                    version.Flag = new List<string>();
                    version.Flag.AddRange(item.Attribute("FLAG").Value.ToString().Split(';'));
                    version.ConvertType = new List<string>();
                    version.ConvertType.AddRange(item.Attribute("ConvertMethod").Value.ToString().Split(';'));
                    version.Endian = item.Attribute("ENDIAN4IOCONTROLL").Value;
                    try
                    {
                        version.Endian4daflow = item.Attribute("ENDIAN4DATAFLOW").Value;
                    }
                    catch
                    {
                        version.Endian4daflow = "BIG";
                    }
                    try
                    {
                        version.Warning = item.Attribute("Warning").Value;
                    }
                    catch
                    {
                        version.Warning = "false";
                    }
                    try
                    {
                        version.Button = item.Attribute("Button").Value;
                    }
                    catch
                    {
                        version.Button = "";
                    }
                    version.Endian4Flag = item.Attribute("ENDIAN4FLAG").Value;
                    //定义一个XelementIO功能IOtest节点
                    var items = item.Elements().Select(item_sub => item_sub);
                    version.Groups = new List<IOTESTGroup>();
                    // Reset for each version, so it indexes Groups within the current version
                    // only.
                    int items_index = 0;
                    foreach (var item_sub in items)
                    {
                        //声明一个IOTEST对象
                        IOTESTGroup iotest = new IOTESTGroup();
                        iotest.DataFlow_Parameters = new List<DataFlow_Parameter>();
                        version.Groups.Add(iotest);

                        iotest.Type = item_sub.Attribute("type").Value;
                        iotest.Readby = item_sub.Attribute("readby").Value;
                        iotest.SubFunc = item_sub.Attribute("subFunc").Value;
                        string flag = "";
                        if (item_sub.Attribute("flag").Value.StartsWith("0x"))
                        {
                            flag = item_sub.Attribute("flag").Value.Substring(2);
                        }
                        else
                        {
                            flag = item_sub.Attribute("flag").Value;
                        }
                        iotest.Flag = Phase.String2ByteList(flag);
                        string flag4read = "";
                        if (item_sub.Attribute("flag4Read").Value.StartsWith("0x"))
                        {
                            flag4read = item_sub.Attribute("flag4Read").Value.Substring(2);
                        }
                        else
                        {
                            flag4read = item_sub.Attribute("flag4Read").Value;
                        }
                        iotest.Flag4Read = Phase.String2ByteList(flag4read);
                        iotest.Name = item_sub.Attribute("name").Value;
                        // The old name goes into the rebuilt tree, then the attribute is
                        // overwritten by position. In the second version's third group element it
                        // takes versionss.versions[1].Groups[2].Name. If the caller's tree is
                        // shorter, the index throws and nothing is saved, because saving happens
                        // only after the walk.
                        item_sub.Attribute("name").Value = versionss.versions[versionss_index].Groups[items_index].Name;
                        iotest.Description = item_sub.Attribute("description").Value;
                        // Description is replaced the same way. Image, unit, factor, offset, bits
                        // and flags stay as they are in the file.
                        item_sub.Attribute("description").Value = versionss.versions[versionss_index].Groups[items_index].Description;
                        iotest.Img = item_sub.Attribute("image").Value;
                        iotest.Unit = item_sub.Attribute("unit").Value;
                        iotest.Factor = double.Parse(item_sub.Attribute("factor").Value, CultureInfo.InvariantCulture);
                        iotest.Offset = double.Parse(item_sub.Attribute("offset").Value, CultureInfo.InvariantCulture);
                        iotest.StartBit = int.Parse(item_sub.Attribute("startBit").Value);
                        iotest.EndBit = int.Parse(item_sub.Attribute("endBit").Value);
                        try
                        {
                            iotest.DATATYPE = item_sub.Attribute("DATATYPE").Value.ToUpper();
                            iotest.MAXVALUE = item_sub.Attribute("MAXVALUE").Value;
                            iotest.MINVALUE = item_sub.Attribute("MINVALUE").Value;
                            iotest.VALUEENDIAN = item_sub.Attribute("VALUEENDIAN").Value.ToUpper();
                        }
                        catch
                        {
                            iotest.DATATYPE = "SLONG";
                            iotest.MAXVALUE = "";
                            iotest.MINVALUE = "";
                            iotest.VALUEENDIAN = "BIG";
                        }
                        iotest.Items = new List<IOControlItem>();
                        var items_sub = item_sub.Elements("IOControlITEM").Select(item_sub2 => item_sub2);
                        // Reset for each group, so it indexes Items within the current group only.
                        int items_sub_index = 0;
                        foreach (var item_sub2 in items_sub)
                        {


                            IOControlItem iocontrolitem = new IOControlItem();
                            iocontrolitem.Name = item_sub2.Element("Name").Value;
                            // Only the Name child of each control item is written back. Value,
                            // Length, Time, type, TransmitNumber and Comment keep their file
                            // contents.
                            item_sub2.Element("Name").Value = versionss.versions[versionss_index].Groups[items_index].Items[items_sub_index].Name;
                            iocontrolitem.Value = item_sub2.Element("Value").Value;
                            iocontrolitem.Length = item_sub2.Element("Length").Value;
                            iocontrolitem.Time = item_sub2.Element("Time").Value;
                            iocontrolitem.Type = item_sub2.Attribute("type").Value;
                            iocontrolitem.TransmitNumber = item_sub2.Element("TransmitNumber").Value;
                            try
                            {
                                iocontrolitem.Comment = item_sub2.Element("Comment").Value;
                            }
                            catch
                            {
                                iocontrolitem.Comment = "";
                            }
                            iotest.Items.Add(iocontrolitem);
                            items_sub_index++;
                        }
                        var items_sub_2 = item_sub.Elements("Table_Local_DataFlow_ECUTemplate").Select(item_sub3 => item_sub3);
                        // Data-flow parameters are read here, but none of their nodes are written
                        // back.
                        foreach (var item_sub3 in items_sub_2)
                        {

                            DataFlow_Parameter dot = new DataFlow_Parameter();
                            dot.Condition = item_sub3.Attribute("condition").Value;
                            dot.Scalecondition = item_sub3.Attribute("scalecondition").Value;
                            dot.Readby = item_sub3.Attribute("readby").Value;
                            dot.NAME = item_sub3.Element("NAME").Value;
                            dot.Flag = item_sub3.Element("FLAG").Value;
                            dot.StartBit = item_sub3.Element("StartBit").Value;
                            dot.EndBit = item_sub3.Element("EndBit").Value;
                            dot.UNIT = item_sub3.Element("UNIT").Value;
                            dot.COMPU_METHOD = item_sub3.Element("COMPU_METHOD").Value;
                            dot.DATATYPE = item_sub3.Element("DATATYPE").Value;
                            dot.MINVALUE = item_sub3.Element("MINVALUE").Value;
                            dot.MAXVALUE = item_sub3.Element("MAXVALUE").Value;
                            dot.Description = item_sub3.Element("Description").Value;
                            dot.Coefficients = new DataFlow_Coefficients();
                            //numerator
                            List<string> Numerator = new List<string>();
                            var items_sub4 = item_sub3.Element("COMPU_PARAMS").Element("root").Element("NUMERATOR").Elements().Select(item_sub4 => item_sub4);
                            foreach (var item_sub5 in items_sub4)
                            {
                                Numerator.Add(item_sub5.Value);
                            }
                            dot.Coefficients.Factor_a = Numerator[0];
                            dot.Coefficients.Factor_b = Numerator[1];
                            dot.Coefficients.Factor_c = Numerator[2];
                            //denominator
                            List<string> Denominator = new List<string>();
                            var items_sub6 = item_sub3.Element("COMPU_PARAMS").Element("root").Element("DENOMINATOR").Elements().Select(item_sub5 => item_sub5);
                            foreach (var item_sub6 in items_sub6)
                            {
                                Denominator.Add(item_sub6.Value);
                            }
                            dot.Coefficients.Factor_d = Denominator[0];
                            dot.Coefficients.Factor_e = Denominator[1];
                            dot.Coefficients.Factor_f = Denominator[2];                            
                            iotest.DataFlow_Parameters.Add(dot);
                        }

                        // Incremented after the group's items and data-flow parameters are done,
                        // so the next group element maps to the next Groups entry.
                        items_index++;
                    }
                    //将原来版本对象添加到List<>中
                    versions.versions.Add(version);
                    versionss_index++;
                }
                // For a file that was decrypted, XMLEncrypt replaces xd with its encrypted form.
                // If that fails, the method returns -1 and leaves the file untouched.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xd, ref xd))
                {
                    return -1;
                }
                // Overwrites the file at path. A failure here, such as a read-only file, is caught
                // and returns -1.
                xd.Save(path);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

    }
}
