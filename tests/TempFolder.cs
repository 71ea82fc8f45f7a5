using System;
using System.IO;
using System.Xml.Linq;
using Xunit;

// Readers resolve DiagSetting.xml and other fixed names against the current directory: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Diagnosis.Tests
{
    /// <summary>
    /// A fresh folder that is the current directory while the test runs.
    /// </summary>
    public sealed class TempFolder : IDisposable
    {
        readonly string previous = Directory.GetCurrentDirectory();
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "diag-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
            Directory.SetCurrentDirectory(Path);
        }

        public string File(string name, string text)
        {
            string full = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(full));
            System.IO.File.WriteAllText(full, text);
            return full;
        }

        public string Xml(string name, XElement root)
        {
            string full = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(full));
            new XDocument(root).Save(full);
            return full;
        }

        /// <summary>
        /// Puts the stand-in plug-ins from stubs/ where the factories look for their fixed file names: the current directory.
        /// </summary>
        public void InstallStubs()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string name in new[] { "AdapterUSBJ2534.dll", "StandardECU_14229.dll" })
            {
                System.IO.File.Copy(System.IO.Path.Combine(bin, name), System.IO.Path.Combine(Path, name));
            }
            foreach (string name in new[] { "StandardISO15765DataLink", "StandardISO15765DataLinkY", "StandardISO15765DataLinkLayer" })
            {
                System.IO.File.Copy(System.IO.Path.Combine(bin, "StandardISO15765DataLink.dll"), System.IO.Path.Combine(Path, name + ".dll"));
            }
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(Path, true);
        }
    }
}
