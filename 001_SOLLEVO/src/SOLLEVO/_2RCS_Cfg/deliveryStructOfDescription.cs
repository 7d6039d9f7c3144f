/*
 * Offsets and a length as named integers; two members share the value 22.
 */
namespace SOLLEVO._2RCS_Cfg
{
    public enum deliveryStructOfDescription
    {
        adress_BeginAdressesOfFrames = 22,
        length_DescriptionMainPart = 22,
        address_lastConnect = 17,
        address_lastSend = 18,
        address_lastDisconnect = 19,
        address_lastBreak = 20
    }
}
