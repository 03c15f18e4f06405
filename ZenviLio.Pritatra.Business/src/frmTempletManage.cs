/*
 * Declares the state, controls and constructor of a template-management form built on BForm. The
 * constructor calls InitializeComponent first. It then caps the form's size at the primary
 * screen's working area, binds the name box and formula box to the template spreadsheet, and
 * stores the user right it was given. Last, it sets up the template tree for drag-and-drop and
 * owner-drawn text. The tree's draw handler hands every node back to the default renderer, so the
 * tree looks the same as a normally drawn one. Fields with initializers hold their start values
 * before the constructor body runs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections;
using FarPoint.Win.Spread;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 模板管理类
    /// </summary>
    public partial class frmTempletManage : BForm
    {
        #region 字段，变量

        /// <summary>
        /// 纸的宽
        /// </summary>
        private float m_Paper_Width;

        /// <summary>
        /// 纸的高
        /// </summary>
        private float m_Paper_Height;

        /// <summary>
        /// 表的序号
        /// </summary>
        private string m_TableNO;

        /// <summary>
        /// 用户权限
        /// </summary>
        private UserRightType m_UserRight;

        /// <summary>
        /// 连接库
        /// </summary>
        private SQLiteConnection connection;

        /// <summary>
        /// 选中的模板
        /// </summary>
        private TempletTable m_Templet;

        /// <summary>
        /// 选中的模板ID
        /// </summary>
        private string m_TempletTableID;

        /// <summary>
        /// 打印类
        /// </summary>
        private PrintForm m_PrintForm;
        /// <summary>
        /// 功能类
        /// </summary>
        private frmInsertSingleCode input;

        /// <summary>
        /// 针对每一个ADHOCCell类型特性
        /// </summary>
        private System.Collections.ArrayList _pluginCellTypeSettings;

        /// <summary>
        /// 插件集合
        /// </summary>
        private System.Collections.ArrayList _pluginAssemblyNames;

        /// <summary>
        /// 程序集属性值AssemblyName
        /// </summary>
        private const string ASSEMBLY_NAME_ATTRIBUTE = "AssemblyName";

        /// <summary>
        /// 插件接口 FarPoint.Win.Spread.CellType.IPluginCellTypeSetting
        /// </summary>
        private const string IPLUGIN_INTERFACE = "FarPoint.Win.Spread.CellType.IPluginCellTypeSetting";

        /// <summary>
        /// 字段和标签匹配状态
        /// </summary>
        private bool b1, b2, b3;

        /// <summary>
        /// 数据库接口
        /// </summary>
        private IDataBase _IDBLibrfile;

        /// <summary>
        /// Starts at zero through its initializer. Like every initialized field in this group, it
        /// is set before any constructor code runs, so reading it before any other assignment gives
        /// 0.
        /// </summary>
        private int iFinishedFileCount = 0;
        /// <summary>
        /// These lists are created empty by field initializers, so they are non-null from the
        /// moment the form object exists. Enumerating one that nothing has filled runs zero times,
        /// and adding to it needs no null check.
        /// </summary>
        private List<SystemInfo> listSystemInfo = new List<SystemInfo>();
        private List<CommonInfo> listCommonInfo = new List<CommonInfo>();
        /// <summary>
        /// Holds TreeNode references. A TreeNode can belong to only one tree at a time, so adding a
        /// node from this list to a TreeView while it still sits in another throws an
        /// ArgumentException unless it is removed or cloned first.
        /// </summary>
        private List<System.Windows.Forms.TreeNode> listTreeNode = new List<System.Windows.Forms.TreeNode>();
        /// <summary>
        /// Both this field and strPath start as string.Empty rather than null, so string members
        /// such as Length or Trim can be called on them without a null check, as long as nothing
        /// assigns null later.
        /// </summary>
        private string m_LibraryID = string.Empty;
        private string strPath = string.Empty;
        /// <summary>
        /// iTotal and iSuccess start at zero and are plain ints, so they can be compared directly.
        /// For example, iTotal 10 and iSuccess 7 gives iSuccess &lt; iTotal.
        /// </summary>
        private int iTotal = 0;
        private int iSuccess = 0;
        /// <summary>
        /// Created empty at construction like the lists above, so a loop over it before anything is
        /// added does nothing.
        /// </summary>
        private List<EnginnInfoItem> EngineerItemList = new List<EnginnInfoItem>();
        /// <summary>
        /// A second counter pair that also starts at zero. The member is spelled iSucceed3, not
        /// iSuccess3, which matters when searching the class for its uses.
        /// </summary>
        private int iTotal3 = 0;
        private int iSucceed3 = 0;

        #endregion 字段，变量

        #region 控件

        /// <summary>
        /// No initializer, so it holds null until something assigns it. Any code that disposes
        /// through it has to allow for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelClientArea;
        private System.Windows.Forms.Panel panelState;
        private System.Windows.Forms.Panel panelTools;
        private System.Windows.Forms.SplitContainer splitContainerTemplet;
        /// <summary>
        /// The template tree. The constructor lets it accept drops, keeps its selected node
        /// highlighted when it loses focus, and routes the painting of each node's text through
        /// TvTemplet_DrawNode.
        /// </summary>
        private System.Windows.Forms.TreeView tvTemplet;
        private System.Windows.Forms.RibbonTab ribbonTab1;
        private System.Windows.Forms.RibbonTab ribbonTab2;
        private System.Windows.Forms.ImageList imageListTreeView;
        private System.Windows.Forms.TabControl tabControlTemplet;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// The spreadsheet that the constructor attaches nameBox1 and formulaTextBox1 to. Both
        /// boxes act on this control instance, so if the field ever pointed at a different
        /// FpSpread, they would have to be attached to it again.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpreadTemplet;
        private FarPoint.Win.Spread.SheetView fpSpreadTemplet_Sheet1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListView lvDictOriginalRecord;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ComboBox cbbLibrary;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Ribbon ribbon1;
        private System.Windows.Forms.RibbonTab rTabTable;
        private System.Windows.Forms.RibbonPanel ribbonPanelLibrary;
        private System.Windows.Forms.RibbonButton rbInputTemplet;
        private System.Windows.Forms.RibbonTab ribbonTab3;
        private System.Windows.Forms.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.RibbonButton ribbonButton1;
        private System.Windows.Forms.RibbonButton rbDeleteTemplet;
        private System.Windows.Forms.RibbonButton ribbonButton2;
        private System.Windows.Forms.RibbonButton rbUp;
        private System.Windows.Forms.RibbonButton rbDown;
        private System.Windows.Forms.RibbonButton rbInsertCode;
        private System.Windows.Forms.RibbonPanel ribbonPanel3;
        private System.Windows.Forms.RibbonButton rbSave;
        private System.Windows.Forms.RibbonButton rbInsertImage;
        private System.Windows.Forms.RibbonButton rbPrint;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator1;
        private System.Windows.Forms.RibbonPanel ribbonPanelFormat;
        private System.Windows.Forms.RibbonCheckBox rcbRowHead;
        private System.Windows.Forms.RibbonCheckBox rcbColHead;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator2;
        private System.Windows.Forms.RibbonCheckBox rcbVGridline;
        private System.Windows.Forms.RibbonCheckBox rcbHGridline;
        private System.Windows.Forms.RibbonButton rbPreview;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator3;
        private System.Windows.Forms.RibbonPanel rPanelDragFill;
        private System.Windows.Forms.RibbonButton rButtonAlignTextRight;
        private System.Windows.Forms.RibbonButton rButtonTopAlign;
        private System.Windows.Forms.RibbonButton rButtonMiddleAlign;
        private System.Windows.Forms.RibbonButton rButtonBottomAlign;
        private System.Windows.Forms.RibbonButton rButtonAlignTextLeft;
        private System.Windows.Forms.RibbonButton rButtonAlignTextMiddle;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup1;
        private System.Windows.Forms.RibbonButton rbAlignLeft;
        private System.Windows.Forms.RibbonButton rbAlignCenter;
        private System.Windows.Forms.RibbonButton rbAlignRight;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup2;
        private System.Windows.Forms.RibbonButton rbAlignTop;
        private System.Windows.Forms.RibbonButton rbAlignMiddle;
        private System.Windows.Forms.RibbonButton rbAlignBottom;
        private System.Windows.Forms.RibbonPanel ribbonPanel6;
        private System.Windows.Forms.RibbonTab rTabNormal;
        private System.Windows.Forms.RibbonButton rButtonOpenDragfill;
        private System.Windows.Forms.RibbonComboBox rComboBoxOption;
        private System.Windows.Forms.RibbonPanel ribbonPanelFont;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup3;
        private System.Windows.Forms.RibbonComboBox ribbonComboBoxFontName;
        private System.Windows.Forms.RibbonComboBox ribbonComboBoxFontSize;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup4;
        private System.Windows.Forms.RibbonButton rButtonBold;
        private System.Windows.Forms.RibbonButton rButtonItalic;
        private System.Windows.Forms.RibbonButton rButtonUnderLine;
        private System.Windows.Forms.RibbonColorChooser rColorChooserFillColor;
        private System.Windows.Forms.RibbonColorChooser rColorChooserFontColor;
        private System.Windows.Forms.RibbonButton rButtonCopy2;
        private System.Windows.Forms.RibbonButton rButtonSeries2;
        private System.Windows.Forms.RibbonButton rButtonControlCopy2;
        private System.Windows.Forms.RibbonButton rButtonControlSeries2;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup5;
        private System.Windows.Forms.RibbonButton rButtonLock;
        private System.Windows.Forms.RibbonButton rButtonOuterBorder;
        private System.Windows.Forms.RibbonPanel ribbonPanelRow;
        private System.Windows.Forms.RibbonPanel ribbonPanelColumn;
        private System.Windows.Forms.RibbonUpDown ribbonUpDownRowHeight;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup6;
        private System.Windows.Forms.RibbonButton ribbonButtonAddRow;
        private System.Windows.Forms.RibbonButton ribbonButtonRemoveRow;
        private System.Windows.Forms.RibbonButton ribbonButtonApplyHeight;
        private System.Windows.Forms.RibbonUpDown ribbonUpDownColumnWidth;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup7;
        private System.Windows.Forms.RibbonButton ribbonButtonAddColumn;
        private System.Windows.Forms.RibbonButton ribbonButtonRemoveColumn;
        private System.Windows.Forms.RibbonButton ribbonButtonApplyWidth;
        private System.Windows.Forms.RibbonButton rButtonMerge;
        private System.Windows.Forms.RibbonButton ribbonButtonChangeCellType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RibbonButton rButtonThreeBox;
        private System.Windows.Forms.Button btnSaveORItem;
        private System.Windows.Forms.RibbonPanel rPanelBatch;
        private System.Windows.Forms.RibbonButton rButtonInput;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator5;
        private System.Windows.Forms.Button btnGetORItems;
        private System.Windows.Forms.RibbonPanel ribbonPanel2;
        private System.Windows.Forms.RibbonButton rButtonSpanRowCopy;
        private System.Windows.Forms.RibbonButton rButtonSpanColumsCopy;
        private System.Windows.Forms.RibbonButton ribbonButtonClear;
        private System.Windows.Forms.RibbonButton ribbonButton6;
        private System.Windows.Forms.RibbonButton ribbonButton7;
        private System.Windows.Forms.RibbonButton ribbonButton8;
        private System.Windows.Forms.RibbonPanel ribbonPanel4;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup8;
        private System.Windows.Forms.RibbonLabel ribbonLabel1;
        private System.Windows.Forms.RibbonUpDown rUpDownTableWidth;
        private System.Windows.Forms.RibbonButton rButtonApplyTableWidth;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup9;
        private System.Windows.Forms.RibbonLabel ribbonLabel2;
        private System.Windows.Forms.RibbonUpDown rUpDownTableHeight;
        private System.Windows.Forms.RibbonButton rButtonApplyTableHeight;
        private System.Windows.Forms.RibbonButton rButtonDelRow;
        private System.Windows.Forms.RibbonButton rButtonDelCol;
        private System.Windows.Forms.RibbonButton rButtonApplyPaper;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTree;
        private System.Windows.Forms.ToolStripMenuItem tsmiRename;
        private System.Windows.Forms.ToolStrip toolStripTree;
        private System.Windows.Forms.ToolStripButton tsbMSelectNode;
        private System.Windows.Forms.RibbonButton rButtonUndo;
        private System.Windows.Forms.RibbonButton rButtonRedo;
        private System.Windows.Forms.RibbonButton rButtonExport;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator4;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// NumericUpDown keeps its Value between its Minimum and Maximum. Code reading Value from
        /// these four controls gets a decimal in that range without checking it again.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numLeft;
        private System.Windows.Forms.NumericUpDown numRight;
        private System.Windows.Forms.NumericUpDown numTop;
        private System.Windows.Forms.NumericUpDown numBottom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton rbLandscape;
        private System.Windows.Forms.RadioButton rbPortrait;
        private System.Windows.Forms.ComboBox cbbPaperSize;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Unlike most controls here, this button is public, so code outside the form can reach it.
        /// For example, it can call PerformClick or change Enabled.
        /// </summary>
        public System.Windows.Forms.Button btnSavePrintInfo;
        /// <summary>
        /// These menu fields use the older MenuItem and ContextMenu classes rather than ToolStrip
        /// types. The two families cannot be mixed: a MenuItem cannot go into a ContextMenuStrip,
        /// and a ToolStripMenuItem cannot go into a ContextMenu.
        /// </summary>
        private System.Windows.Forms.MenuItem miSheetTabInsertSheet;
        private System.Windows.Forms.MenuItem miSheetTabAddtoSheet;
        private System.Windows.Forms.MenuItem miSheetTabDeleteSheet;
        private System.Windows.Forms.ContextMenu sheetTabContextMenu;
        private System.Windows.Forms.RibbonButton rButtonRowCount;
        private System.Windows.Forms.RibbonButton rButtonColumnCount;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnDeleteORItem;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Label labelLibraryName;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelTempletName;
        private System.Windows.Forms.RibbonTab ribbonTabEngineering;
        private System.Windows.Forms.RibbonPanel ribbonPaneEngineeringBasicInfo;
        private System.Windows.Forms.RibbonPanel ribbonPanelBuildUnit;
        private System.Windows.Forms.RibbonButton ribbonButton99;
        private System.Windows.Forms.RibbonButton ribbonButton9;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator9;
        private System.Windows.Forms.RibbonButton ribbonButton10;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator8;
        private System.Windows.Forms.RibbonButton ribbonButton11;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator6;
        private System.Windows.Forms.RibbonButton ribbonButton12;
        private System.Windows.Forms.RibbonButton ribbonButton13;
        private System.Windows.Forms.RibbonButton ribbonButton14;
        private System.Windows.Forms.RibbonButton ribbonButton5;
        private System.Windows.Forms.RibbonButton ribbonButton15;
        private System.Windows.Forms.RibbonButton ribbonButton16;
        private System.Windows.Forms.RibbonButton ribbonButton17;
        private System.Windows.Forms.RibbonButton ribbonButton18;
        private System.Windows.Forms.RibbonButton ribbonButton19;
        private System.Windows.Forms.RibbonButton ribbonButton20;
        private System.Windows.Forms.RibbonButton ribbonButton21;
        private System.Windows.Forms.RibbonButton rbAllBorder;
        private System.Windows.Forms.RibbonButton rbLockAll;
        /// <summary>
        /// Also legacy MenuItem objects, of the same family as the sheet-tab items above, so they
        /// can only be placed in a ContextMenu or MainMenu, not in a ToolStrip-based menu.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem miSheetTabRename;
        private System.Windows.Forms.RibbonTab ribbonTabSet;
        private System.Windows.Forms.RibbonPanel ribbonPanelBindColor;
        private System.Windows.Forms.RibbonButton rbBindInfo;
        private System.Windows.Forms.RibbonButton rbZoomTool;
        private System.Windows.Forms.RibbonButton rbSetTableNO;
        private System.Windows.Forms.Label labelTableNO;
        private System.Windows.Forms.RibbonButton rbLockProtect;
        private System.Windows.Forms.RibbonButton rbLockColor;
        private System.Windows.Forms.RibbonButton rbSave2;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator7;
        private System.Windows.Forms.Button btnLoadORItems;
        private System.Windows.Forms.RibbonButton rButtonResetRowColor;
        private System.Windows.Forms.RibbonButton rButtonResetColumnColor;
        private System.Windows.Forms.RibbonPanel ribbonPanelBAT;
        private System.Windows.Forms.RibbonButton rButtonInputData;
        private System.Windows.Forms.RibbonButton rButtonClearBorder;
        private System.Windows.Forms.RibbonButton rButtonCurrent;
        private System.Windows.Forms.RibbonButton ribbonButtonTableNO;
        private System.Windows.Forms.RibbonButton rButtonCurrentTemplet;
        private System.Windows.Forms.Panel FormulaPanel;
        /// <summary>
        /// Public, as is nameBox1 below. The constructor attaches it to fpSpreadTemplet, so it
        /// works against that spreadsheet rather than any other.
        /// </summary>
        public FarPoint.Win.Spread.FormulaTextBox formulaTextBox1;
        /// <summary>
        /// The second public spreadsheet helper. It is also attached to fpSpreadTemplet in the
        /// constructor, right before formulaTextBox1.
        /// </summary>
        public FarPoint.Win.Spread.NameBox nameBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnFormulaEdit;
        private System.Windows.Forms.Button btnFormulaCancel;
        private System.Windows.Forms.Button btnFormulaSet;
        private System.Windows.Forms.ThemeColorPicker themeColorPicker1;
        private System.Windows.Forms.RibbonPanel ribbonPanel14;
        private System.Windows.Forms.RibbonButton rButtonAutoConnSet;
        private System.Windows.Forms.RibbonButton rButtonConnView;
        private System.Windows.Forms.RibbonButton rButtonCancelConn;
        private System.Windows.Forms.RibbonTab ribbonTabEngineering2;
        private System.Windows.Forms.RibbonPanel ribbonPanel15;
        private System.Windows.Forms.RibbonButton ribbonButton34;
        private System.Windows.Forms.RibbonButton ribbonButton35;
        private System.Windows.Forms.RibbonPanel ribbonPanel16;
        private System.Windows.Forms.RibbonPanel ribbonPanel17;
        private System.Windows.Forms.RibbonPanel ribbonPanel18;
        private System.Windows.Forms.RibbonButton ribbonButton22;
        private System.Windows.Forms.RibbonButton ribbonButton23;
        private System.Windows.Forms.RibbonButton ribbonButton25;
        private System.Windows.Forms.RibbonButton ribbonButton26;
        private System.Windows.Forms.RibbonButton ribbonButton29;
        private System.Windows.Forms.RibbonButton ribbonButton31;
        private System.Windows.Forms.RibbonButton ribbonButton30;
        private System.Windows.Forms.RibbonTab ribbonTabSystemInfo;
        private System.Windows.Forms.RibbonPanel ribbonPanel7;
        private System.Windows.Forms.RibbonButton ribbonButton24;
        private System.Windows.Forms.RibbonButton ribbonButton27;
        private System.Windows.Forms.RibbonButton ribbonButton28;
        private System.Windows.Forms.RibbonButton ribbonButton32;
        private System.Windows.Forms.RibbonPanel ribbonPanel8;
        private System.Windows.Forms.RibbonButton ribbonButton33;
        private System.Windows.Forms.RibbonPanel ribbonPanel9;
        private System.Windows.Forms.RibbonButton ribbonButton36;
        private System.Windows.Forms.RibbonButton ribbonButton37;
        private System.Windows.Forms.RibbonButton ribbonButton38;
        private System.Windows.Forms.RibbonButton ribbonButton39;
        private System.Windows.Forms.RibbonButton ribbonButton40;
        private System.Windows.Forms.RibbonTab ribbonTabSystemInfo2;
        private System.Windows.Forms.RibbonPanel ribbonPanel11;
        private System.Windows.Forms.RibbonButton ribbonButton43;
        private System.Windows.Forms.RibbonButton ribbonButton44;
        private System.Windows.Forms.RibbonPanel ribbonPanel13;
        private System.Windows.Forms.RibbonButton ribbonButton45;
        private System.Windows.Forms.RibbonButton ribbonButton46;
        private System.Windows.Forms.RibbonTab ribbonTabSystemInfo3;
        private System.Windows.Forms.RibbonPanel ribbonPanel10;
        private System.Windows.Forms.RibbonButton ribbonButton41;
        private System.Windows.Forms.RibbonButton ribbonButton42;
        private System.Windows.Forms.RibbonPanel ribbonPanel19;
        private System.Windows.Forms.RibbonButton ribbonButton47;
        private System.Windows.Forms.RibbonButton ribbonButton48;
        private System.Windows.Forms.RibbonButton ribbonButton49;
        private System.Windows.Forms.RibbonPanel ribbonPanel20;
        private System.Windows.Forms.RibbonButton ribbonButton50;
        private System.Windows.Forms.RibbonButton ribbonButton51;
        private System.Windows.Forms.RibbonButton ribbonButton52;
        private System.Windows.Forms.RibbonButton ribbonButton53;
        private System.Windows.Forms.RibbonButton ribbonButton54;
        private System.Windows.Forms.RibbonTab ribbonTabCommonOther;
        private System.Windows.Forms.RibbonPanel ribbonPanelCommonInfo;
        private System.Windows.Forms.RibbonButton ribbonButton55;
        private System.Windows.Forms.RibbonButton ribbonButton56;
        private System.Windows.Forms.RibbonButton ribbonButton57;
        private System.Windows.Forms.RibbonButton ribbonButton58;
        private System.Windows.Forms.RibbonButton ribbonButton59;
        private System.Windows.Forms.RibbonPanel ribbonPanelOtherBind;
        private System.Windows.Forms.RibbonButton rButtonDatetime;
        private System.Windows.Forms.RibbonButton rButtonGDJZNO1;
        private System.Windows.Forms.RibbonButton rButtonGDJZNO2;
        private System.Windows.Forms.RibbonButton rButtonGDJZNO3;
        private System.Windows.Forms.RibbonButton rButtonAQNO1;
        private System.Windows.Forms.RibbonButton rButtonAllConn;
        private System.Windows.Forms.RibbonPanel rPanelCustom;
        private System.Windows.Forms.RibbonButton rButtonGDAQ2030301_ItemScoreCell;
        private System.Windows.Forms.RibbonButton rButtonZeroNoDisplay;
        /// <summary>
        /// Both timers are System.Windows.Forms.Timer. Their Tick events are raised on the UI
        /// thread, so a Tick handler can touch controls directly. One Tick never runs at the same
        /// time as another on that thread, and ticks only arrive while the timer is enabled.
        /// </summary>
        private System.Windows.Forms.Timer timerLibrary;
        private System.Windows.Forms.Timer timerFormLoad;
        private System.Windows.Forms.RibbonTab ribbonTabBuilding;
        private System.Windows.Forms.RibbonPanel ribbonPanel5;
        private System.Windows.Forms.RibbonPanel ribbonPanel12;
        private System.Windows.Forms.RibbonPanel ribbonPanel21;
        private System.Windows.Forms.RibbonButton rbStartRowIndex;
        private System.Windows.Forms.RibbonButton rbEndRowIndex;
        private System.Windows.Forms.RibbonButton rbPartialTextColumnIndex;
        private System.Windows.Forms.RibbonButton rbStrongGradeColumnIndex;
        private System.Windows.Forms.RibbonButton rbTestStrongValueColumnIndex;
        private System.Windows.Forms.RibbonButton rbRunuptoSensitiveColumnIndex;
        private System.Windows.Forms.RibbonButton rbStartRowIndex2;
        private System.Windows.Forms.RibbonButton rbEndRowIndex2;
        private System.Windows.Forms.RibbonButton rbPartialTextColumnIndex2;
        private System.Windows.Forms.RibbonButton rbStrongGradeColumnIndex2;
        private System.Windows.Forms.RibbonButton rbTestStrongValueColumnIndex2;
        private System.Windows.Forms.RibbonButton rbRunuptoSensitiveColumnIndex2;
        private System.Windows.Forms.RibbonButton rbStartRowIndex3;
        private System.Windows.Forms.RibbonButton rbEndRowIndex3;
        private System.Windows.Forms.RibbonButton rbPartialTextColumnIndex3;
        private System.Windows.Forms.RibbonButton rbStrongGradeColumnIndex3;
        private System.Windows.Forms.RibbonButton rbTestStrongValueColumnIndex3;
        private System.Windows.Forms.RibbonButton rbRunuptoSensitiveColumnIndex3;
        private System.Windows.Forms.RibbonTab ribbonTabBuilding2;
        private System.Windows.Forms.RibbonPanel ribbonPanel24;
        private System.Windows.Forms.RibbonButton rbProjectStartRowIndex;
        private System.Windows.Forms.RibbonButton rbProjectEndRowIndex;
        private System.Windows.Forms.RibbonButton rbfcuk;
        private System.Windows.Forms.RibbonButton rbn;
        private System.Windows.Forms.RibbonButton rbλ1;
        private System.Windows.Forms.RibbonButton rbmfcu;
        private System.Windows.Forms.RibbonButton rbfcumin;
        private System.Windows.Forms.RibbonButton rbSfcu;
        private System.Windows.Forms.RibbonButton rbmfcuλ1Sfcu;
        private System.Windows.Forms.RibbonButton rb085fcuk;
        private System.Windows.Forms.RibbonButton rb09fcuk;
        private System.Windows.Forms.RibbonButton rb095fcuk;
        private System.Windows.Forms.RibbonButton rb11fcuk;
        private System.Windows.Forms.RibbonButton rb115fcuk;
        private System.Windows.Forms.RibbonButton rbResultStartRowIndex;
        private System.Windows.Forms.RibbonPanel ribbonPanel25;
        private System.Windows.Forms.RibbonButton rbProjectStartRowIndex2;
        private System.Windows.Forms.RibbonButton rbProjectEndRowIndex2;
        private System.Windows.Forms.RibbonButton rbResultStartRowIndex2;
        private System.Windows.Forms.RibbonButton rbResultEndRowIndex2;
        private System.Windows.Forms.RibbonButton rbProjectfmkColumnIndex2;
        private System.Windows.Forms.RibbonButton rbnColumnIndex2;
        private System.Windows.Forms.RibbonButton rbmfcuColumnIndex2;
        private System.Windows.Forms.RibbonButton rb085fcukColumnIndex2;
        private System.Windows.Forms.RibbonButton rb11fmkColumnIndex2;
        private System.Windows.Forms.RibbonButton rbStrongGradeFmkColumnIndex2;
        private System.Windows.Forms.RibbonButton rbComputerFormulaColumnIndex2;
        private System.Windows.Forms.RibbonButton rbResultEndRowIndex;
        private System.Windows.Forms.RibbonButton rbStrongGrade;
        private System.Windows.Forms.RibbonButton rbPartialText;
        private System.Windows.Forms.RibbonButton rbComputerFormula;
        private System.Windows.Forms.RibbonButton rbJudge;
        private System.Windows.Forms.RibbonButton rbfcuminColumnIndex2;
        private System.Windows.Forms.RibbonButton rbJudgeColumnIndex2;
        private System.Windows.Forms.RibbonTab ribbonTabGDAQ;
        private System.Windows.Forms.RibbonPanel ribbonPanel22;
        private System.Windows.Forms.RibbonButton rbStatRowIndedx;
        private System.Windows.Forms.RibbonButton rbSubFullmarkRowIndex;
        private System.Windows.Forms.RibbonButton rbSubStatStartColumnIndex;
        private System.Windows.Forms.RibbonButton rbTotalStatColumnIndex;
        private System.Windows.Forms.RibbonTab ribbonTabBuildingSubside;
        private System.Windows.Forms.RibbonPanel ribbonPanel23;
        private System.Windows.Forms.RibbonButton rbHeight0ColumnIndex;
        private System.Windows.Forms.RibbonButton rbHeight0StartRowIndex;
        private System.Windows.Forms.RibbonButton rbHeight0EndRowIndex;
        private System.Windows.Forms.RibbonButton rbHeight1ColumnIndex;
        private System.Windows.Forms.RibbonButton rbHeight2ColumnIndex;
        private System.Windows.Forms.RibbonButton rbHeight3ColumnIndex;
        private System.Windows.Forms.RibbonButton rbHeight4ColumnIndex;
        private System.Windows.Forms.RibbonButton rbDown1ColumnIndex;
        private System.Windows.Forms.RibbonButton rbDown2ColumnIndex;
        private System.Windows.Forms.RibbonButton rbDown3ColumnIndex;
        private System.Windows.Forms.RibbonButton rbDown4ColumnIndex;
        private System.Windows.Forms.RibbonButton rbTotalDown1ColumnIndex;
        private System.Windows.Forms.RibbonButton rbTotalDown2ColumnIndex;
        private System.Windows.Forms.RibbonButton rbTotalDown3ColumnIndex;
        private System.Windows.Forms.RibbonButton rbHeight0DateCell;
        private System.Windows.Forms.RibbonButton rbDate1;
        private System.Windows.Forms.RibbonButton rbDate2;
        private System.Windows.Forms.RibbonButton rbDate3;
        private System.Windows.Forms.RibbonButton rbDate4;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.TextBox txtDBPath;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.RibbonButton rButtonStrikeout;
        private System.Windows.Forms.Button btnInputTemplet;
        private System.Windows.Forms.Button btnConnLibrary;
        private System.Windows.Forms.RibbonPanel ribbonPanel26;
        private System.Windows.Forms.RibbonButton rbRemoveHeaderLock;
        private System.Windows.Forms.RibbonButton rbFind;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator10;
        private System.Windows.Forms.RibbonButton rbZip;

        #endregion 控件

        #region 构造函数

        /// <summary>
        /// Stores the caller's user right in m_UserRight and prepares the tree. The order of the
        /// steps is fixed: nameBox1, formulaTextBox1 and tvTemplet have no field initializers, so
        /// they are non-null here only after InitializeComponent has assigned them.
        /// </summary>
        public frmTempletManage(UserRightType UserRight)
        {
            // Must come first. If it ran later, the Attach calls and the tvTemplet settings below
            // would hit null fields and throw a NullReferenceException.
            InitializeComponent();
            // CanResize and ShowBoxMin come from BForm. They are assigned after
            // InitializeComponent, so these values override anything set for them earlier in
            // construction.
            this.CanResize = true;
            this.ShowBoxMin = false;

            // Caps the form at the primary screen's working area, which leaves out the taskbar.
            // For example, a 1920×1080 screen with a 40-pixel taskbar at the bottom gives a
            // maximum size of 1920×1040. The limit is read once, here, and always comes from the
            // primary screen, even if the form is later moved to another monitor.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            // Both helper boxes are bound to the same spreadsheet. Each Attach call needs
            // nameBox1, formulaTextBox1 and fpSpreadTemplet to exist, which is why these calls
            // follow InitializeComponent.
            nameBox1.Attach(fpSpreadTemplet);
            formulaTextBox1.Attach(fpSpreadTemplet);
            // Keeps the right passed by the caller for the lifetime of the form. Nothing in this
            // constructor checks or changes the value.
            this.m_UserRight = UserRight;
            // Without AllowDrop, WinForms never raises DragEnter or DragDrop on the tree, so the
            // two handlers subscribed below would never run.
            tvTemplet.AllowDrop = true;
            // WinForms raises ItemDrag when the user starts dragging a node, DragEnter when the
            // drag enters the tree, and DragDrop when the mouse is released over it. These three
            // subscriptions receive the events in that order for a drag within the tree.
            tvTemplet.ItemDrag += new ItemDragEventHandler(TempletItemDrag);
            tvTemplet.DragEnter += new DragEventHandler(TempletDragEnter);
            tvTemplet.DragDrop += new DragEventHandler(TempletDragDrop);
            // With HideSelection off, the selected node stays highlighted after focus moves
            // elsewhere, for example into the spreadsheet. The user can still see which template
            // is selected.
            tvTemplet.HideSelection = false;
            // OwnerDrawText raises DrawNode for the text part of each node while the tree still
            // draws lines, images and expand buttons itself. The subscription on the next line is
            // what supplies the text painting.
            tvTemplet.DrawMode = TreeViewDrawMode.OwnerDrawText;
            // The handler runs for each node the tree repaints. It has to set DrawDefault, or the
            // node labels would be left unpainted in this draw mode.
            tvTemplet.DrawNode += new DrawTreeNodeEventHandler(TvTemplet_DrawNode);
        }


        #endregion

        #region ========加强代码========

        /// <summary>
        /// 在节点上画图事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvTemplet_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // In OwnerDrawText mode, a node whose handler leaves DrawDefault false and paints
            // nothing shows no label. Setting it to true makes the TreeView draw the text and
            // selection highlight itself, so the tree looks as it would in normal drawing mode.
            e.DrawDefault = true;
            // Ends the handler right after the flag is set. Any painting code placed after this
            // return would never run.
            return;
        }

        #endregion

    }
}
