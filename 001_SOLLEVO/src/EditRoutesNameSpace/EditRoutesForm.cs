/*
 * Hosts one editor window for frame lists in three modes, chosen by the constructor: route
 * variants backed by DBMClass, UART initialization frames, or delivery frames. Each constructor
 * puts a different commonObject into io, and most grid, tab, context-menu and button events are
 * simply forwarded to it. The form itself keeps only layout and a few flags. In route mode, a
 * DevExpress tab control taken from the shared PatternView stays in step with two radio buttons.
 * Pattern frames built through PatternMain go to io.addPatternFrame, and closing after OK depends
 * on its result through a one-shot flag read in FormClosing.
 */
using System.Windows.Forms;
using System;
using System.Collections;
using BrightIdeasSoftware;
using System.Drawing;
using System.Collections.Generic;
using SOLLEVO._2RCS_DB;
using SOLLEVO._2RCS_Cfg;
using DevExpress.XtraTab;

namespace EditRoutesNameSpace
{
	public partial class EditRoutesForm : Form
	{
        #region Связь между формами событие
        /// <summary>
        /// Starts as an empty lambda, so raising it never needs a null check even when no other
        /// form has subscribed.
        /// </summary>
        public event Action<bool> reOpenVariantChanged = (bool param0) => { };
        #endregion
		
		/// <summary>
		/// Mode-specific worker that does the real editing; it is set by every constructor, and the
		/// event handlers below depend on it.
		/// </summary>
		commonObject io;

		private System.ComponentModel.IContainer components = null;
		private ContextMenuStrip contextMenuStrip1;
		private DataTreeListView dataTreeListView1;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private Button addVariant_button;
		private Button removeVariant_button;
		private Button ok_button;
		private ToolTip toolTip1;
		private ToolStripMenuItem добавитьToolStripMenuItem;
		private ToolStripMenuItem удалитьToolStripMenuItem;
		private ToolStripMenuItem очиститьToolStripMenuItem;
		private CheckBox hexASCII_checkBox;
		private Button cancel_button;
		private ContextMenuStrip contextMenuStrip2;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripMenuItem началоЦикла_ToolStripMenuItem;
		private ToolStripMenuItem фреймПередачи_ToolStripMenuItem;
		private ToolStripMenuItem конецЦикла_ToolStripMenuItem;
		private Button clearAll_btn;
		private Button clearVariant_btn;
		private Panel panel1;
		private RadioButton withoutIncaps_radioButton;
		private RadioButton mercury225_radioButton;
		private Button frameIncaps_button;
		private Button patterns_button;
		private CheckBox reOpenVariant_checkBox;
		
		#region DBM
		public EditRoutesForm(DBMClass dbmClass, int regId, byte indexChannal, int numberRoute, int indexVariant = 0)
		{
			InitializeComponent();
			// numberRoute is zero-based, so route 0 is titled "№1".
			this.Text = "Редактирование маршрута №" + (numberRoute + 1).ToString();
            // Replaces the XtraTabControl made by the field initializer with the one owned by
            // _patternView, so the panel shows the pattern view's own pages.
            _xtra = _patternView.GetXtraTabControl();
            _xtra.SelectedTabPageIndex = 0;
            panel1.Controls.Add(_xtra);
            _xtra.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtr_SelectedPageChanged);

            // Route mode needs a taller window than the other two modes (539 vs 423), so OK and
            // Cancel are moved to its bottom edge.
            panel1.Visible = withoutIncaps_radioButton.Visible = mercury225_radioButton.Visible = true;
            this.Size = new System.Drawing.Size(1168, 539);
            ok_button.Location = new System.Drawing.Point(1009, 466);
            cancel_button.Location = new System.Drawing.Point(1081, 466);
			SetSettingsToDragAndDrop();
			// io must exist before the tab index is set below, because
			// tabControl1_SelectedIndexChanged forwards to io.
			io = new routesWork(reOpenVariant_checkBox, this, ref _patternView, true, indexChannal, numberRoute, dataTreeListView1, hexASCII_checkBox, 
			                              tabControl1, contextMenuStrip1, dbmClass, regId);
			tabControl1.SelectedIndex = indexVariant;
			// Setting SelectedIndex to the value it already has, for example 0 on a fresh control,
			// raises no SelectedIndexChanged, so the handler is called directly to load the chosen
			// variant in every case.
			io.tabControl_SelectedIndexChanged(null, null);
		}

