/*
 * Reads an event-settings XML file and turns its EventSetting root into lists of events, display
 * and input combo lists, and no-communication events, plus a tips dictionary. The file is first
 * passed to the decryption helper and is loaded as plain XML only when that helper returns false.
 * The constructor does the reading and returns the result through an out parameter.
 * setXML_DiagEvent reads the same file the same way, writes the caller's tip texts into the Tips
 * elements, and saves the file. Both replace the shared document field, and in both a gap in
 * Events or Tips throws while the other sections fall into catch blocks.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_DiagEvent
{
    /// <summary>
    /// Keeps no state besides the document field. Each call builds its settings object from
    /// scratch, so calling setXML_DiagEvent on an instance first replaces the tree that the
    /// constructor loaded.
    /// </summary>
    public class parseXML_DiagEvent
    {
        /// <summary>
        /// Holds the tree most recently loaded by the constructor or by setXML_DiagEvent.
        /// setXML_DiagEvent edits the Tips elements of this tree in place and saves it, so the tree
        /// must come from the same path it is written back to.
        /// </summary>
        private XDocument document;
        /// <summary>
        /// Fills diagEnventSetting from the file at path. The Events attributes, each Event with
        /// its Functions, and Tips are required, and a gap in them throws. The Displays, Inputs and
        /// EventsNoComm parts become empty lists when missing or malformed; a missing or malformed
        /// Nocomm part keeps the entries already read.
        /// </summary>
        public parseXML_DiagEvent(string path, out structXML_DiagEventSetting diagEnventSetting)
        {
            // The out parameter is assigned before any reading, as the language requires. If a
            // later step throws, the exception leaves the constructor and the caller gets no
            // object.
            diagEnventSetting = new structXML_DiagEventSetting();
            //解密方式
            document = new XDocument();
            // When the helper returns true, the document it left in the ref argument is used and
            // the empty branch adds nothing. When it returns false, XDocument.Load parses the file
            // as plain XML and throws on a missing file or malformed XML. Nothing here catches
            // that.
            if (DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref document))
            { }
            else
                document = XDocument.Load(path);
            // This value is required. If EventSetting, Events or the enable attribute is absent,
            // Element or Attribute returns null and reading Value throws NullReferenceException.
            // The value is stored as text and not parsed as a boolean.
            diagEnventSetting.enable = document.Element("EventSetting").Element("Events").Attribute("enable").Value;
            // Descendants matches Event elements at any depth below Events, not only direct
            // children, and yields them in document order. diagEnventlist therefore follows file
            // order, and the order attribute is stored as text without being used for sorting.
            var enventsettings = from item in document.Element("EventSetting").Element("Events").Descendants("Event") select item;
            foreach (var enventsetting in enventsettings)
            {
                XElement enventitem = enventsetting;
                structXML_DiagEvent diagenvent = new structXML_DiagEvent();
                // Every Event needs name, order and enable attributes. This loop has no catch
                // around it, so one missing attribute aborts the whole parse.
                diagenvent.name = enventitem.Attribute("name").Value;
                diagenvent.order = enventitem.Attribute("order").Value;
                diagenvent.enable = enventitem.Attribute("enable").Value;
                // Each event gets a fresh list. An Event with no Function descendants is still
                // added, with an empty list.
                diagenvent.Functions = new List<UILViewSupport.UILDiagSetting.UILDiagConfig_Function>();
                // Descendants also returns Function elements nested deeper inside the Event, so a
                // Function wrapped in another child still counts as one of this event's functions.
                var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                foreach (var function in functions)
                {
                    XElement functionitem = function;
                    UILViewSupport.UILDiagSetting.UILDiagConfig_Function uilDiagConfig_Function = new UILViewSupport.UILDiagSetting.UILDiagConfig_Function();
                    // The three sub-objects are created before their paths are set because the
                    // following lines assign into them and would otherwise dereference null
                    // members.
                    uilDiagConfig_Function.Adapter = new UILViewSupport.UILDiagSetting.UILDiagConfig_Adapter();
                    uilDiagConfig_Function.Analyse = new UILViewSupport.UILDiagSetting.UILDiagConfig_Analyse();
                    uilDiagConfig_Function.Protocol = new UILViewSupport.UILDiagSetting.UILDiagConfig_Protocol();
                    // Each Function must contain Adapter/Path, Analyse/Path, Analyse/DemoPath and
                    // the five Protocol children. If any of them is missing, Element returns null
                    // and Value throws. An element that exists but has no text does not throw.
                    uilDiagConfig_Function.Adapter.Path = functionitem.Element("Adapter").Element("Path").Value.ToString();
                    uilDiagConfig_Function.Analyse.Path = functionitem.Element("Analyse").Element("Path").Value.ToString();
                    uilDiagConfig_Function.Analyse.DemoPath = functionitem.Element("Analyse").Element("DemoPath").Value.ToString();
                    uilDiagConfig_Function.Protocol.ProtocolBussinessPath = functionitem.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                    uilDiagConfig_Function.Protocol.ProtocolDataLinkPath = functionitem.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                    uilDiagConfig_Function.Protocol.ProtocolServicePath = functionitem.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                    uilDiagConfig_Function.Protocol.Seed2KeyPath = functionitem.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                    uilDiagConfig_Function.Protocol.ProtocolConfigPath = functionitem.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                    // ProtocolAnalysePath reads the same Analyse/Path text as Analyse.Path two
                    // lines above, so after parsing the two fields hold equal strings.
                    uilDiagConfig_Function.Protocol.ProtocolAnalysePath = functionitem.Element("Analyse").Element("Path").Value.ToString();
                    // The attributes icon, name, location, id, size, color and demo are all
                    // required and are kept as raw strings. Nothing here converts or range-checks
                    // them, so a size or color in any format passes through unchanged.
                    uilDiagConfig_Function.Icon = functionitem.Attribute("icon").Value.ToString();
                    uilDiagConfig_Function.Name = functionitem.Attribute("name").Value.ToString();
                    uilDiagConfig_Function.Location = functionitem.Attribute("location").Value.ToString();
                    uilDiagConfig_Function.Id = functionitem.Attribute("id").Value.ToString();
                    uilDiagConfig_Function.Size = functionitem.Attribute("size").Value.ToString();
                    uilDiagConfig_Function.Color = functionitem.Attribute("color").Value.ToString();
                    uilDiagConfig_Function.DemoModeEnable = functionitem.Attribute("demo").Value.ToString();
                    // subFunc is the only optional attribute on a Function. When it is missing,
                    // Attribute returns null, the Value access throws, and the empty catch leaves
                    // SubFunc as the new object holds it.
                    try
                    {
                        uilDiagConfig_Function.SubFunc = functionitem.Attribute("subFunc").Value.ToString();
                    }
                    catch { }
                    // Spaces are removed before Enum.Parse, so a value written as "A B" is looked
                    // up as "AB". This overload is case-sensitive and also accepts a numeric
                    // string. An unknown name or a missing protocolType attribute throws, and
                    // since nothing catches it, the constructor fails.
                    uilDiagConfig_Function.ProtocolType = (VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType)(System.Enum.Parse(typeof(VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType), functionitem.Attribute("protocolType").Value.ToString().Replace(" ", "")));
                    // A Function is added only after all its required values have been read. A
                    // Function that throws part way is therefore never stored half-filled.
                    diagenvent.Functions.Add(uilDiagConfig_Function);
                }
                // An event joins the list only after all its functions have been built, so the
                // list never holds an event whose function list is still growing.
                diagEnventSetting.diagEnventlist.Add(diagenvent);
            }
            // Displays is optional. The list is created inside the try, so any failure in this
            // block, such as a missing Displays element or a Display without an attribute, ends in
            // the catch with an empty list. Entries parsed before the failure are discarded.
            try
            {
                diagEnventSetting.diagDisplaylist = new List<structXML_DiagEventDisplay>();
                // The query variable from the Events step is reused. Only Display elements under
                // Displays are read here; Comboxlist elements in the same section are read by the
                // next block.
                enventsettings = from item in document.Element("EventSetting").Element("Displays").Descendants("Display") select item;
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    structXML_DiagEventDisplay diagenvent = new structXML_DiagEventDisplay();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<structXML_DiagEventDisplayFunction>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        structXML_DiagEventDisplayFunction uilDiagConfig_Function = new structXML_DiagEventDisplayFunction();
                        // A display Function needs both id and enable. If either is missing, the
                        // entire Displays section falls to the catch.
                        uilDiagConfig_Function.id = functionitem.Attribute("id").Value;
                        uilDiagConfig_Function.enable = functionitem.Attribute("enable").Value;
                        uilDiagConfig_Function.textkeys = new List<string>();
                        // textkey elements are collected at any depth under the Function, in
                        // document order, and their text is stored without trimming. A Function
                        // with no textkey keeps an empty list.
                        var textkeys = from subitem3 in functionitem.Descendants("textkey") select subitem3;
                        foreach (var textkey in textkeys)
                        {
                            XElement textkeyitem = textkey;
                            uilDiagConfig_Function.textkeys.Add(textkeyitem.Value);
                        }
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                    }
                    // The display is added after all its functions. A throw inside its functions
                    // means it is never added, and the catch then clears the earlier displays too.
                    diagEnventSetting.diagDisplaylist.Add(diagenvent);
                }
            }
            catch
            {
                // Worked case: with three Display elements where the second has no order
                // attribute, the first is already in the list when the throw happens, but this
                // fresh list replaces it. diagDisplaylist ends with zero entries.
                diagEnventSetting.diagDisplaylist = new List<structXML_DiagEventDisplay>();
            }

            try
            {
                // This block reads Comboxlist elements from the same Displays section as the
                // previous block. Each block has its own catch, so a Comboxlist error empties only
                // diagDisplayComboxlist and leaves the displays already read in place.
                diagEnventSetting.diagDisplayComboxlist = new List<structXML_DiagEventComboxlist>();
                enventsettings = from item in document.Element("EventSetting").Element("Displays").Descendants("Comboxlist") select item;
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    // A combo-list entry needs name, order and enable, the same as a display. Its
                    // functions have a different shape, as described below.
                    structXML_DiagEventComboxlist diagenvent = new structXML_DiagEventComboxlist();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<structXML_DiagEventComboxlistFunction>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        structXML_DiagEventComboxlistFunction uilDiagConfig_Function = new structXML_DiagEventComboxlistFunction();
                        // A combo-list Function needs only the id attribute and has no enable. Its
                        // FilePath children supply its paths in document order, at any depth, with
                        // their text stored as written.
                        uilDiagConfig_Function.id = functionitem.Attribute("id").Value;
                        uilDiagConfig_Function.FilePaths = new List<string>();
                        var textkeys = from subitem3 in functionitem.Descendants("FilePath") select subitem3;
                        foreach (var textkey in textkeys)
                        {
                            XElement textkeyitem = textkey;
                            uilDiagConfig_Function.FilePaths.Add(textkeyitem.Value);
                        }
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                    }
                    // The entry is appended only once its FilePath lists are complete. Any throw
                    // before this point sends control to the catch, which clears the list.
                    diagEnventSetting.diagDisplayComboxlist.Add(diagenvent);
                }
            }
            catch
            {
                // Any failure ends here with an empty list, including a missing Displays element,
                // where Element returns null and the query throws.
                diagEnventSetting.diagDisplayComboxlist = new List<structXML_DiagEventComboxlist>();
            }
            // Same structure as the display combo lists but read from Inputs into
            // diagInputComboxlist. This block does not depend on the Displays section, so either
            // section can be missing on its own.
            try
            {
                diagEnventSetting.diagInputComboxlist = new List<structXML_DiagEventComboxlist>();
                // If Inputs is absent, Element returns null and this line throws before any entry
                // is read, so the catch leaves an empty list.
                enventsettings = from item in document.Element("EventSetting").Element("Inputs").Descendants("Comboxlist") select item;
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    structXML_DiagEventComboxlist diagenvent = new structXML_DiagEventComboxlist();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<structXML_DiagEventComboxlistFunction>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        structXML_DiagEventComboxlistFunction uilDiagConfig_Function = new structXML_DiagEventComboxlistFunction();
                        // As with the display combo lists, id is the only attribute read from each
                        // Function. A missing id empties the whole input list.
                        uilDiagConfig_Function.id = functionitem.Attribute("id").Value;
                        uilDiagConfig_Function.FilePaths = new List<string>();
                        var textkeys = from subitem3 in functionitem.Descendants("FilePath") select subitem3;
                        foreach (var textkey in textkeys)
                        {
                            XElement textkeyitem = textkey;
                            uilDiagConfig_Function.FilePaths.Add(textkeyitem.Value);
                        }
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                    }
                    diagEnventSetting.diagInputComboxlist.Add(diagenvent);
                }
            }
            catch
            {
                // Worked case: an Inputs section with two Comboxlist elements where the second
                // Function has no id ends with an empty list, not one entry.
                diagEnventSetting.diagInputComboxlist = new List<structXML_DiagEventComboxlist>();
            }
            // No-communication events come from two places: EventsNoComm under Events and
            // EventsNoComm under Nocomm. Both go into diagEnventlistNoComm, with the Events
            // entries first. This block does not create the list; it appends to whatever list the
            // settings object already holds.
            try
            {
                // EventsNoComm elements are matched at any depth under Events. They are separate
                // from the Event elements read earlier, which matched only the Event name.
                enventsettings = from item in document.Element("EventSetting").Element("Events").Descendants("EventsNoComm") select item;
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    // Each EventsNoComm entry uses the same required attributes and Function
                    // layout as an Event. A missing value therefore throws just as it would there,
                    // but here the throw is caught instead of escaping.
                    structXML_DiagEventNoComm diagenvent = new structXML_DiagEventNoComm();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<UILViewSupport.UILDiagSetting.UILDiagConfig_Function>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        UILViewSupport.UILDiagSetting.UILDiagConfig_Function uilDiagConfig_Function = new UILViewSupport.UILDiagSetting.UILDiagConfig_Function();
                        uilDiagConfig_Function.Adapter = new UILViewSupport.UILDiagSetting.UILDiagConfig_Adapter();
                        uilDiagConfig_Function.Analyse = new UILViewSupport.UILDiagSetting.UILDiagConfig_Analyse();
                        uilDiagConfig_Function.Protocol = new UILViewSupport.UILDiagSetting.UILDiagConfig_Protocol();
                        // Adapter, Analyse and Protocol with all their path children are required
                        // here as in the Events loop. A gap sends the whole block to the catch
                        // below.
                        uilDiagConfig_Function.Adapter.Path = functionitem.Element("Adapter").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Analyse.Path = functionitem.Element("Analyse").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Analyse.DemoPath = functionitem.Element("Analyse").Element("DemoPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolBussinessPath = functionitem.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolDataLinkPath = functionitem.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolServicePath = functionitem.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                        uilDiagConfig_Function.Protocol.Seed2KeyPath = functionitem.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolConfigPath = functionitem.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolAnalysePath = functionitem.Element("Analyse").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Icon = functionitem.Attribute("icon").Value.ToString();
                        uilDiagConfig_Function.Name = functionitem.Attribute("name").Value.ToString();
                        uilDiagConfig_Function.Location = functionitem.Attribute("location").Value.ToString();
                        uilDiagConfig_Function.Id = functionitem.Attribute("id").Value.ToString();
                        uilDiagConfig_Function.Size = functionitem.Attribute("size").Value.ToString();
                        uilDiagConfig_Function.Color = functionitem.Attribute("color").Value.ToString();
                        uilDiagConfig_Function.DemoModeEnable = functionitem.Attribute("demo").Value.ToString();
                        try
                        {
                            // As in the Events loop, a missing subFunc is caught on its own line
                            // and does not disturb the rest of the Function.
                            uilDiagConfig_Function.SubFunc = functionitem.Attribute("subFunc").Value.ToString();
                        }
                        catch { }
                        // An unknown protocolType name is not caught locally here either. It ends
                        // the block, and the catch below empties the list.
                        uilDiagConfig_Function.ProtocolType = (VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType)(System.Enum.Parse(typeof(VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType), functionitem.Attribute("protocolType").Value.ToString().Replace(" ", "")));
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                    }
                    // The entry is added only after all its functions have parsed, so an entry
                    // that fails part way is never stored.
                    diagEnventSetting.diagEnventlistNoComm.Add(diagenvent);
                }
            }
            catch
            {
                // On any failure in this block, the list is replaced by an empty one, which
                // discards the EventsNoComm entries read before the error. The Nocomm block that
                // follows appends to this new list.
                diagEnventSetting.diagEnventlistNoComm = new List<structXML_DiagEventNoComm>();
            }
            try
            {
                // The Nocomm section is optional. When it is missing, Element returns null and the
                // catch below keeps the list as it is.
                enventsettings = from item in document.Element("EventSetting").Element("Nocomm").Descendants("EventsNoComm") select item;
                // Entries are appended to the list left by the previous block. Worked case: one
                // EventsNoComm under Events and two under Nocomm give three entries, with the
                // Events one first. If the second Nocomm entry fails, the first has already been
                // added and stays, and the failing one is not added.
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    structXML_DiagEventNoComm diagenvent = new structXML_DiagEventNoComm();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<UILViewSupport.UILDiagSetting.UILDiagConfig_Function>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        UILViewSupport.UILDiagSetting.UILDiagConfig_Function uilDiagConfig_Function = new UILViewSupport.UILDiagSetting.UILDiagConfig_Function();
                        uilDiagConfig_Function.Adapter = new UILViewSupport.UILDiagSetting.UILDiagConfig_Adapter();
                        uilDiagConfig_Function.Analyse = new UILViewSupport.UILDiagSetting.UILDiagConfig_Analyse();
                        uilDiagConfig_Function.Protocol = new UILViewSupport.UILDiagSetting.UILDiagConfig_Protocol();
                        // The path elements are required as in the other Function loops. A missing
                        // one ends this block, leaving the entries added so far.
                        uilDiagConfig_Function.Adapter.Path = functionitem.Element("Adapter").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Analyse.Path = functionitem.Element("Analyse").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Analyse.DemoPath = functionitem.Element("Analyse").Element("DemoPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolBussinessPath = functionitem.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolDataLinkPath = functionitem.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolServicePath = functionitem.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                        uilDiagConfig_Function.Protocol.Seed2KeyPath = functionitem.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolConfigPath = functionitem.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolAnalysePath = functionitem.Element("Analyse").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Icon = functionitem.Attribute("icon").Value.ToString();
                        uilDiagConfig_Function.Name = functionitem.Attribute("name").Value.ToString();
                        uilDiagConfig_Function.Location = functionitem.Attribute("location").Value.ToString();
                        uilDiagConfig_Function.Id = functionitem.Attribute("id").Value.ToString();
                        uilDiagConfig_Function.Size = functionitem.Attribute("size").Value.ToString();
                        uilDiagConfig_Function.Color = functionitem.Attribute("color").Value.ToString();
                        uilDiagConfig_Function.DemoModeEnable = functionitem.Attribute("demo").Value.ToString();
                        try
                        {
                            uilDiagConfig_Function.SubFunc = functionitem.Attribute("subFunc").Value.ToString();
                        }
                        catch { }
                        // An unknown protocolType here also ends the block without clearing the
                        // list, so entries appended before it remain.
                        uilDiagConfig_Function.ProtocolType = (VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType)(System.Enum.Parse(typeof(VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType), functionitem.Attribute("protocolType").Value.ToString().Replace(" ", "")));
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                    }
                    // An entry is appended only after all its functions have parsed. A failure
                    // inside one entry therefore drops only that entry and any that follow it.
                    diagEnventSetting.diagEnventlistNoComm.Add(diagenvent);
                }
            }
            catch
            {
                // The list is kept, so the entries already collected from EventsNoComm under
                // Events stay when the Nocomm section is missing or malformed.
            }
            // Tips is required, and a missing Tips element throws here. Elements() returns every
            // direct child whatever its name, so each child counts as a tip and must have a key
            // attribute.
            var tips = from tipitem in document.Element("EventSetting").Element("Tips").Elements() select tipitem;
            // The dictionary is rebuilt on every parse. Its keys are the key attributes, and its
            // values are the text of each child.
            diagEnventSetting.Tips = new Dictionary<string, string>();
            foreach (var tip in tips)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so two tips with the
                // same key make the constructor fail. A tip without a key throws
                // NullReferenceException.
                diagEnventSetting.Tips.Add(tip.Attribute("key").Value.ToString(), tip.Value.ToString());
            }

        }

        /// <summary>
        /// Writes the tip texts from diagEnventSettings back into the file at path. The file is
        /// first re-read into a local settings object with the same steps as the constructor, so if
        /// a required part is missing the method throws before anything is changed or saved. Only
        /// the text of the Tips children changes; the other sections are read but left as they are
        /// in the document.
        /// </summary>
        public void setXML_DiagEvent(string path, structXML_DiagEventSetting diagEnventSettings)
        {
            // Collects the re-read settings. The key check on its Tips dictionary runs before each
            // tip's text is replaced.
            structXML_DiagEventSetting structXML_DiagEventSetting = new structXML_DiagEventSetting();
            //解密方式
            document = new XDocument();
            // The result is kept in bok because it also decides, at the end, whether the edited
            // tree goes through the encryption helper before it is saved. When it is false, the
            // file is loaded as plain XML.
            bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref document);
            if (bok)
            { }
            else
                document = XDocument.Load(path);
            // As in the constructor, a missing Events element or enable attribute throws here, and
            // the method ends before any save.
            structXML_DiagEventSetting.enable = document.Element("EventSetting").Element("Events").Attribute("enable").Value;
            var enventsettings = from item in document.Element("EventSetting").Element("Events").Descendants("Event") select item;
            foreach (var enventsetting in enventsettings)
            {
                XElement enventitem = enventsetting;
                // Events are parsed with the same required attributes and paths as in the
                // constructor. They are not written back, so this pass only checks that the file
                // still has the expected structure.
                structXML_DiagEvent diagenvent = new structXML_DiagEvent();
                diagenvent.name = enventitem.Attribute("name").Value;
                diagenvent.order = enventitem.Attribute("order").Value;
                diagenvent.enable = enventitem.Attribute("enable").Value;
                diagenvent.Functions = new List<UILViewSupport.UILDiagSetting.UILDiagConfig_Function>();
                var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                foreach (var function in functions)
                {
                    XElement functionitem = function;
                    UILViewSupport.UILDiagSetting.UILDiagConfig_Function uilDiagConfig_Function = new UILViewSupport.UILDiagSetting.UILDiagConfig_Function();
                    uilDiagConfig_Function.Adapter = new UILViewSupport.UILDiagSetting.UILDiagConfig_Adapter();
                    uilDiagConfig_Function.Analyse = new UILViewSupport.UILDiagSetting.UILDiagConfig_Analyse();
                    uilDiagConfig_Function.Protocol = new UILViewSupport.UILDiagSetting.UILDiagConfig_Protocol();
                    uilDiagConfig_Function.Adapter.Path = functionitem.Element("Adapter").Element("Path").Value.ToString();
                    uilDiagConfig_Function.Analyse.Path = functionitem.Element("Analyse").Element("Path").Value.ToString();
                    uilDiagConfig_Function.Analyse.DemoPath = functionitem.Element("Analyse").Element("DemoPath").Value.ToString();
                    uilDiagConfig_Function.Protocol.ProtocolBussinessPath = functionitem.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                    uilDiagConfig_Function.Protocol.ProtocolDataLinkPath = functionitem.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                    uilDiagConfig_Function.Protocol.ProtocolServicePath = functionitem.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                    uilDiagConfig_Function.Protocol.Seed2KeyPath = functionitem.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                    uilDiagConfig_Function.Protocol.ProtocolConfigPath = functionitem.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                    uilDiagConfig_Function.Protocol.ProtocolAnalysePath = functionitem.Element("Analyse").Element("Path").Value.ToString();
                    uilDiagConfig_Function.Icon = functionitem.Attribute("icon").Value.ToString();
                    uilDiagConfig_Function.Name = functionitem.Attribute("name").Value.ToString();
                    uilDiagConfig_Function.Location = functionitem.Attribute("location").Value.ToString();
                    uilDiagConfig_Function.Id = functionitem.Attribute("id").Value.ToString();
                    uilDiagConfig_Function.Size = functionitem.Attribute("size").Value.ToString();
                    uilDiagConfig_Function.Color = functionitem.Attribute("color").Value.ToString();
                    uilDiagConfig_Function.DemoModeEnable = functionitem.Attribute("demo").Value.ToString();
                    try
                    {
                        uilDiagConfig_Function.SubFunc = functionitem.Attribute("subFunc").Value.ToString();
                    }
                    catch { }
                    // A protocolType that Enum.Parse rejects throws here, outside any catch, so
                    // the file is not saved.
                    uilDiagConfig_Function.ProtocolType = (VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType)(System.Enum.Parse(typeof(VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType), functionitem.Attribute("protocolType").Value.ToString().Replace(" ", "")));
                    diagenvent.Functions.Add(uilDiagConfig_Function);
                }
                structXML_DiagEventSetting.diagEnventlist.Add(diagenvent);
            }
            // The display, combo-list and no-communication sections are parsed as in the
            // constructor. Their failures are caught and do not stop the tips step or the save.
            try
            {
                structXML_DiagEventSetting.diagDisplaylist = new List<structXML_DiagEventDisplay>();
                enventsettings = from item in document.Element("EventSetting").Element("Displays").Descendants("Display") select item;
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    structXML_DiagEventDisplay diagenvent = new structXML_DiagEventDisplay();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<structXML_DiagEventDisplayFunction>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        structXML_DiagEventDisplayFunction uilDiagConfig_Function = new structXML_DiagEventDisplayFunction();
                        uilDiagConfig_Function.id = functionitem.Attribute("id").Value;
                        uilDiagConfig_Function.enable = functionitem.Attribute("enable").Value;
                        uilDiagConfig_Function.textkeys = new List<string>();
                        var textkeys = from subitem3 in functionitem.Descendants("textkey") select subitem3;
                        foreach (var textkey in textkeys)
                        {
                            XElement textkeyitem = textkey;
                            uilDiagConfig_Function.textkeys.Add(textkeyitem.Value);
                        }
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                    }
                    structXML_DiagEventSetting.diagDisplaylist.Add(diagenvent);
                }
            }
            catch
            {
                // The section falls back to an empty list, and the method continues. The Displays
                // elements in the document itself are left untouched.
                structXML_DiagEventSetting.diagDisplaylist = new List<structXML_DiagEventDisplay>();
            }

            try
            {
                structXML_DiagEventSetting.diagDisplayComboxlist = new List<structXML_DiagEventComboxlist>();
                enventsettings = from item in document.Element("EventSetting").Element("Displays").Descendants("Comboxlist") select item;
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    structXML_DiagEventComboxlist diagenvent = new structXML_DiagEventComboxlist();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<structXML_DiagEventComboxlistFunction>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        structXML_DiagEventComboxlistFunction uilDiagConfig_Function = new structXML_DiagEventComboxlistFunction();
                        uilDiagConfig_Function.id = functionitem.Attribute("id").Value;
                        uilDiagConfig_Function.FilePaths = new List<string>();
                        var textkeys = from subitem3 in functionitem.Descendants("FilePath") select subitem3;
                        foreach (var textkey in textkeys)
                        {
                            XElement textkeyitem = textkey;
                            uilDiagConfig_Function.FilePaths.Add(textkeyitem.Value);
                        }
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                    }
                    structXML_DiagEventSetting.diagDisplayComboxlist.Add(diagenvent);
                }
            }
            catch
            {
                // Like the display list, a failure here only empties the local list and does not
                // affect the document that is saved.
                structXML_DiagEventSetting.diagDisplayComboxlist = new List<structXML_DiagEventComboxlist>();
            }

            try
            {
                structXML_DiagEventSetting.diagInputComboxlist = new List<structXML_DiagEventComboxlist>();
                enventsettings = from item in document.Element("EventSetting").Element("Inputs").Descendants("Comboxlist") select item;
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    structXML_DiagEventComboxlist diagenvent = new structXML_DiagEventComboxlist();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<structXML_DiagEventComboxlistFunction>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        structXML_DiagEventComboxlistFunction uilDiagConfig_Function = new structXML_DiagEventComboxlistFunction();
                        uilDiagConfig_Function.id = functionitem.Attribute("id").Value;
                        uilDiagConfig_Function.FilePaths = new List<string>();
                        var textkeys = from subitem3 in functionitem.Descendants("FilePath") select subitem3;
                        foreach (var textkey in textkeys)
                        {
                            XElement textkeyitem = textkey;
                            uilDiagConfig_Function.FilePaths.Add(textkeyitem.Value);
                        }
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                    }
                    structXML_DiagEventSetting.diagInputComboxlist.Add(diagenvent);
                }
            }
            catch
            {
                // A missing Inputs section is tolerated as in the constructor, and the method
                // continues to the no-communication sections.
                structXML_DiagEventSetting.diagInputComboxlist = new List<structXML_DiagEventComboxlist>();
            }

            try
            {
                // This reads EventsNoComm entries under Events into the local list, which this
                // block does not create, just as in the constructor.
                enventsettings = from item in document.Element("EventSetting").Element("Events").Descendants("EventsNoComm") select item;
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    structXML_DiagEventNoComm diagenvent = new structXML_DiagEventNoComm();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<UILViewSupport.UILDiagSetting.UILDiagConfig_Function>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        UILViewSupport.UILDiagSetting.UILDiagConfig_Function uilDiagConfig_Function = new UILViewSupport.UILDiagSetting.UILDiagConfig_Function();
                        uilDiagConfig_Function.Adapter = new UILViewSupport.UILDiagSetting.UILDiagConfig_Adapter();
                        uilDiagConfig_Function.Analyse = new UILViewSupport.UILDiagSetting.UILDiagConfig_Analyse();
                        uilDiagConfig_Function.Protocol = new UILViewSupport.UILDiagSetting.UILDiagConfig_Protocol();
                        uilDiagConfig_Function.Adapter.Path = functionitem.Element("Adapter").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Analyse.Path = functionitem.Element("Analyse").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Analyse.DemoPath = functionitem.Element("Analyse").Element("DemoPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolBussinessPath = functionitem.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolDataLinkPath = functionitem.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolServicePath = functionitem.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                        uilDiagConfig_Function.Protocol.Seed2KeyPath = functionitem.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolConfigPath = functionitem.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolAnalysePath = functionitem.Element("Analyse").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Icon = functionitem.Attribute("icon").Value.ToString();
                        uilDiagConfig_Function.Name = functionitem.Attribute("name").Value.ToString();
                        uilDiagConfig_Function.Location = functionitem.Attribute("location").Value.ToString();
                        uilDiagConfig_Function.Id = functionitem.Attribute("id").Value.ToString();
                        uilDiagConfig_Function.Size = functionitem.Attribute("size").Value.ToString();
                        uilDiagConfig_Function.Color = functionitem.Attribute("color").Value.ToString();
                        uilDiagConfig_Function.DemoModeEnable = functionitem.Attribute("demo").Value.ToString();
                        try
                        {
                            uilDiagConfig_Function.SubFunc = functionitem.Attribute("subFunc").Value.ToString();
                        }
                        catch { }
                        uilDiagConfig_Function.ProtocolType = (VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType)(System.Enum.Parse(typeof(VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType), functionitem.Attribute("protocolType").Value.ToString().Replace(" ", "")));
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                    }
                    structXML_DiagEventSetting.diagEnventlistNoComm.Add(diagenvent);
                }
            }
            catch
            {
                // On failure, the local list is replaced by an empty one, and the next block
                // appends to that list.
                structXML_DiagEventSetting.diagEnventlistNoComm = new List<structXML_DiagEventNoComm>();
            }
            try
            {
                // This reads EventsNoComm under Nocomm into the same local list. Here the catch
                // below resets the list to empty, and none of this changes what the tips step
                // writes or what is saved.
                enventsettings = from item in document.Element("EventSetting").Element("Nocomm").Descendants("EventsNoComm") select item;
                foreach (var enventsetting in enventsettings)
                {
                    XElement enventitem = enventsetting;
                    structXML_DiagEventNoComm diagenvent = new structXML_DiagEventNoComm();
                    diagenvent.name = enventitem.Attribute("name").Value;
                    diagenvent.order = enventitem.Attribute("order").Value;
                    diagenvent.enable = enventitem.Attribute("enable").Value;
                    diagenvent.Functions = new List<UILViewSupport.UILDiagSetting.UILDiagConfig_Function>();
                    var functions = from subitem2 in enventitem.Descendants("Function") select subitem2;
                    foreach (var function in functions)
                    {
                        XElement functionitem = function;
                        UILViewSupport.UILDiagSetting.UILDiagConfig_Function uilDiagConfig_Function = new UILViewSupport.UILDiagSetting.UILDiagConfig_Function();
                        uilDiagConfig_Function.Adapter = new UILViewSupport.UILDiagSetting.UILDiagConfig_Adapter();
                        uilDiagConfig_Function.Analyse = new UILViewSupport.UILDiagSetting.UILDiagConfig_Analyse();
                        uilDiagConfig_Function.Protocol = new UILViewSupport.UILDiagSetting.UILDiagConfig_Protocol();
                        uilDiagConfig_Function.Adapter.Path = functionitem.Element("Adapter").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Analyse.Path = functionitem.Element("Analyse").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Analyse.DemoPath = functionitem.Element("Analyse").Element("DemoPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolBussinessPath = functionitem.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolDataLinkPath = functionitem.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolServicePath = functionitem.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                        uilDiagConfig_Function.Protocol.Seed2KeyPath = functionitem.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolConfigPath = functionitem.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                        uilDiagConfig_Function.Protocol.ProtocolAnalysePath = functionitem.Element("Analyse").Element("Path").Value.ToString();
                        uilDiagConfig_Function.Icon = functionitem.Attribute("icon").Value.ToString();
                        uilDiagConfig_Function.Name = functionitem.Attribute("name").Value.ToString();
                        uilDiagConfig_Function.Location = functionitem.Attribute("location").Value.ToString();
                        uilDiagConfig_Function.Id = functionitem.Attribute("id").Value.ToString();
                        uilDiagConfig_Function.Size = functionitem.Attribute("size").Value.ToString();
                        uilDiagConfig_Function.Color = functionitem.Attribute("color").Value.ToString();
                        uilDiagConfig_Function.DemoModeEnable = functionitem.Attribute("demo").Value.ToString();
                        try
                        {
                            uilDiagConfig_Function.SubFunc = functionitem.Attribute("subFunc").Value.ToString();
                        }
                        catch { }
                        uilDiagConfig_Function.ProtocolType = (VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType)(System.Enum.Parse(typeof(VelmeFen.Redevelopment.BusinessLayer.ECUProtocolType), functionitem.Attribute("protocolType").Value.ToString().Replace(" ", "")));
                        diagenvent.Functions.Add(uilDiagConfig_Function);
                        structXML_DiagEventSetting.diagEnventlistNoComm.Add(diagenvent);
                    }
                }
            }
            catch
            {
                structXML_DiagEventSetting.diagEnventlistNoComm = new List<structXML_DiagEventNoComm>();
            }
            // Tips is required here as well. A missing Tips element throws before any text is
            // replaced, so the file stays as it was.
            var tips = from tipitem in document.Element("EventSetting").Element("Tips").Elements() select tipitem;
            structXML_DiagEventSetting.Tips = new Dictionary<string, string>();
            foreach (var tip in tips)
            {
                // The file's key is added first, so a repeated key throws ArgumentException before
                // that tip's text is touched. Earlier tips may already have been replaced in
                // memory, but the save is never reached, so the file is unchanged.
                structXML_DiagEventSetting.Tips.Add(tip.Attribute("key").Value.ToString(), tip.Value.ToString());
                // Replaces the tip's content with the caller's text for the same key, and setting
                // Value removes any child elements of the tip. The caller's dictionary must
                // contain every key in the file, or the indexer throws KeyNotFoundException and
                // nothing is saved. Worked case: if the file has tips a and b and the caller holds
                // a, b and c, then a and b are rewritten and c is not added.
                tip.Value = diagEnventSettings.Tips[tip.Attribute("key").Value.ToString()];
            }
            // Saving happens only after every section has been read and every tip replaced.
            // A document read through decryption is encrypted again; when that fails, nothing is
            // written.
            if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(document, ref document))
            {
                return;
            }
            // Writes the whole tree back to the same path, overwriting the file. XDocument.Save
            // throws if the path cannot be written. When bok is false, the tree was loaded as
            // plain XML and is saved without passing through the encryption helper.
            document.Save(path);
        }
    }
}
