using System.Runtime.InteropServices;

namespace VelmeFen.Redevelopment.BusinessLayer.Adapter
{
    /// <summary>
    /// J2534 消息结构体, passed to the PassThru calls of IAdapter_J2534.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PASSTHRU_MSG
    {
    }
}
