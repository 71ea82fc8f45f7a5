/*
 * Reads and edits a diagnostic adapter configuration XML whose root is DiagAdapters, holding
 * DiagAdapter elements with hardware interfaces, pins, driver DLLs and optional jumper interfaces.
 * Every method first tries DiagXMLDecrypt.XMLDecrypt and, when that returns false, loads the file
 * as plain XML, so both encrypted and plain files are accepted. ParseAdapterMethod builds an
 * HInterfaceBase from the selected adapter and GetAdapterNameInfoAll lists adapter names with
 * their icons. SetAdapterSelected and the two SetAdapterParam overloads change select and busrate
 * attributes and write the file back, re-encrypting only when it was read encrypted. Results are
 * integer codes, with 255 for any exception.
 */
using DiagEncrypt;
using DiagSmartLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.HInterface;
using VelmeFen.Redevelopment.BusinessLayer.Terminal;

namespace DiagnosisFile_XML.XML_Adapter
{
    /// <summary>
    /// 解析adaptors文件
    /// </summary>
    public class ParseAdapter
    {
        /// <summary>
        /// 解析Adapter文件
        /// </summary>
        /// <param name="DocumentPath">adaptors文件路径</param>
        /// <param name="interfaceBase">返回的对象</param>
        /// <returns>0表示成功，其他表示失败，255表示动态库未知异常</returns>
        public static int ParseAdapterMethod(string DocumentPath,out HInterfaceBase interfaceBase)
        {
            // Any exception inside is turned into code 255 with interfaceBase set to null,
            // including a NullReferenceException from a missing required attribute and an
            // Enum.Parse or bool.Parse failure.
            try
            {
                // Created before the loop, so when no adapter is selected the caller gets this
                // empty object together with code 8 rather than null.
                interfaceBase = new HInterfaceBase();
                // The empty document is passed by ref so XMLDecrypt can replace it with the
                // decrypted content; when decryption reports false the file is read as plain XML,
                // and a failed plain load throws into the 255 path.
                XDocument _xdoc = new XDocument();
                //解密
                if (!DiagXMLDecrypt.XMLDecrypt(DocumentPath, ref _xdoc))
                {
                    //如果解密失败就是没加密做的处理
                    _xdoc = XDocument.Load(DocumentPath);
                }
                // Descendants also finds DiagAdapter elements nested below direct children; a
                // missing DiagAdapters root makes Element return null and ends in the 255 path.
                var _adapters = from adapter in _xdoc.Element("DiagAdapters").Descendants("DiagAdapter")
                                select adapter;
                foreach (XElement _adapter in _adapters)
                {
                    // The comparison ignores letter case, so "True" and "true" both qualify; only
                    // the first selected adapter in document order is parsed, because the loop
                    // returns 0 right after filling it. A missing select attribute throws and
                    // gives 255.
                    if (_adapter.Attribute("select").Value.ToUpper() != "TRUE")
                    { continue; }
                    interfaceBase.TerminalName = _adapter.Attribute("name").Value.ToString();
                    interfaceBase.HardwareVersion = _adapter.Attribute("hardwareVersion").Value.ToString();
                    interfaceBase.TerminalDescription = _adapter.Attribute("description").Value.ToString();
                    interfaceBase.Icon = _adapter.Attribute("icon").Value.ToString();
                    interfaceBase.Company = _adapter.Attribute("company").Value.ToString();
                    // Enum.Parse here is case-sensitive, so type must match a
                    // HinterfaceConnectionType member name exactly, while standard below is
                    // upper-cased first and must match an upper-case HInterfaceStandard name.
                    interfaceBase.ConnectionType = (HinterfaceConnectionType)Enum.Parse(
                        typeof(HinterfaceConnectionType), _adapter.Attribute("type").Value.ToString());
                    interfaceBase.Standard = (HInterfaceStandard)Enum.Parse(
                        typeof(HInterfaceStandard), _adapter.Attribute("standard").Value.ToString().ToUpper());
                    interfaceBase.TeminalClass = _adapter.Attribute("class").Value.ToString();
                    interfaceBase.VID = _adapter.Attribute("vid").Value;
                    interfaceBase.PID = _adapter.Attribute("pid").Value;
                    // typeclass is optional; when absent, TypeClass keeps whatever value the new
                    // HInterfaceBase gives it.
                    if(_adapter.Attribute("typeclass") != null)
                        interfaceBase.TypeClass = _adapter.Attribute("typeclass").Value;
                    // powervoltage is optional: a missing attribute throws on .Value and is
                    // caught, leaving an empty string.
                    try
                    {
                        interfaceBase.Powervoltage = _adapter.Attribute("powervoltage").Value;
                    }
                    catch
                    {
                        interfaceBase.Powervoltage = "";
                    }
                    // sampoint is read as a decimal 16-bit integer and stored as lowercase
                    // hexadecimal, e.g. "26" becomes 26 and then "1a"; a missing attribute,
                    // non-numeric text or a value outside the Int16 range all fall back to an
                    // empty string.
                    try
                    {
                        interfaceBase.Sampoint= Convert.ToString(Convert.ToInt16(_adapter.Attribute("sampoint").Value), 16); ;
                    }
                    catch
                    {
                        interfaceBase.Sampoint = "";
                    }

                    // mode defaults to "0" when the attribute is missing.
                    try
                    {
                      interfaceBase.Mode=_adapter.Attribute("mode").Value;
                    }
                    catch
                    {
                        interfaceBase.Mode = "0";
                    }

                    

                    // The three lists are replaced here, so they hold only the entries of this
                    // adapter. HardwareInterfaces is required; if it is absent Element returns
                    // null and the method returns 255.
                    interfaceBase.HHardwareInterfaces = new List<HHardwareInterface>();
                    foreach (XElement _item in _adapter.Element("HardwareInterfaces").Descendants("HardwareInterface"))
                    {
                        // bool.Parse accepts True or False in any letter case but throws on other
                        // text such as 1; the timeout is kept as text.
                        HHardwareInterface _hhardwareInterface = new HHardwareInterface()
                        {
                            Type = (HInterfaceType)Enum.Parse(typeof(HInterfaceType), _item.Attribute("type").Value.ToString()),
                            ChannelID = _item.Attribute("channelID").Value.ToString(),
                            Description = _item.Attribute("description").Value.ToString(),
                            IsSelect = bool.Parse(_item.Attribute("select").Value.ToString()),
                            TimeOut = _item.Attribute("timeout").Value.ToString(),
                            TerminalPins = new List<HInterfacePin>()
                        };
                        // Pins are taken from every depth below the interface and added in
                        // document order; busrate and number must parse as integers.
                        foreach (XElement _subItem in from subItem in _item.Descendants("Pin")
                                                      select subItem)
                        {
                            HInterfacePin Pin = new HInterfacePin()
                            {
                                Busrate = int.Parse(_subItem.Attribute("busrate").Value.ToString()),
                                PinNumber = int.Parse(_subItem.Attribute("number").Value.ToString()),
                                PinClass = _subItem.Attribute("class").Value.ToString(),
                                Channel = _subItem.Attribute("channel").Value.ToString(),
                                PinDescription = _subItem.Attribute("description").Value.ToString(),
                                IsSelect = bool.Parse(_subItem.Attribute("select").Value.ToString()),
                                PassFilter=_subItem.Attribute("passFilter").Value.ToString()
                            };
                            _hhardwareInterface.TerminalPins.Add(Pin);
                        }
                        interfaceBase.HHardwareInterfaces.Add(_hhardwareInterface);
                    }
                    interfaceBase.DllDrivers = new List<HInterfaceDLLDriver>();
                    // Each DriverDLL contributes its path and version strings; a missing
                    // DriverDLLs element leads to 255.
                    foreach (XElement _item in from item in _adapter.Element("DriverDLLs").Descendants("DriverDLL")
                                               select item)
                    {
                        HInterfaceDLLDriver _dllDriver = new HInterfaceDLLDriver()
                        {
                            Path = _item.Attribute("path").Value.ToString(),
                            Version = _item.Attribute("version").Value.ToString()
                        };
                        interfaceBase.DllDrivers.Add(_dllDriver);
                    }

                    interfaceBase.HJumperBoxInterfaces = new List<HJumpBoxInterface>();
                    // JumperInterfaces is optional: when no such element exists the jumper list
                    // stays empty instead of throwing.
                    if(_adapter.Descendants("JumperInterfaces").Count()>0)
                    {
                        foreach (XElement _item in from item in _adapter.Element("JumperInterfaces").Descendants("JumperInterface")
                                                   select item)
                        {
                            HJumpBoxInterface _dllDriver = new HJumpBoxInterface()
                            {
                                Type = (HInterfaceType)Enum.Parse(typeof(HInterfaceType), _item.Attribute("type").Value.ToString()),
                                ChannelID = _item.Attribute("channelID").Value.ToString(),
                                Description = _item.Attribute("description").Value.ToString(),
                                IsSelect = bool.Parse(_item.Attribute("select").Value.ToString()),
                                TerminalPins = new List<HJumpBoxPin>()
                            };
                            foreach (XElement _subItem in from subItem in _item.Descendants("JumpPin")
                                                          select subItem)
                            {
                                // Jump pins differ from hardware pins by carrying jumpNumber as
                                // text and resistance120 as a required boolean, and they have no
                                // busrate.
                                HJumpBoxPin Pin = new HJumpBoxPin()
                                {
                                    PinNumber = int.Parse(_subItem.Attribute("number").Value.ToString()),
                                    PinClass = _subItem.Attribute("class").Value.ToString(),
                                    Channel = _subItem.Attribute("channel").Value.ToString(),
                                    PinDescription = _subItem.Attribute("description").Value.ToString(),
                                    IsSelect = bool.Parse(_subItem.Attribute("select").Value.ToString()),
                                    JumperNumber=_subItem.Attribute("jumpNumber").Value.ToString(),
                                    Resistance120= bool.Parse(_subItem.Attribute("resistance120").Value.ToString())
                                };
                                _dllDriver.TerminalPins.Add(Pin);
                            }
                            interfaceBase.HJumperBoxInterfaces.Add(_dllDriver);
                        }
                    }
                    return 0;
                }
                // Reached when no DiagAdapter has select equal to TRUE, including a file with no
                // adapters at all.
                return 8;
            }
            catch (Exception)
            {
                // Any partly filled object is discarded, so callers see either a complete result
                // or null.
                interfaceBase = null;
                return 255;
            }
        }

