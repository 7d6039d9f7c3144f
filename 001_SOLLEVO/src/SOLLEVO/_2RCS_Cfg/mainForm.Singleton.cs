/*
 * Keeps one mainForm instance, created during the class's static initialization.
 */
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
    sealed partial class mainForm : Form
    {
        static mainForm _instance = new mainForm();
    }
}
