/*
 * Two sources to read from: RCC or a file.
 */
namespace SOLLEVO._2RCS_Cfg
{
    public enum whereRead
    {
        RCC,
        file
    }
}
