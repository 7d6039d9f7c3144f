/*
 * Three values, noll, add and copy, for changing a result list.
 */
namespace SOLLEVO._2RCS_Cfg
{
    public enum changeResultList
    {
        noll, add, copy
    }
}
