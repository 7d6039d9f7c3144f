/*
 * Four memory kinds: RAM, EEPROM, FLASH and internal RAM.
 */
namespace SOLLEVO._2RCS_Cfg
{
    public enum TypeMemory
    {
        RAM,
        EEPROM,
        FLASH,
        INTRAM
    }
}
