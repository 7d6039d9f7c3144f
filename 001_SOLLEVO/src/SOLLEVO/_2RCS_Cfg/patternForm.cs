/*
 * Shows a form holding one drop-down list whose items cannot be typed in.
 */
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
	public partial class patternForm : Form
	{
		public patternForm()
		{
			// Creates the combo box and sets the form's size and title.
			InitializeComponent();
		}
	}
}
