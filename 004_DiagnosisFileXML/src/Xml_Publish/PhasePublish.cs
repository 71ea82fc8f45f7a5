/*
 * Parses publishing XML files rooted at a Diagsmart element, each of which may be encrypted. One
 * method builds dependency groups into a PublishDependent. The other collects trimmed path strings
 * into a caller's list. Both try decryption first and fall back to loading plain XML. Both return
 * 0 on success and 4 on any exception, and they leave partly filled output in place when that
 * happens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DiagnosisFile_XML.Xml_Publish
{
    public class PhasePublish
    {
        public int PhaseDependentFiles(string path,ref PublishDependent pd) 
        {
            try
            {
                // The list is replaced before parsing, which discards earlier entries; a null pd
                // throws here and the method returns 4.
                pd.Dependents = new List<Depedents>();
                XDocument xdocument = new XDocument();

                if (DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdocument))
                { }
                else
                    {
                        xdocument = XDocument.Load(path);
                    }

                // Every direct child of Diagsmart becomes one Depedents, whatever its element
                // name.
                var xitems = from item in xdocument.Element("Diagsmart").Elements() select item;
                foreach (var xitem in xitems)
                {
                    Depedents dep = new Depedents();
                    dep.Dependentfiles = new List<DependentFiles>();
                    // A child without a path attribute throws here, so the method returns 4 with
                    // the earlier groups already added.
                    dep.Dllpath = xitem.Attribute("path").Value;
                    var rexml = from rf in xitem.Elements() select rf;
                    foreach (var r in rexml)
                    {
                        DependentFiles d = new DependentFiles();
                        // Value joins all nested text untrimmed, unlike PhaseConfig, which trims
                        // each entry.
                        d.Repath = r.Value;
                        dep.Dependentfiles.Add(d);
                    }

                    pd.Dependents.Add(dep);
                }
                return 0;
            }
            catch (Exception ex)
            {
                return 4;
            }
        }

        public int PhaseConfig(string path, ref List<string> filespath) 
        {
            try
            {
                // The caller must pass a non-null list; it is cleared in place rather than
                // replaced.
                filespath.Clear();
                XDocument xdocument = new XDocument();
                if (DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdocument))
                { }
                else
                    {
                        xdocument = XDocument.Load(path);
                    }

                var xitems = from item in xdocument.Element("Diagsmart").Elements() select item;

                foreach (var xitem in xitems)
                {
                    // Each child's full text is trimmed to one entry, so " lib\a.dll " is stored
                    // as "lib\a.dll".
                    filespath.Add(xitem.Value.Trim());
                }
                return 0;
            }
            catch (Exception ex)
            {
                return 4;
            }
        }
    }
}
