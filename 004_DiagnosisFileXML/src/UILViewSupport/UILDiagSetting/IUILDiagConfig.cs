/*
 * Declares loading a diagnosis configuration, by default or from a path, and returning its groups.
 */
using System.Collections.Generic;

namespace UILViewSupport.UILDiagSetting
{
    interface IUILDiagConfig
    {
        int Initialize();
        int Initialize(string path);

        /// <summary>
        /// 诊断组信息
        /// </summary>
        int getUILDiagConfig(out List<UILDiagConfig_Group> groups);
    }
}
