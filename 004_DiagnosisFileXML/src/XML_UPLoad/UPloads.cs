/*
 * Loads upload parameter configuration from an XML file whose root is diagsmart into a list of
 * UPLoadVersion objects, each holding a list of upLoadParameter objects. LoadAnalyseConfig tries
 * the decrypt call first and falls back to a plain XML load. It treats every root child as one
 * version read from its attributes and every child of that as one parameter, storing attribute
 * values as strings without conversion. It fills the list of the object passed by reference and
 * returns 0 on success or 1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

namespace DiagnosisFile_XML.XML_UPLoad
{
    /// <summary>
    /// 参数配置读写XML
    /// </summary>
    public class UPloads
    {
        /// <summary>
        ///  参数配置的参数集
        /// </summary>
        private List<UPLoadVersion> upLoadVersions;

        /// <summary>
        /// Exposes the same list that LoadAnalyseConfig builds; the setter replaces it outright.
        /// </summary>
        public List<UPLoadVersion> UpLoadVersions
        {
            get { return upLoadVersions; }
            set { upLoadVersions = value; }
        }
                /// <summary>
        /// xml转datamodel
        /// </summary>
        /// <param name="Path"></param>
        /// <param name="UPLoads"></param>
        /// <returns></returns>
        public virtual int LoadAnalyseConfig(string Path, ref UPloads UPLoads)
        {
            try
            {
                XDocument doc = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(Path, ref doc))
                {
                    doc = XDocument.Load(Path);
                }
                // The target's list is replaced before parsing, so after a return of 1 it keeps
                // the versions completed before the failure. A null UPLoads throws here and also
                // returns 1.
                UPLoads.upLoadVersions = new List<UPLoadVersion>();
                var Datas = from item in doc.Element("diagsmart").Elements()
                                 select item;
                UPLoadVersion UpLoadVersion = new UPLoadVersion();
                foreach (var data in Datas)
                {
                    UpLoadVersion = new UPLoadVersion();
                    UpLoadVersion.UpLoadParameters = new List<upLoadParameter>();
                    // All these version attributes are required, and names are case-sensitive:
                    // version, flagType and ENDIAN4FLAG must be written exactly as here. A missing
                    // one throws and ends the whole load with 1.
                    UpLoadVersion.Version = data.Attribute("version").Value.ToString();
                    UpLoadVersion.Length = data.Attribute("Length").Value.ToString();
                    UpLoadVersion.FLAG = data.Attribute("FLAG").Value.ToString();
                    UpLoadVersion.DataType = data.Attribute("DataType").Value.ToString();
                    UpLoadVersion.ECUType = data.Attribute("ECUType").Value.ToString();
                    UpLoadVersion.FLAGType = data.Attribute("flagType").Value.ToString();
                    UpLoadVersion.ConvertMethod = data.Attribute("ConvertMethod").Value.ToString();
                    UpLoadVersion.ENDIAN = data.Attribute("ENDIAN").Value.ToString();
                    UpLoadVersion.ENDIANFlag = data.Attribute("ENDIAN4FLAG").Value.ToString();

                    var upload_Parameters = from item in data.Elements()
                                              select item;
                    upLoadParameter upLoadParameter = new upLoadParameter();
                    foreach (var upload_Parameter in upload_Parameters)
                    {
                        upLoadParameter = new upLoadParameter();
                        upLoadParameter.StartAddress = upload_Parameter.Attribute("StartAddress").Value.ToString();
                        upLoadParameter.EndAddress = upload_Parameter.Attribute("EndAddress").Value.ToString();
                        upLoadParameter.LengthPerBlock = upload_Parameter.Attribute("LengthPerBlock").Value.ToString();
                        upLoadParameter.EOLAreas = upload_Parameter.Attribute("EOLAreas").Value.ToString();
                        upLoadParameter.RequestLength = upload_Parameter.Attribute("RequestLength").Value.ToString();
                        // LengthTransmit is optional. When it is absent, Attribute returns null,
                        // .Value throws and the catch copies RequestLength; for example,
                        // RequestLength="8" with no LengthTransmit gives LengthTransmit "8".
                        try
                        {
                            upLoadParameter.LengthTransmit = upload_Parameter.Attribute("LengthTransmit").Value.ToString();
                        }
                        catch
                        {
                            upLoadParameter.LengthTransmit = upLoadParameter.RequestLength;
                        }
                        // AddExchange is optional and defaults to the string "false" when absent.
                        try
                        {
                            upLoadParameter.AddExchange = upload_Parameter.Attribute("AddExchange").Value.ToString();
                        }
                        catch
                        {
                            upLoadParameter.AddExchange = "false";
                        }
                        // FileSave is required like the attributes above it; a missing one aborts
                        // the load with 1.
                        upLoadParameter.FileSave= upload_Parameter.Attribute("FileSave").Value.ToString();
                        UpLoadVersion.UpLoadParameters.Add(upLoadParameter);
                    }

                    // A version is added only after all its parameters parse, so a failure inside
                    // one version leaves that version out of the list.
                    UPLoads.upLoadVersions.Add(UpLoadVersion);
                }
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }

        }

    }
}
