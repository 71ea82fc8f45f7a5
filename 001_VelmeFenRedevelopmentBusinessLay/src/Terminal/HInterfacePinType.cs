/*
 * Hardware interface pin kinds: two grounds, two power supplies and four bus types.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Terminal
{
    public enum HInterfacePinType
    {
        Ground_Vehicle, //车身接地
        Ground_Signal, //信号地
        Power_24,
        Power_12,
        CAN,
        K,
        Lin,
        FlexRay
    }
}
