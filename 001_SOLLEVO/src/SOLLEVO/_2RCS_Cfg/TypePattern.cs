/*
 * Four pattern kinds: routes, incaps, delivery and init.
 */
namespace SOLLEVO._2RCS_Cfg
{
    public enum TypePattern
    {
        Routes,
        Incaps,
        Delivery,
        Init
    }
}
