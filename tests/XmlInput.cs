using System;
using System.Linq;
using System.Xml.Linq;

namespace Diagnosis.Tests
{
    /// <summary>
    /// Builders of the tests' input files: "a=1 b=2 c" gives attributes a="1", b="2" and c="c".
    /// </summary>
    public static class XmlInput
    {
        static Tuple<string, string>[] Pairs(string spec)
        {
            return spec.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Contains('=') ? Tuple.Create(p.Substring(0, p.IndexOf('=')), p.Substring(p.IndexOf('=') + 1)) : Tuple.Create(p, p))
                .ToArray();
        }

        /// <summary>An element with the attributes of spec and the given content.</summary>
        public static XElement Element(string name, string spec, params object[] content)
        {
            return new XElement(name, Pairs(spec).Select(p => new XAttribute(p.Item1, p.Item2)), content);
        }

        /// <summary>Child elements holding text, in the same form: "NAME=Speed UNIT" gives &lt;NAME&gt;Speed&lt;/NAME&gt;&lt;UNIT&gt;UNIT&lt;/UNIT&gt;.</summary>
        public static XElement[] TextElements(string spec)
        {
            return Pairs(spec).Select(p => new XElement(p.Item1, p.Item2)).ToArray();
        }

        /// <summary>A Tips element: "k1=One k2=Two" gives &lt;Tip key="k1"&gt;One&lt;/Tip&gt; and &lt;Tip key="k2"&gt;Two&lt;/Tip&gt;.</summary>
        public static XElement Tips(string spec)
        {
            return new XElement("Tips", Pairs(spec).Select(p => new XElement("Tip", new XAttribute("key", p.Item1), p.Item2)));
        }

        /// <summary>A diagnosis function of the menu layout, with its adapter, analyse and protocol paths.</summary>
        public static XElement Function(string name, string protocolType, string adapterPath, params object[] content)
        {
            return Element("Function", "icon=f.png name=" + name + " location=0,0 id=1 size=1,1 color=Blue demo=false protocolType=" + protocolType,
                new XElement("Adapter", new XElement("Path", adapterPath)),
                new XElement("Analyse", TextElements("Path=Analyse.xml DemoPath=Demo.xml")),
                new XElement("Protocol", TextElements("ProtocolBussinessPath=B.xml ProtocolDataLinkPath=L.xml ProtocolServicePath=S.xml Seed2KeyPath=K.dll ProtocolConfigPath=C.xml")),
                content);
        }
    }
}
