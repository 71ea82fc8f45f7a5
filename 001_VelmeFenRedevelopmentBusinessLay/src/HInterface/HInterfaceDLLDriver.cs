namespace VelmeFen.Redevelopment.BusinessLayer.HInterface
{
    /// <summary>
    /// 驱动DLL: a driver library of an adapter.
    /// </summary>
    public class HInterfaceDLLDriver
    {
        public string Path { get; set; }
        public string Version { get; set; }
    }
}
