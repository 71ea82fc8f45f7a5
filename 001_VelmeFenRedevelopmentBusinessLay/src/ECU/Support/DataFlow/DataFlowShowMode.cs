namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow
{
    /// <summary>
    /// The byte values identify each mode. Both playback modes come after the live modes.
    /// </summary>
    public enum DataFlowShowMode : byte
    {
        /// <summary>
        /// It can be used only when the communication is normal
        /// </summary>
        Table = 0x01,
        /// <summary>
        /// It can be used only when the communication is normal
        /// </summary>
        Chart = 0x02,
        /// <summary>
        /// The playback modes show recorded data.
        /// </summary>
        PlaybackTable = 0x03,
        PlaybackChart = 0x04
    }
}