        /// <summary>
        /// 读取所有Adapter名称
        /// </summary>
        /// <param name="DocumentPath">文件路径</param>
        /// <param name="adaptersdir">适配器名称与图标</param>
        /// <returns>0表示成功，非0表示失败，255表示动态库未知异常</returns>
        public static int GetAdapterNameInfoAll(string DocumentPath, ref Dictionary<string, string> adaptersdir)
        {
            try
            {
                XDocument _xdoc = new XDocument();
                //解密
                if (!DiagXMLDecrypt.XMLDecrypt(DocumentPath, ref _xdoc))
                {
                    _xdoc = XDocument.Load(DocumentPath);
                }
                // Unlike ParseAdapterMethod, this walks every adapter regardless of its select
                // attribute.
                var _adapters = from adapter in _xdoc.Element("DiagAdapters").Descendants("DiagAdapter")
                                select adapter;
                foreach (var _adapter in _adapters)
                {
                    // name and icon are required on every adapter; one missing attribute aborts
                    // the whole listing with 255.
                    string _title = _adapter.Attribute("name").Value.ToString();
                    string _iton = _adapter.Attribute("icon").Value.ToString();
                    // Duplicate names keep the first icon seen, and names already in the caller's
                    // dictionary are left unchanged, so repeated calls with the same dictionary
                    // accumulate entries without throwing.
                    if (!adaptersdir.ContainsKey(_title))
                    {
                        adaptersdir.Add(_title, _iton);
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                // Entries added before the failure stay in the caller's dictionary.
                return 255;
            }
        }

        /// <summary>
        /// 设置适配器（强制单选）
        /// </summary>
        /// <param name="DocumentPath">文档路径</param>
        /// <param name="adaptername">适配器名称</param>
        /// <returns>0表示成功255表示失败</returns>
        public static int SetAdapterSelected(string DocumentPath, string adaptername)
        {
            try
            {
                XDocument _xdoc = new XDocument();
                //判断是否是解密的文档
                bool _decode = DiagXMLDecrypt.XMLDecrypt(DocumentPath, ref _xdoc);
                if (!_decode)
                {
                    _xdoc = XDocument.Load(DocumentPath);
                }
                var _adapters = from adapter in _xdoc.Element("DiagAdapters").Descendants("DiagAdapter")
                                select adapter;
                foreach (var _adapter in _adapters)
                {
                    string _name = _adapter.Attribute("name").Value.ToString();
                    // The name comparison is exact and case-sensitive; every adapter with the
                    // matching name is set to True and all others to False, so a name that matches
                    // nothing leaves no adapter selected and ParseAdapterMethod would then return
                    // 8.
                    if (_name == adaptername)
                    {
                        _adapter.Attribute("select").SetValue("True");
                    }
                    else
                    {
                        _adapter.Attribute("select").SetValue("False");
                    }
                }

                XDocument _doc = new XDocument();
                if (_decode)
                {
                    // When re-encryption fails the method returns 255 before saving, so the file
                    // on disk is unchanged.
                    if (!DiagXMLDecrypt.XMLEncrypt(_xdoc, ref _doc))
                    {
                        return 255;
                    }
                    _doc.Save(DocumentPath);
                }
                else
                    _xdoc.Save(DocumentPath);
                return 0;
            }
            catch (Exception)
            {
                return 255;
            }
        }

        /// <summary>
        /// 设置波特率
        /// </summary>
        /// <param name="DocumentPath">文档路径</param>
        /// <param name="baudrate">波特率</param>
        /// <returns>0表示成功255表示失败</returns>
        public static int SetAdapterParam(string DocumentPath, string baudrate)
        {
            try
            {
                XDocument _xdoc = new XDocument();
                //判断是否是解密文档
                var _decode = DiagXMLDecrypt.XMLDecrypt(DocumentPath, ref _xdoc);
                if (!_decode)
                {
                    _xdoc = XDocument.Load(DocumentPath);
                }
                var _adapters = from adapter in _xdoc.Element("DiagAdapters").Descendants("DiagAdapter")
                                select adapter;
                // Every Pin of every hardware interface in every adapter gets the new busrate,
                // selected or not; the value is written as given without checking that it is a
                // number, so a non-integer makes a later ParseAdapterMethod fail with 255.
                foreach (var _adapter in _adapters)
                {
                   var _interfaces = from item in _adapter.Element("HardwareInterfaces").Descendants("HardwareInterface")
                                    select item;
                    foreach (var _item in _interfaces)
                    {
                        var _pins = from subItem in _item.Descendants("Pin")
                                   select subItem;
                        foreach (var _pin in _pins)
                        {
                            // Each pin must already have a busrate attribute; otherwise Attribute
                            // returns null, the method returns 255 and nothing is saved.
                            _pin.Attribute("busrate").Value = baudrate;
                        }
                    }
                }

                XDocument _doc = new XDocument();
                if (_decode)
                {
                    //加密
                    if (!DiagXMLDecrypt.XMLEncrypt(_xdoc, ref _doc))
                    {
                        return 255;
                    }
                    _doc.Save(DocumentPath);
                }
                else
                    _xdoc.Save(DocumentPath);
                return 0;
            }
            catch (Exception)
            {
                return 255;
            }
        }

        /// <summary>
        /// 设置波特率
        /// </summary>
        /// <param name="DocumentPath">文档路径</param>
        /// <param name="baudrate">波特率</param>
        /// <param name="pins">引脚号，逗号分隔</param>
        /// <param name="adapternameSelected">选中的适配器名称</param>
        /// <returns>0表示成功，-4表示没有匹配的引脚，255表示失败</returns>
        public static int SetAdapterParam(string DocumentPath, string baudrate,string pins,string adapternameSelected)
        {
            // Stays -4 unless at least one pin of the named adapter matches an entry of pins.
            int result = -4;
            try
            {
                // Only the whole string is trimmed, so entries must be separated by commas without
                // spaces: "6, 14" yields "6" and " 14", and the second never equals a number
                // attribute of 14. A null pins throws and returns 255.
                var _pinList = pins.Trim().Split(',').ToList();
                XDocument _xdoc = new XDocument();
                //判断是否是解密文档
                var _decode = DiagXMLDecrypt.XMLDecrypt(DocumentPath, ref _xdoc);
                if (!_decode)
                {
                    _xdoc = XDocument.Load(DocumentPath);
                }
                var _adapters = from adapter in _xdoc.Element("DiagAdapters").Descendants("DiagAdapter")
                                select adapter;
                foreach (var _adapter in _adapters)
                {
                    string _name = _adapter.Attribute("name").Value.ToString();
                    // Selection is forced to the named adapter as in SetAdapterSelected; pins of
                    // the other adapters are left as they were.
                    if(_name==adapternameSelected)
                    {
                        _adapter.Attribute("select").SetValue("True");
                        var _interfaces = from item in _adapter.Element("HardwareInterfaces").Descendants("HardwareInterface")
                                          select item;
                        foreach (var _item in _interfaces)
                        {
                            var _pins = from subItem in _item.Descendants("Pin")
                                        select subItem;
                            foreach (var _pin in _pins)
                            {
                                // Each pin ends up selected only if its number appears in the
                                // list. For pins "6,14", pin 14 is first set false on the mismatch
                                // with "6", then true with the new busrate on "14", while pin 3 is
                                // set false twice; a match breaks out, so later entries cannot
                                // reset it.
                                for(int i=0;i<_pinList.Count;i++)
                                {
                                    if (_pin.Attribute("number").Value == _pinList[i])
                                    {
                                        _pin.Attribute("select").SetValue("true");
                                        _pin.Attribute("busrate").Value = baudrate;
                                        result = 0;
                                        break;
                                    }
                                    else
                                        _pin.Attribute("select").SetValue("false");
                                }
                                
                            }
                        }
                    }
                    else
                    {
                        _adapter.Attribute("select").SetValue("False");
                    }
                    
                }

                // Same write-back as the other setters: encrypted input is re-encrypted, and a
                // failed encryption returns 255 without saving.
                XDocument _doc = new XDocument();
                if (_decode)
                {
                    //加密
                    if (!DiagXMLDecrypt.XMLEncrypt(_xdoc, ref _doc))
                    {
                        return 255;
                    }
                    _doc.Save(DocumentPath);
                }
                else
                    _xdoc.Save(DocumentPath);
                // The document is saved even when no pin matched, so -4 still comes with the
                // updated adapter selection and all pins of the named adapter deselected.
                return result;
            }
            catch (Exception)
            {
                return 255;
            }
        }
    }
}