        /// <summary>
        /// Keeps the radio buttons matching the pattern tab: page 0 checks withoutIncaps and page 2
        /// checks mercury225. Any other page leaves both buttons as they are.
        /// </summary>
        void xtr_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            switch (_xtra.SelectedTabPageIndex)
            {
                case 0:
                    withoutIncaps_radioButton.Checked = true;
                    break;
                case 2:
                    mercury225_radioButton.Checked = true;
                    break;
            }
        }
        #endregion

		#region Init
		public EditRoutesForm(int indexUART, ref List<byte> frameConfigList)
		{
			InitializeComponent();
			io = new initializationCommDevises(indexUART, dataTreeListView1, hexASCII_checkBox, tabControl1, ref frameConfigList, contextMenuStrip1);
			this.Text = "Редактирование фреймов инициализации UART " + (indexUART + 1).ToString();
			panel1.Visible = withoutIncaps_radioButton.Visible = mercury225_radioButton.Visible = false;
			// The controls are anchored to the top only while the form is resized to 423, so the
			// new size does not stretch or shrink them. Full anchoring is restored afterwards so
			// later user resizes do.
			tabControl1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			dataTreeListView1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			Size = new Size(1168, 423);
			tabControl1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
			dataTreeListView1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;	
			SetSettingsToDragAndDrop();

            patterns_button.Visible = false;
            reOpenVariant_checkBox.Visible = false;

            // Tells the pattern selection dialog which kind of templates to offer in this mode.
            _typePattern = TypePattern.Init;
		}
		#endregion

		#region Delivery
		public EditRoutesForm(int indexUART, int indexOfDelivery, ref List<List<byte>> copyDelivery)
		{
			InitializeComponent();
			io = new delivery(ref copyDelivery, indexUART, indexOfDelivery, dataTreeListView1,
			                             hexASCII_checkBox, contextMenuStrip1, hexASCII_checkBox);
			this.Text = "Редактирование фреймов рассылки №" + (indexOfDelivery + 1).ToString();
			// A delivery has a single frame list and io gets no tab control, so the variant tabs
			// are hidden and the variant buttons are disabled.
			tabControl1.Visible = false;
			panel1.Visible = withoutIncaps_radioButton.Visible = mercury225_radioButton.Visible = false;
			tabControl1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			dataTreeListView1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			Size = new Size(1168, 423);
			tabControl1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
			dataTreeListView1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
			addVariant_button.Enabled = false;
			removeVariant_button.Enabled = false;
            clearVariant_btn.Enabled = false;
			SetSettingsToDragAndDrop();

            _typePattern = TypePattern.Delivery;
		}
		#endregion
		
		#region Форма событие
		/// <summary>
		/// Allows drops only between rows, never onto a row or onto empty background, and accepts
		/// drags from outside the list; io.dragAndDrop therefore only gets positions between rows.
		/// </summary>
		void SetSettingsToDragAndDrop()
		{
			SimpleDropSink sds = (SimpleDropSink)dataTreeListView1.DropSink;
			sds.AcceptExternal = true;
			sds.CanDropBetween = true;
			sds.CanDropOnBackground = false;
			sds.CanDropOnItem = false;
			dataTreeListView1.DropSink = sds;
		}
		
		void EditRoutesForm_Shown(object sender, EventArgs e)
		{
		    expertMode();
		}

	    /// <summary>
	    /// Adds the " (режим эксперта)" suffix to the title when data.ExpertMode is set, and strips
	    /// it when it is not; each call made while the mode is on appends it again.
	    /// </summary>
	    public void expertMode()
	    {
	        string templExpertMode = " (режим эксперта)";
	        if (!data.ExpertMode)
                Text = Text.Replace(templExpertMode, string.Empty);
	        else
                Text = Text + templExpertMode;
	    }

		void dataTreeListView1_CellEditStarting(object sender, CellEditEventArgs e)
		{
			io.cellEditStarting(sender, e);
		}
		
		void dataTreeListView1_CellEditFinishing(object sender, CellEditEventArgs e)
		{
			io.CellEditFinishing(sender, e);
		}
		
		void addVariant_button_Click(object sender, EventArgs e)
		{
			io.plusVariant(sender, e);
		}
		
		void removeVariant_button_Click(object sender, EventArgs e)
		{
			io.minusVariant(sender, e);
		}
		
		void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			io.tabControl_SelectedIndexChanged(sender, e);
		}
				
		void dataTreeListView1_CellRightClick(object sender, CellRightClickEventArgs e)
		{
			io.dataTreeListView1_CellRightClick(sender, e, this);
			// Invalidate repaints the form after io may have changed rows from the right-click.
			Invalidate();
		}
		#endregion
		
		#region Контекстное Меню событие
		void добавитьToolStripMenuItem_Click(object sender, EventArgs e)
		{
			io.add_ToolStripMenuItem(sender, e, null, 0);
		}
		
		void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
		{
			io.removeToolStripMenuItem(sender, e);
		}
		
		void очиститьToolStripMenuItem_Click(object sender, EventArgs e)
		{
			io.clearToolStripMenuItem(sender, e);
			// Refresh repaints at once so the cleared frames vanish before further input.
			Refresh();
		}
		
		void началоЦикла_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			io.началоЦикла_ToolStripMenuItem_Click(sender, e);
		}
		
		void фреймПередачи_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			io.фреймПередачи_ToolStripMenuItem_Click(sender, e);
		}
		
		void конецЦикла_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			io.конецЦикла_ToolStripMenuItem_Click(sender, e);
		}
		#endregion
		
		#region Кнопка событие
		/// <summary>
		/// If io rejects the data, the window stays open and the flag makes FormClosing cancel the
		/// next close attempt as well, such as Cancel or the window's X.
		/// </summary>
		void ok_button_Click(object sender, EventArgs e)
		{
		    if (io.okButtonClick(sender, e))
                Close();
            else
            _forbiddenClose = true;
		}
		
		void cancel_button_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void button4_Click(object sender, EventArgs e)
		{

		}
		

		void hexASCII_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			io.hexAscii(hexASCII_checkBox.Checked, true);
		}
		#endregion
		
		/// <summary>
		/// All sorting is cancelled, so clicking a column header never reorders frames; the row
		/// order is the transmit order being edited.
		/// </summary>
		void dataTreeListView1_BeforeSorting(object sender, BeforeSortingEventArgs e)
		{
			e.Canceled = true;
		}
		
		void EditRoutesForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.Alt && e.KeyCode == Keys.N)
				helper.expertMode();
		}
		
		#region Drag and Drop
		/// <summary>
		/// Only the first dragged model is used, and the drop location enum goes to io as its text
		/// name, for example "AboveItem" or "BelowItem".
		/// </summary>
		void dataTreeListView1_ModelDropped(object sender, ModelDropEventArgs e)
		{
			IList data = e.SourceModels;
			Node tnode = (Node)e.TargetModel;
			int index = e.DropTargetIndex;
			Node n = (Node)data[0];
			string templ = e.DropTargetLocation.ToString();
			io.dragAndDrop(n, tnode, templ, e.DropTargetIndex);
		}
		
		void dataTreeListView1_ModelCanDrop(object sender, ModelDropEventArgs e)
		{
			io.dataTreeListView1_ModelCanDrop(sender, e);
		}
		#endregion

        void clearAll_btn_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Удалить все фреймы данного варианта?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.No)
                return;

            // Resets to the unencapsulated mode, which also hides frameIncaps_button and shows
            // pattern page 0.
            withoutIncaps_radioButton.Checked = true;

            io.ClearAll(sender, e);
        }

        void clearVariant_btn_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Удалить все варианты и фреймы?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.No)
                return;

            withoutIncaps_radioButton.Checked = true;

            io.ClearVariant(sender, e);
        }

        private bool _forbiddenClose = false;

        /// <summary>
        /// One-shot guard: it cancels a single close and then clears itself, so the following
        /// attempt closes normally.
        /// </summary>
        private void EditRoutesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_forbiddenClose)
            {
                e.Cancel = true;
                _forbiddenClose = false;
            }
        }

        /// <summary>
        /// This instance is replaced in the route constructor; in the other modes it is never added
        /// to the form.
        /// </summary>
        private XtraTabControl _xtra = new XtraTabControl();

        /// <summary>
        /// The new Adapter is registered with the shared _patternView and then read by _patternMain
        /// for frame text, byte masks and identification bytes, all passed together to io.
        /// </summary>
        void frameIncaps_button_Click(object sender, EventArgs e)
        {
            Adapter adapter = new Adapter();
            _patternView.SetAdapter(adapter);
            // The checkbox is negated, so an unchecked hexASCII box makes the first argument true.
            List<string[]> patterns = _patternMain.GetNewFrame(!hexASCII_checkBox.Checked, adapter);
            List<List<int>> mask = _patternMain.GetMask(adapter);
            List<byte[]> identification = _patternMain.GetIdentification(adapter);
            io.addPatternFrame(mask, patterns, identification);
            patterns = null;
        }

        private PatternView _patternView = new PatternView();
        private PatternMain _patternMain = new PatternMain();

        /// <summary>
        /// Checking this button highlights it, hides the encapsulation button and selects page 0.
        /// Unchecking only restores the default color, because the other radio button handles the
        /// page.
        /// </summary>
        void withoutIncaps_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (withoutIncaps_radioButton.Checked)
                withoutIncaps_radioButton.BackColor = Color.White;
            else
            {
                withoutIncaps_radioButton.BackColor = Control.DefaultBackColor;
                return;
            }
            frameIncaps_button.Visible = false;
            _xtra.SelectedTabPageIndex = 0;
        }
        /// <summary>
        /// Mirror of the handler above for page 2, which also shows frameIncaps_button so
        /// encapsulated frames can be built.
        /// </summary>
        void mercury225_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (mercury225_radioButton.Checked)
                mercury225_radioButton.BackColor = Color.White;
            else
            {
                mercury225_radioButton.BackColor = Control.DefaultBackColor;
                return;
            }
            frameIncaps_button.Visible = true;
            _xtra.SelectedTabPageIndex = 2;
        }

        /// <summary>
        /// Stays Routes for the DBM constructor; the Init and Delivery constructors overwrite it.
        /// </summary>
        private TypePattern _typePattern = TypePattern.Routes;

        void patterns_button_Click(object sender, EventArgs e)
        {
            PatternView patternView = new PatternView();
            PatternMain patternMain = new PatternMain();
            // Uses a fresh PatternView and PatternMain instead of the form's fields, so choices
            // made in this dialog do not change the route panel's pattern state.
            SelectionPattern_Form selectionPattern_Form = new SelectionPattern_Form(_typePattern, patternView);
            selectionPattern_Form.ShowDialog();
            // If the dialog was cancelled, nothing is added to io.
            if (selectionPattern_Form.Cansel)
                return;
            XtraTabControl xtraTabControl = selectionPattern_Form.XtraTabControl;
            // SetAdapter returns the adapter that PatternMain then reads from.
            Adapter adapter = patternView.SetAdapter(new Adapter());
            List<string[]> patterns = patternMain.GetNewFrame(!hexASCII_checkBox.Checked, adapter);
            List<List<int>> mask = patternMain.GetMask(adapter);
            List<byte[]> identification = patternMain.GetIdentification(adapter);
            io.addPatternFrame(mask, patterns, identification);
            patterns = null;
        }

        void reOpenVariant_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the checkbox state to subscribers of reOpenVariantChanged.
            reOpenVariantChanged(reOpenVariant_checkBox.Checked);
        }

        /// <summary>
        /// Releases designer components only on explicit disposal; base.Dispose must still run in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
