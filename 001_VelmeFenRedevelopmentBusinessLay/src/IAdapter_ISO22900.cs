namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// An adapter driven through the ISO 22900 (MVCI) interface; AdapterFactory returns it as an IAdapter_DiagTalent.
    /// </summary>
    public interface IAdapter_ISO22900 : IAdapter_DiagTalent
    {
    }
}
