/*
 * Two configuration scopes: the main table only, or the full configuration.
 */
namespace SOLLEVO._2RCS_Cfg
{
    internal enum Configuration
    {
        onlyMainTable,
        FullConfuguration
    }
}
