/*
 * Declares the state of the F_SetConfig Windows Forms window. This state includes a public
 * register identifier and database handle, public output buffers, private working buffers and a
 * filter criterion. It also includes a large set of WinForms and DevExpress controls, grids, tree
 * lists, navigation items and XPO collections. Every member shown is a field. Each starts at the
 * language default, zero for RegId and null for every reference, and S_out is set to null
 * explicitly. Public members such as RegId, dbc, B_out, S_out, TC, TreeMap, dS_map, dS_Dev, T_DB
 * and most T_ collections can be read or replaced by any code holding the form, so the form and
 * its callers share them. One static Action, ml, is shared by all instances.
 */
using System;
using System.Windows.Forms;
using SOLLEVO._2RCS_DB;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Xpo.DB;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class F_SetConfig : Form
    {
        /// <summary>
        /// A ushort holds 0 to 65535 and defaults to 0 until assigned. Because this is a plain
        /// public field and not a property, any caller can overwrite it with no validation and no
        /// change notification.
        /// </summary>
        public ushort RegId;
        /// <summary>
        /// Public DBMClass reference from the _2RCS_DB namespace. It stays null until something
        /// assigns it, so any dereference before that assignment throws NullReferenceException.
        /// </summary>
        public SOLLEVO._2RCS_DB.DBMClass dbc;
        #region Переменные

        /// <summary>
        /// Private Regs reference, null by default. Being private, only members of F_SetConfig can
        /// assign it.
        /// </summary>
        private Regs DefRegRecord;

        /// <summary>
        /// No initializer, so this is null rather than an empty array until assigned. A reader must
        /// test for null before touching Length or indexing.
        /// </summary>
        public byte[] B_out;
        /// <summary>
        /// The explicit null matches the default a string field would get anyway. S_out therefore
        /// starts as null and not as an empty string, and callers comparing it need to treat null
        /// separately.
        /// </summary>
        public string S_out = null;

        /// <summary>
        /// BS and BBS are a private string and byte array, both null until assigned. Nothing in
        /// these declarations links their contents or keeps them the same length.
        /// </summary>
        private string BS;
        private byte[] BBS;
        /// <summary>
        /// A DevExpress CriteriaOperator is the object form of a filter expression that XPO
        /// collections and DevExpress data controls accept. XPO treats a null criterion as no
        /// filter, which is this field's starting value.
        /// </summary>
        private DevExpress.Data.Filtering.CriteriaOperator RegFilter;

        #endregion

        #region Постоянные

        /// <summary>
        /// NumericUpDown exposes Value as a decimal clamped to its Minimum..Maximum range. Copying
        /// these values into integer or byte fields therefore needs an explicit conversion, and
        /// that conversion overflows if the range allows larger numbers.
        /// </summary>
        private NumericUpDown SRAM;
        /// <summary>
        /// Four SPI1_ spinners appear in descending order. Declaration order has no effect on
        /// layout or tab order, which WinForms takes from Location, Dock, the Controls collection
        /// and TabIndex.
        /// </summary>
        private NumericUpDown SPI1_4;
        private NumericUpDown SPI1_3;
        private NumericUpDown SPI1_2;
        private NumericUpDown SPI1_1;
        /// <summary>
        /// Label fields only hold references. Declaring them creates no control; a label exists
        /// only once something instantiates it and adds it to a parent's Controls.
        /// </summary>
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        /// <summary>
        /// The SPI2_ group has three spinners, one fewer than the SPI1_ group above it.
        /// </summary>
        private NumericUpDown SPI2_3;
        private NumericUpDown SPI2_2;
        private NumericUpDown SPI2_1;
        private Label label7;
        private Label label8;
        private Label label9;
        /// <summary>
        /// The I2C_ group has four spinners, the same count as the SPI1_ group.
        /// </summary>
        private NumericUpDown I2C_4;
        private NumericUpDown I2C_3;
        private NumericUpDown I2C_2;
        private NumericUpDown I2C_1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        /// <summary>
        /// panel1 and panel2 are plain Panel containers. Controls added to a panel move, hide and
        /// are disposed together with it.
        /// </summary>
        private Panel panel2;
        private Panel panel1;
        private Label label1;
        /// <summary>
        /// link_parity1 and link_speed1 start a numbered set of ComboBoxes that continues with the
        /// 2 and 3 variants and the link_stop and link_prot fields further down. A ComboBox reports
        /// SelectedIndex -1 and SelectedItem null when nothing is chosen, so readers must handle
        /// that case.
        /// </summary>
        private ComboBox link_parity1;
        private ComboBox link_speed1;
        private Label label14;
        /// <summary>
        /// SPI1, SPI2 and I2C each get their own _Type spinner, declared next to its label.
        /// </summary>
        private NumericUpDown SPI1_Type;
        private Label label17;
        private NumericUpDown SPI2_Type;
        private Label label18;
        private NumericUpDown I2C_Type;
        private Label label19;
        private Label label15;
        private Label label16;
        /// <summary>
        /// NetAdr and SerialNum are NumericUpDown as well. Their limits come from each control's
        /// Minimum and Maximum, not from any integer type, so a value can be a decimal outside the
        /// range of the target field.
        /// </summary>
        private NumericUpDown NetAdr;
        private NumericUpDown SerialNum;
        /// <summary>
        /// GB_chanel is a GroupBox. Like the other GroupBox fields, it is a container whose child
        /// controls share its visibility and enabled state.
        /// </summary>
        private GroupBox GB_chanel;
        /// <summary>
        /// Public DS_map reference reachable from outside the form. A second, private DS_map field
        /// named dS_map1 is declared further down. The two are separate fields that may or may not
        /// refer to the same object.
        /// </summary>
        public DS_map dS_map;
        /// <summary>
        /// TreeMap is public, so outside code can add, remove or select nodes directly. A TreeView
        /// holds its nodes in Nodes and reports the current one through SelectedNode, which is null
        /// when no node is selected.
        /// </summary>
        public TreeView TreeMap;
        /// <summary>
        /// contextMenuStrip1 is one of two ContextMenuStrip fields. The ToolStripMenuItem fields
        /// named pum_ appear here and further down; which strip each item sits on is not fixed by
        /// where it is declared.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem pum_Add;
        private ToolStripMenuItem pum_Del;
        /// <summary>
        /// Public DS_Devices reference. A separate private DS_Devices field, dS_rcx, is declared
        /// later.
        /// </summary>
        public DS_Devices dS_Dev;
        private GroupBox groupBox6;
        /// <summary>
        /// BKP and RTC are single NumericUpDown spinners, each paired with a GroupBox declared next
        /// to it.
        /// </summary>
        private NumericUpDown BKP;
        private GroupBox groupBox5;
        private NumericUpDown RTC;
        private ComboBox link_speed3;
        private ComboBox link_parity3;
        private ComboBox link_speed2;
        private ComboBox link_parity2;
        private Label label31;
        private Label label30;
        private Label label22;
        /// <summary>
        /// gb_Delal, pl and pf are container fields. The panels pf_top, pl and pf only position
        /// their children and hold no data.
        /// </summary>
        private GroupBox gb_Delal;
        private Panel pl;
        private Panel pf;
        /// <summary>
        /// GB_StParams and GB_DopParams are GroupBoxes. The GB_DopParams group pairs with the
        /// panels P_DopParams_f and P_DopParams_l.
        /// </summary>
        private GroupBox GB_StParams;
        private Label label32;
        /// <summary>
        /// E_NumTry and E_TimeOut are NumericUpDown spinners. Their values are decimals bounded by
        /// each control's own Minimum and Maximum.
        /// </summary>
        private NumericUpDown E_NumTry;
        private Label label33;
        private NumericUpDown E_TimeOut;
        private GroupBox groupBox16;
        /// <summary>
        /// Unlike link_stop1..3, which are ComboBoxes, the E_ group takes its stop-bit value from a
        /// NumericUpDown (E_link_stopbit). Speed and parity are still ComboBoxes here.
        /// </summary>
        private ComboBox E_link_speed;
        private ComboBox E_link_parity;
        private NumericUpDown E_link_stopbit;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label39;
        private GroupBox GB_DopParams;
        private Panel P_DopParams_f;
        private GroupBox groupBox19;
        private GroupBox G_Spec;
        private Panel P_DopParams_l;
        /// <summary>
        /// contextMenuStrip2 is the second context menu, with the m_SelectAll and m_UnSelectAll
        /// items declared right after it.
        /// </summary>
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem m_SelectAll;
        private ToolStripMenuItem m_UnSelectAll;
        private Label label40;
        /// <summary>
        /// C_MemType is a ComboBox. As with the link_ boxes, SelectedIndex is -1 when nothing is
        /// selected.
        /// </summary>
        private ComboBox C_MemType;
        /// <summary>
        /// The four v_ text boxes have suffixes eeprom, flash, fram and sram. TextBox.Text is a
        /// string, so any numeric use needs parsing, and parsing fails on empty or non-numeric
        /// input.
        /// </summary>
        private TextBox v_eeprom;
        private TextBox v_flash;
        private TextBox v_fram;
        private TextBox v_sram;
        private Label label44;
        private Label label43;
        private Label label42;
        private Label label41;
        /// <summary>
        /// The four z_ text boxes mirror the four v_ boxes one for one by suffix.
        /// </summary>
        private TextBox z_eeprom;
        private TextBox z_flash;
        private TextBox z_fram;
        private TextBox z_sram;
        private Label label46;
        private Label label45;
        /// <summary>
        /// b_ReCalc is a Button and Need0 a CheckBox. The CheckBox reports Checked as a bool, and
        /// as CheckState when ThreeState is on.
        /// </summary>
        private Button b_ReCalc;
        private CheckBox Need0;
        private Panel panel7;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// MainMenu is a DevExpress NavBarControl. It holds NavBarGroup objects, and NavBarItem
        /// objects are linked into those groups; a click on an item arrives through that item's
        /// LinkClicked event.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl MainMenu;
        /// <summary>
        /// An XtraTabPage is shown through the XtraTabControl that owns it, and that control's
        /// SelectedTabPage decides which page is visible. Here the owning controls are Dev_TC, TC,
        /// xControl_Trees, MBTab, P104_Detal or Tab_104BDP.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xPage_Dev;
        private DevExpress.XtraTab.XtraTabPage xPage_Mem;
        private DevExpress.XtraTab.XtraTabPage xPage_Id;
        private DevExpress.XtraTab.XtraTabPage xPage_Bank;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private DevExpress.XtraNavBar.NavBarItem navBarItem6;
        private DevExpress.XtraNavBar.NavBarItem navBarItem7;
        private DevExpress.XtraNavBar.NavBarItem navBarItem3;
        private DevExpress.XtraNavBar.NavBarItem navBarItem4;
        private DevExpress.XtraNavBar.NavBarItem navBarItem5;
        /// <summary>
        /// Each FlowLayoutPanel pairs with a Label. A FlowLayoutPanel places its children in
        /// sequence and wraps them by default, so reordering children changes the on-screen order.
        /// </summary>
        private FlowLayoutPanel f_Dev;
        private Label l_dev;
        private FlowLayoutPanel f_mem;
        private Label l_mem;
        private FlowLayoutPanel f_Id;
        private Label l_Id;
        private FlowLayoutPanel f_Bank;
        private Label l_Bank;
        private DevExpress.XtraNavBar.NavBarItem navBarItem8;
        private DevExpress.XtraTab.XtraTabPage xPage_TO;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label l_TO;
        /// <summary>
        /// toolStrip1 and toolStrip2 each carry an add and a delete ToolStripButton:
        /// b_AddTablTime/b_DelTablTime and b_AddTORow/b_DelTORow.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton b_AddTablTime;
        private ToolStripButton b_DelTablTime;
        private ToolStrip toolStrip2;
        private ToolStripButton b_AddTORow;
        private ToolStripButton b_DelTORow;
        /// <summary>
        /// Dev_TC is private, while TC further down is public. Outside code can switch pages only
        /// on TC.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl Dev_TC;
        private DevExpress.XtraTab.XtraTabPage xPage_PHiz;
        private DevExpress.XtraTab.XtraTabPage xPage_Log;
        private ToolStripSeparator toolStripMenuItem3;
        /// <summary>
        /// pum_Collapse and pum_Expand follow a ToolStripSeparator. A separator only draws a line
        /// between items and raises no click.
        /// </summary>
        private ToolStripMenuItem pum_Collapse;
        private ToolStripMenuItem pum_Expand;
        private DevExpress.XtraTab.XtraTabPage xPage_DBView;
        private Label label24;
        private Label label21;
        private Label label34;
        private Label label28;
        /// <summary>
        /// t_HeadLen, t_RecCount, t_AdrBeg, t_MemType and t_DBType are plain TextBoxes, so any
        /// number in them is held as text.
        /// </summary>
        private TextBox t_HeadLen;
        private TextBox t_RecCount;
        private TextBox t_AdrBeg;
        private TextBox t_MemType;
        private TextBox t_DBType;
        private Label label47;
        private DevExpress.XtraNavBar.NavBarItem navBarItem9;
        private DevExpress.XtraTab.XtraTabPage xPage_ModBus;
        private Button b_LogCellSelect;
        private Label label52;
        /// <summary>
        /// link_prot1..3 and link_stop1..3 complete the per-link ComboBox set, giving each of the
        /// three links speed, parity, stop and prot selectors.
        /// </summary>
        private ComboBox link_prot3;
        private ComboBox link_prot2;
        private ComboBox link_prot1;
        private Label label6;
        private ComboBox link_stop3;
        private ComboBox link_stop2;
        private ComboBox link_stop1;
        /// <summary>
        /// N_FromChanel and N_ToChanel are independent spinners. Nothing in these declarations
        /// stops them from holding the same value.
        /// </summary>
        private NumericUpDown N_ToChanel;
        private Label label54;
        private NumericUpDown N_FromChanel;
        private Label label53;
        private Button b_ChangeChanal;
        private GroupBox GB_ReMove;
        private Label label55;
        private DevExpress.XtraTab.XtraTabPage xPage_Chanel;
        private GroupBox GB_DBData;
        private GroupBox GB_DBSetting;
        /// <summary>
        /// n_Record is a NumericUpDown, and t_DB_Out a TextBox that shows text alongside it.
        /// </summary>
        private NumericUpDown n_Record;
        private TextBox t_DB_Out;
        private Panel panel8;
        private GroupBox groupBox25;
        private TextBox td_cr_rec;
        private TextBox td_status;
        private SplitContainer splitContainer1;
        /// <summary>
        /// WinForms RadioButtons with AutoCheck on, the default, clear each other when they share a
        /// parent. These two act as one either/or choice only if they sit in the same container.
        /// </summary>
        private RadioButton rb_MB_Cell_Adr;
        private RadioButton rb_MB_Cell_Ind;
        /// <summary>
        /// N_NumBit, N_NumBit_DI and N_NumRow_DI are NumericUpDown spinners, so their values arrive
        /// as decimals.
        /// </summary>
        private NumericUpDown N_NumBit;
        private Label label62;
        private NumericUpDown N_NumBit_DI;
        private Button b_DInp_Select;
        /// <summary>
        /// dS_map1 is private and separate from the public dS_map field above.
        /// </summary>
        private DS_map dS_map1;
        private Label label63;
        private NumericUpDown N_NumRow_DI;
        private Button b_MBRegSelect;
        private Label label67;
        private Label label66;
        private Label label65;
        private Label label64;
        private Label label51;
        /// <summary>
        /// n_MBReg_NRow and n_MBReg_Len are spinners. cb_MBReg_Type is a ComboBox, and C0 and C1
        /// are TextBoxes in the same group.
        /// </summary>
        private NumericUpDown n_MBReg_NRow;
        private TextBox C1;
        private TextBox C0;
        private ComboBox cb_MBReg_Type;
        private NumericUpDown n_MBReg_Len;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label50;
        /// <summary>
        /// MB_tree is a TreeView. MBTab is an XtraTabControl with three pages, Page_Cell, Page_DI
        /// and Page_Reg.
        /// </summary>
        private TreeView MB_tree;
        private DevExpress.XtraTab.XtraTabControl MBTab;
        private DevExpress.XtraTab.XtraTabPage Page_Cell;
        private DevExpress.XtraTab.XtraTabPage Page_DI;
        private DevExpress.XtraTab.XtraTabPage Page_Reg;
        /// <summary>
        /// The Cell, DI and Reg pages each get a Del, OK and No button. b_Cell_Del, b_DI_Del and
        /// b_Reg_Del follow the same pattern.
        /// </summary>
        private Button b_Cell_No;
        private Button b_Cell_OK;
        private Panel panel9;
        private Button b_Cell_Del;
        /// <summary>
        /// t_NBD_Cell, t_NBD_DI and t_NDB_Reg are spelled differently; they are separate TextBox
        /// fields and must be referenced exactly as named.
        /// </summary>
        private TextBox t_NBD_Cell;
        private Label label70;
        private Label label69;
        private TextBox t_NBD_DI;
        private Label label71;
        private Panel panel10;
        private Button b_DI_Del;
        private Button b_DI_OK;
        private Button b_DI_No;
        private TextBox t_ParVal_DI;
        private Label label72;
        private TextBox t_ParVal_Reg;
        private Label label73;
        private TextBox t_NDB_Reg;
        private Label label74;
        private Panel panel11;
        private Button b_Reg_Del;
        private Button b_Reg_OK;
        private Button b_Reg_No;
        private Label label76;
        private Label label75;
        private TextBox t_BDLen;
        private TextBox t_BDType;
        /// <summary>
        /// G_BD1 is a DevExpress GridControl with gridView1 and its GridColumn fields. A GridColumn
        /// binds to data through its FieldName property, not through the name of the field that
        /// holds it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl G_BD1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValPar;
        private DevExpress.XtraGrid.Columns.GridColumn colFlag;
        private DevExpress.XtraGrid.Columns.GridColumn colId_F;
        private DevExpress.XtraGrid.Columns.GridColumn colId_L;
        private DevExpress.XtraGrid.Columns.GridColumn colName_F;
        private DevExpress.XtraGrid.Columns.GridColumn colName_L;
        private DevExpress.XtraGrid.Columns.GridColumn colPar_Len;
        private DevExpress.XtraGrid.Columns.GridColumn colPar_Type;
        private ToolStripMenuItem pum_Add_M;
        private ToolStripMenuItem pum_Del_M;
        private Label label77;
        private DevExpress.XtraNavBar.NavBarItem navBarItem10;
        private DevExpress.XtraNavBar.NavBarItem navBarItem11;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_RoutesNew;
        /// <summary>
        /// treeList_SomeRoute is a DevExpress TreeList with one column, treeListColumn1. TreeList
        /// nodes are TreeListNode objects, the type this file imports from XtraTreeList.Nodes.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList_SomeRoute;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private Button expand_button;
        private Button collapse_button;
        private GroupBox groupBox13;
        /// <summary>
        /// Route editing uses paired add/remove buttons for Variant, Pattern and Incaps, plus
        /// ShowFramesButton, OpenRouteButton and CloseRouteButton declared below.
        /// </summary>
        private Button AddVariantButton;
        private Button RemoveVariantButton;
        private Button AddPatternButton;
        private Button RemoveIncapsButton;
        private Button AddIncapsButton;
        private Button RemovePatternButton;
        private Button ShowFramesButton;
        private Panel panel12;
        private CheckBox c_Hex;
        /// <summary>
        /// toolTip1 and toolTip2 are separate ToolTip components. A tip set on one does not appear
        /// on the other.
        /// </summary>
        private ToolTip toolTip1;
        private Panel panel13;
        private GroupBox groupBox14;
        private GroupBox groupBox26;
        private ToolStripMenuItem pum_CurVal;
        private DS_Devices dS_rcx;
        private Panel panel14;
        private ToolTip toolTip2;
        private Button CloseRouteButton;
        private Button OpenRouteButton;
        /// <summary>
        /// TC is the only public XtraTabControl. Callers can set its SelectedTabPage to show any
        /// page it owns.
        /// </summary>
        public DevExpress.XtraTab.XtraTabControl TC;
        private DevExpress.XtraTab.XtraTabControl xControl_Trees;
        private DevExpress.XtraTab.XtraTabPage xPage_DevTree;
        private DevExpress.XtraTab.XtraTabPage xPage_RP;
        private GroupBox groupBox28;
        /// <summary>
        /// A TreeListLookUpEdit shows a TreeList in its dropdown. treeListLookUpEdit1TreeList is
        /// that embedded list, and EditValue holds the chosen node's key value, null when nothing
        /// is chosen.
        /// </summary>
        private DevExpress.XtraEditors.TreeListLookUpEdit tl_RP;
        private DevExpress.XtraTreeList.TreeList treeListLookUpEdit1TreeList;
        private Panel pf_top;
        private TreeView tree_RP;
        private DevExpress.XtraTab.XtraTabPage xPage_Null;
        private Button b_Read_SN;
        private ToolStripMenuItem pum_LDel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn col_Name;
        /// <summary>
        /// G_Params is shown through Par_View2. colIsSelect and colVal read their data from
        /// whatever FieldName each column is given.
        /// </summary>
        private DevExpress.XtraGrid.GridControl G_Params;
        private DevExpress.XtraGrid.Views.Grid.GridView Par_View2;
        private DevExpress.XtraGrid.Columns.GridColumn colId1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSelect;
        private DevExpress.XtraGrid.Columns.GridColumn colVal;
        private DevExpress.XtraTab.XtraTabPage xPage_DB_new;
        /// <summary>
        /// G_DBList uses a TileView, G_DBList_View, so its columns are TileViewColumn fields placed
        /// into tile templates instead of shown as grid cells.
        /// </summary>
        private DevExpress.XtraGrid.GridControl G_DBList;
        /// <summary>
        /// A ComboBoxEdit's EditValue is an object and may be null or text typed by the user.
        /// Readers cannot assume it is one of the listed items unless the editor's text editing is
        /// turned off.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cb_Chanel;
        private DevExpress.XtraEditors.ComboBoxEdit cb_LenHead;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Type_Mem;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Type_BD;
        private DevExpress.XtraEditors.LabelControl l_chan;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// A DevExpress SpinEdit exposes Value as a decimal. When Properties.MinValue and MaxValue
        /// are both zero, the range is not limited.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit sp_RecCount;
        private GroupBox gb_op;
        private DevExpress.XtraEditors.CheckEdit ch_Priority;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Block;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private GroupBox gb_opr;
        /// <summary>
        /// rg_Opros is a RadioGroup. Its EditValue equals the Value of the selected RadioGroupItem,
        /// or null when no item is selected.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rg_Opros;
        private DevExpress.XtraEditors.CheckEdit ch_BDAct;
        private DevExpress.XtraGrid.Views.Tile.TileView G_DBList_View;
        private DevExpress.XtraGrid.Columns.TileViewColumn colBName;
        private DevExpress.XtraGrid.Columns.TileViewColumn colBString;
        private DevExpress.XtraGrid.Columns.TileViewColumn colId2;
        private DevExpress.XtraGrid.Columns.TileViewColumn colIdx;
        private DevExpress.XtraGrid.Columns.TileViewColumn colNotValid;
        private DevExpress.XtraGrid.Columns.TileViewColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.TileViewColumn gridColumn6;
        /// <summary>
        /// chl_DB is a CheckedListBoxControl. Its check states are held per item, apart from the
        /// items' values.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl chl_DB;
        /// <summary>
        /// An XPView returns chosen properties as rows. T_DB, an XPCollection, returns whole
        /// persistent objects instead.
        /// </summary>
        private DevExpress.Xpo.XPView xpView1;
        public XPCollection T_DB;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton b_BDDel;
        private DevExpress.XtraEditors.SimpleButton b_BDAdd;
        /// <summary>
        /// cb_BDFilter, n_CountOpr and c_PerOpr are DevExpress editors. Their EditValue can be null
        /// until the user picks or types a value.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cb_BDFilter;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit n_CountOpr;
        private DevExpress.XtraEditors.ComboBoxEdit c_PerOpr;
        private DevExpress.XtraEditors.GroupControl gb_DBDetal;
        private DevExpress.XtraEditors.GroupControl gb_list;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.GroupControl gb_base;
        private DevExpress.XtraEditors.LabelControl l_DBVolume;
        private DevExpress.XtraEditors.ComboBoxEdit cb_TOSelect;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// G_TO is shown through View_TO. The repository items below configure in-place editors
        /// that grid columns reference through ColumnEdit, and one repository item can serve
        /// several columns.
        /// </summary>
        private DevExpress.XtraGrid.GridControl G_TO;
        private DevExpress.XtraGrid.Views.Grid.GridView View_TO;
        private DevExpress.XtraGrid.Columns.GridColumn colId3;
        private DevExpress.XtraGrid.Columns.GridColumn colIdx1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cb_TTType;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// G_TTRows is shown through View_TTRows, with columns such as colIdx2, colNum1 and
        /// colNum2.
        /// </summary>
        private DevExpress.XtraGrid.GridControl G_TTRows;
        private DevExpress.XtraGrid.Views.Grid.GridView View_TTRows;
        private DevExpress.XtraGrid.Columns.GridColumn colId4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn colIdx2;
        private DevExpress.XtraGrid.Columns.GridColumn colNum1;
        private DevExpress.XtraGrid.Columns.GridColumn colNum2;
        /// <summary>
        /// There are fifteen public XPCollection fields, T_F_Devices through T_L_Parameters. Each
        /// loads its objects through its Session on first access and reloads when Criteria changes,
        /// so code outside the form that changes Criteria also changes what bound controls show.
        /// </summary>
        public XPCollection T_F_Devices;
        public XPCollection T_L_Devices;
        public XPCollection T_DB_In_LogDev;
        public XPCollection T_Routes;
        public XPCollection T_MB_Cell;
        public XPCollection T_MB_DInp;
        public XPCollection T_MB_Reg;
        public XPCollection T_TimeTable;
        public XPCollection T_TT_Rows;
        public XPCollection T_Map_Params;
        public XPCollection T_RefPoint;
        public XPCollection T_LDrdev;
        public XPCollection T_Vid_Dev;
        public XPCollection T_DevSelect;
        public XPCollection T_L_Parameters;
        /// <summary>
        /// b_ReadMemSize is a DevExpress SimpleButton. Its Click fires only while the button is
        /// enabled.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton b_ReadMemSize;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.PanelControl panel_IdReg;
        /// <summary>
        /// T_ObjInMem is private, unlike the public collections above. Grid_Obj and View_Obj with
        /// the col*_Obj columns make up the grid next to it.
        /// </summary>
        private XPCollection T_ObjInMem;
        private DevExpress.XtraGrid.GridControl Grid_Obj;
        private DevExpress.XtraGrid.Views.Grid.GridView View_Obj;
        private DevExpress.XtraGrid.Columns.GridColumn colba_h;
        private DevExpress.XtraGrid.Columns.GridColumn colBegAdr_Obj;
        private DevExpress.XtraGrid.Columns.GridColumn colId5;
        private DevExpress.XtraGrid.Columns.GridColumn colMove;
        private DevExpress.XtraGrid.Columns.GridColumn colName_Obj;
        private DevExpress.XtraGrid.Columns.GridColumn colSize_Obj;
        private DevExpress.XtraGrid.Columns.GridColumn colSubType_Obj;
        private DevExpress.XtraGrid.Columns.GridColumn colType_Mem;
        private DevExpress.XtraGrid.Columns.GridColumn colType_Obj;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        /// <summary>
        /// repositoryItemTextEdit1 is a shared in-place text editor. Settings on it, such as a
        /// mask, apply to every column that uses it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn ColCalc;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        /// <summary>
        /// T_ParamType is a private XPCollection.
        /// </summary>
        private XPCollection T_ParamType;
        private DevExpress.XtraNavBar.NavBarGroup Nav_Compil_Group;
        private DevExpress.XtraNavBar.NavBarItem Nav_Compil;
        /// <summary>
        /// These five collections spell out DevExpress.Xpo.XPCollection in full. With the
        /// DevExpress.Xpo using directive, it is the same type as the bare XPCollection fields.
        /// </summary>
        private DevExpress.Xpo.XPCollection T_DBView1Record;
        private DevExpress.Xpo.XPCollection T_Delivery;
        private DevExpress.Xpo.XPCollection T_Devices;
        private DevExpress.Xpo.XPCollection T_LDevices;
        private DevExpress.Xpo.XPCollection T_Regs;
        private DevExpress.XtraGrid.Columns.GridColumn colIsRight;
        /// <summary>
        /// mb_DBActions is a DropDownButton and popupControlContainer1 a popup container. A
        /// PopupControlContainer works through a BarManager set in its Manager property, and
        /// barManager1 is one.
        /// </summary>
        private DevExpress.XtraEditors.DropDownButton mb_DBActions;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.SimpleButton mb_FormatCurrentDB;
        private DevExpress.XtraEditors.SimpleButton mb_CreateNewRecord;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// The four BarDockControl fields are the top, bottom, left and right docking areas a
        /// BarManager places its bars in.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// The TAT group consists of nav_TAT, xPage_TAT, g_tat, the s_tat_num spinner, the
        /// c_tat_per combo, the three ch_tat_ checks and the T_TAT collection.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarItem nav_TAT;
        private DevExpress.XtraTab.XtraTabPage xPage_TAT;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label48;
        private DevExpress.XtraEditors.SpinEdit s_tat_num;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit c_tat_per;
        private DevExpress.XtraEditors.CheckEdit ch_tat_f2;
        private DevExpress.XtraEditors.CheckEdit ch_tat_f1;
        private DevExpress.XtraEditors.CheckEdit ch_tat_on;
        private XPCollection T_TAT;
        private DevExpress.XtraEditors.GroupControl g_tat;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private ToolStripMenuItem pum_CloneDevice;
        private DevExpress.XtraEditors.LabelControl l_LifeTime;
        /// <summary>
        /// An XPO Session is the unit through which collections load and save persistent objects.
        /// Objects loaded in one session cannot be used directly in another.
        /// </summary>
        private DevExpress.Xpo.Session session1;
        private CheckBox ch_RecalcAll;
        /// <summary>
        /// T_Vid_Dev_conf is private and separate from the public T_Vid_Dev declared above, even
        /// though the two names are close.
        /// </summary>
        private XPCollection T_Vid_Dev_conf;
        /// <summary>
        /// b_IniChanel is a Button. UseInitCheckBox and CB_ReMove are DevExpress CheckEdits, whose
        /// Checked is a bool and whose EditValue follows the checked state.
        /// </summary>
        private Button b_IniChanel;
        private DevExpress.XtraEditors.CheckEdit UseInitCheckBox;
        private DevExpress.XtraEditors.CheckEdit CB_ReMove;
        private DevExpress.XtraNavBar.NavBarItem nav_MEK104;
        private DevExpress.XtraTab.XtraTabPage xPage_104;
        private DevExpress.XtraEditors.PanelControl Pan_104;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label label20;
        private Label label29;
        private Label label27;
        private Label label26;
        private Label label23;
        /// <summary>
        /// The P104_ spinners and Vers104 are SpinEdits. Their decimal Value is bounded only when
        /// MinValue and MaxValue are not both zero.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit P104_MaxReceive;
        private DevExpress.XtraEditors.SpinEdit P104_MaxSend;
        private DevExpress.XtraEditors.SpinEdit P104_AdrLen;
        private DevExpress.XtraEditors.SpinEdit P104_Adress;
        private DevExpress.XtraEditors.SpinEdit Vers104;
        /// <summary>
        /// T_P104Head and T_P104Groups are private XPCollections that sit next to the 104 page.
        /// </summary>
        private XPCollection T_P104Head;
        private XPCollection T_P104Groups;
        private DevExpress.XtraEditors.CheckEdit ch_P104;
        /// <summary>
        /// Groups104Grid is shown through Groups104_View, with nine numbered columns, colP1 to
        /// colP9, plus colNpp and C_NameGroup.
        /// </summary>
        private DevExpress.XtraGrid.GridControl Groups104Grid;
        private DevExpress.XtraGrid.Views.Grid.GridView Groups104_View;
        private DevExpress.XtraGrid.Columns.GridColumn colId6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn colNpp;
        private DevExpress.XtraGrid.Columns.GridColumn colP1;
        private DevExpress.XtraGrid.Columns.GridColumn colP2;
        private DevExpress.XtraGrid.Columns.GridColumn colP3;
        private DevExpress.XtraGrid.Columns.GridColumn colP4;
        private DevExpress.XtraGrid.Columns.GridColumn colP5;
        private DevExpress.XtraGrid.Columns.GridColumn colP6;
        private DevExpress.XtraGrid.Columns.GridColumn colP7;
        private DevExpress.XtraGrid.Columns.GridColumn colP8;
        private DevExpress.XtraGrid.Columns.GridColumn colP9;
        private DevExpress.XtraEditors.PanelControl pan104_head;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.SimpleButton b_Del104Group;
        private DevExpress.XtraEditors.SimpleButton b_Add104Group;
        private DevExpress.XtraEditors.GroupControl groupControl14;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraGrid.Columns.GridColumn C_NameGroup;
        /// <summary>
        /// b_GroupUp and b_GroupDown are SimpleButtons in their own panel.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton b_GroupUp;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton b_GroupDown;
        /// <summary>
        /// The Gr_ editors cover P1 to P4 and P7 to P9. Gr_P1 and Gr_P2 are ComboBoxEdits and the
        /// others are SpinEdits. Three CheckEdits, Ch_P5_1 to Ch_P5_3, are declared separately
        /// below.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit Gr_P9;
        private DevExpress.XtraEditors.SpinEdit Gr_P8;
        private DevExpress.XtraEditors.SpinEdit Gr_P7;
        private DevExpress.XtraEditors.SpinEdit Gr_P4;
        private Label label78;
        private Label label68;
        private Label label61;
        private Label label59;
        private Label label58;
        private DevExpress.XtraEditors.SpinEdit Gr_P3;
        private Label label57;
        private DevExpress.XtraEditors.ComboBoxEdit Gr_P2;
        private Label label56;
        private DevExpress.XtraEditors.ComboBoxEdit Gr_P1;
        private Label label49;
        /// <summary>
        /// P104_Detal is an XtraTabControl with the pages P104_GrOp, P104_OI and P104_BDP.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl P104_Detal;
        private DevExpress.XtraTab.XtraTabPage P104_GrOp;
        private DevExpress.XtraEditors.PanelControl pan_Group104Detal;
        private DevExpress.XtraTab.XtraTabPage P104_OI;
        private DevExpress.XtraEditors.PanelControl pan_OI104Detail;
        private Label label85;
        private Label label84;
        private Label label83;
        private Label label82;
        private Label label81;
        private Label label80;
        private Label label79;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        /// <summary>
        /// OI104Grid is shown through P104_OIView. Its seven numbered columns, colP11 to colP71,
        /// and C_Name_OI sit next to the private T_P104_OInf collection.
        /// </summary>
        private DevExpress.XtraGrid.GridControl OI104Grid;
        private DevExpress.XtraGrid.Views.Grid.GridView P104_OIView;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.SimpleButton b_Del104OI;
        private DevExpress.XtraEditors.SimpleButton b_Add104OI;
        private XPCollection T_P104_OInf;
        private DevExpress.XtraGrid.Columns.GridColumn colId7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn colP11;
        private DevExpress.XtraGrid.Columns.GridColumn colP21;
        private DevExpress.XtraGrid.Columns.GridColumn colP31;
        private DevExpress.XtraGrid.Columns.GridColumn colP41;
        private DevExpress.XtraGrid.Columns.GridColumn colP51;
        private DevExpress.XtraGrid.Columns.GridColumn colP61;
        private DevExpress.XtraGrid.Columns.GridColumn colP71;
        private DevExpress.XtraGrid.Columns.GridColumn C_Name_OI;
        /// <summary>
        /// OI_NBit is a SpinEdit, while OI_Type, OI_Offset, OI_IndBD and OI_Len are TextEdits,
        /// whose EditValue holds entered text that must be parsed before use as a number.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton b_SelectBD;
        private DevExpress.XtraEditors.SpinEdit OI_NBit;
        private DevExpress.XtraEditors.TextEdit OI_Type;
        private DevExpress.XtraEditors.TextEdit OI_Offset;
        private DevExpress.XtraEditors.TextEdit OI_IndBD;
        private DevExpress.XtraEditors.TextEdit OI_Len;
        private Label label86;
        private Label label38;
        /// <summary>
        /// P104_AdrASDULen and Gr_P3_ASDU are further SpinEdits, each next to its label.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit P104_AdrASDULen;
        private Label label87;
        private DevExpress.XtraEditors.SpinEdit Gr_P3_ASDU;
        private Label label88;
        private Label label90;
        private Label label89;
        private DevExpress.XtraTab.XtraTabPage P104_BDP;
        /// <summary>
        /// Tab_104BDP has three pages, Page_104T1 to Page_104T3. Each has its own collection, grid,
        /// view, LookUpEdit and add/delete buttons declared below.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl Tab_104BDP;
        private DevExpress.XtraTab.XtraTabPage Page_104T1;
        private DevExpress.XtraTab.XtraTabPage Page_104T2;
        private DevExpress.XtraTab.XtraTabPage Page_104T3;
        private Label label92;
        /// <summary>
        /// SRAM_Free is a NumericUpDown separate from the SRAM spinner declared at the top.
        /// </summary>
        private NumericUpDown SRAM_Free;
        private Label label91;
        /// <summary>
        /// T_P104_GT1 to T_P104_GT3 are private XPCollections, one for each of the three T pages.
        /// </summary>
        private XPCollection T_P104_GT1;
        private XPCollection T_P104_GT2;
        private XPCollection T_P104_GT3;
        private DevExpress.XtraGrid.GridControl G_GT2;
        private DevExpress.XtraGrid.Views.Grid.GridView V_GT2;
        private DevExpress.XtraGrid.Columns.GridColumn colC0;
        private DevExpress.XtraGrid.Columns.GridColumn colC1;
        private DevExpress.XtraGrid.Columns.GridColumn colId8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.GridControl G_GT3;
        private DevExpress.XtraGrid.Views.Grid.GridView V_GT3;
        private DevExpress.XtraGrid.Columns.GridColumn colAppertur;
        private DevExpress.XtraGrid.Columns.GridColumn colId9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.CheckEdit Ch_P5_3;
        private DevExpress.XtraEditors.CheckEdit Ch_P5_2;
        private DevExpress.XtraEditors.CheckEdit Ch_P5_1;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.SimpleButton b_DelT2;
        private DevExpress.XtraEditors.SimpleButton b_AddT2;
        private DevExpress.XtraEditors.PanelControl panelControl13;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private DevExpress.XtraEditors.SimpleButton b_DelT3;
        private DevExpress.XtraEditors.SimpleButton b_AddT3;
        /// <summary>
        /// A LookUpEdit's EditValue is the ValueMember field of the chosen row, not the row itself,
        /// and is null when nothing is chosen.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit look_T2;
        private DevExpress.XtraEditors.LookUpEdit look_T3;
        private DevExpress.XtraEditors.LookUpEdit look_T1;
        private DevExpress.XtraEditors.PanelControl panelControl15;
        private DevExpress.XtraEditors.PanelControl panelControl17;
        private DevExpress.XtraGrid.GridControl G_GT1;
        private DevExpress.XtraGrid.Views.Grid.GridView V_GT1;
        private DevExpress.XtraGrid.Columns.GridColumn colId10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn colIg_Group;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private DevExpress.XtraEditors.SimpleButton b_DelT1;
        private DevExpress.XtraEditors.SimpleButton b_AddT1;
        private DevExpress.XtraGrid.Columns.GridColumn C_NameRecord;
        private DevExpress.XtraEditors.PanelControl pan_T1_Detail;
        private DevExpress.XtraEditors.GroupControl groupControl16;
        private DevExpress.XtraEditors.GroupControl groupControl15;
        private DevExpress.XtraEditors.PanelControl panelControl19;
        /// <summary>
        /// The T1 detail has two parallel triples of TextEdits, time and date, each with Len, Type
        /// and Off. Each triple has its own select button, b_SelectT1_2 and b_SelectT1.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit t_T1_TimeLen;
        private Label label95;
        private DevExpress.XtraEditors.TextEdit t_T1_TimeType;
        private DevExpress.XtraEditors.TextEdit t_T1_TimeOff;
        private DevExpress.XtraEditors.SimpleButton b_SelectT1_2;
        private Label label96;
        private Label label97;
        private DevExpress.XtraEditors.TextEdit t_T1_DateLen;
        private Label label25;
        private DevExpress.XtraEditors.TextEdit t_T1_DateType;
        private DevExpress.XtraEditors.TextEdit t_T1_DateOff;
        private DevExpress.XtraEditors.SimpleButton b_SelectT1;
        private Label label60;
        private Label label93;
        /// <summary>
        /// cb_TypeT1 is a ComboBoxEdit and t_IndBDT1 a TextEdit; both belong to the T1 detail
        /// panel.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cb_TypeT1;
        private Label label98;
        private Label label94;
        private DevExpress.XtraEditors.TextEdit t_IndBDT1;
        #endregion

        /// <summary>
        /// Being static, ml is one delegate slot shared by every F_SetConfig instance, and it
        /// outlives any single form. It is null until assigned, so a direct ml() call before then
        /// throws NullReferenceException, while ml?.Invoke() does nothing.
        /// </summary>
        private static Action ml;
    }
}
