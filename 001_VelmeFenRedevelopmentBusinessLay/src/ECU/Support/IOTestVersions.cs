using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// IO测试配置: every version of an IO-test file.
    /// </summary>
    public class IOTestVersions
    {
        public List<IOTestVersion> versions { get; set; }
    }
}
