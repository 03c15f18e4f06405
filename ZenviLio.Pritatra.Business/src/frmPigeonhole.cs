/*
 * Shows a filtered copy of a document tree as a tree grid with a name column, five check-box
 * columns and a text column. The constructor stores the database handles, the rights and the full
 * node list. On Load, SetColumnHeaderText lays out the columns and the nodes with selected image
 * indexes are picked out. SearchUserTable then rebuilds, inside an off-screen TreeView, only those
 * nodes plus copies of their ancestors. That TreeView is passed to Function.SoftTreeView and then
 * to treeSpread.BuildTreeGrid, so the tree must be complete before the grid is built.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using Microsoft.CSharp;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ZenviLio.Pritatra.Business
{
	public class frmPigeonhole : BForm
	{
		private IDataBase m_IDBLibrfile = null;
		private IDataBase m_IDBDatafile = null;
		/// <summary>
		/// Holds every copied node SearchUserTable creates, searched by Name to find an ancestor
		/// that was already copied. It is cleared at the start of each rebuild.
		/// </summary>
		private List<TreeNode> m_ListUserTableTreeNode = new List<TreeNode>();
		/// <summary>
		/// Never added to the form's controls. It only holds the rebuilt tree until the grid is
		/// built from it.
		/// </summary>
		private TreeView m_TreeView = new TreeView();
		private IContainer components = null;
		private IDataBase m_dba = null;
		private IDataBase m_dbalibr = null;
		private List<TreeNode> m_ListTreeNode = null;
		private List<TreeNode> listUserTableNode;
		private Panel panel2;
		private PigeonholeSpread treeSpread;
		private SheetView treeSpread_Sheet1;
		private ImageList imageListTreeView;
		private ToolStrip toolStrip1;
		private ToolStripButton tsbGroupSet;
		/// <summary>
		/// Can be set from outside but only read inside this class.
		/// </summary>
		public List<UserTableInfo> UserTable
		{
			private get;
			set;
		}
		public TreeNode CheckoutTreeNode
		{
			private get;
			set;
		}
		public frmPigeonhole(IDataBase IDBLibrfile, IDataBase IDBDatafile, List<TreeNode> node, UserRightType userRight)
		{
			this.InitializeComponent();
			// Caps the size to the primary screen's working area, since the form is resizable.
			this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
			this.m_IDBLibrfile = IDBLibrfile;
			this.m_IDBDatafile = IDBDatafile;
			base.ShowBoxMin = false;
			base.CanResize = true;
			this.m_dba = IDBLibrfile;
			this.m_dbalibr = IDBDatafile;
			this.UserRight = userRight;
			this.m_ListTreeNode = node;
		}
		public LocalSystemSet SystemSet
		{
			get;
			set;
		}
		public UserRightType UserRight
		{
			get;
			set;
		}
		private void frmPigeonhole_Load(object sender, EventArgs e)
		{
			this.SetColumnHeaderText();
			this.ApplyWindowsState();
			this.m_TreeView.ImageList = this.imageListTreeView;
			// Clears any rows left from an earlier build.
			this.treeSpread.ActiveSheet.RowCount = 0;
			// Keeps only nodes whose ImageIndex is 4, 6, 8, 10, 12 or 16; the grid's tree is
			// rebuilt around these. A null node list passed to the constructor throws here.
			this.listUserTableNode = this.m_ListTreeNode.FindAll((TreeNode node) => node.ImageIndex == 4 || node.ImageIndex == 16 || node.ImageIndex == 6 || node.ImageIndex == 8 || node.ImageIndex == 10 || node.ImageIndex == 12);
			this.SearchUserTable(this.listUserTableNode, this.m_ListUserTableTreeNode, this.m_TreeView);
			Function.SoftTreeView(this.m_TreeView);
			this.treeSpread.BuildTreeGrid(this.m_TreeView);
		}
		private void tsbGroupSet_Click(object sender, EventArgs e)
		{
			// Only shows an informational message box; no settings dialog is opened.
			MessageBox.Show(this, "功能准备开放", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}
		private void SetColumnHeaderText()
		{
			int nCol = 0;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Label = "资料名称";
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Label = "施工单位";
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Label = "监理单位";
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Label = "建设单位";
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Label = "档案馆";
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Label = "监督单位";
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Label = "制表时间";
			// Set after the labels so the sheet ends with exactly these seven columns. The counter
			// is then reset for each later pass over the same columns.
			this.treeSpread.ActiveSheet.ColumnCount = nCol;
			nCol = 0;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Width = 350f;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Width = 100f;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Width = 100f;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Width = 100f;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Width = 100f;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Width = 100f;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).Width = 100f;
			nCol = 0;
			// Column 0 holds the name, columns 1 to 5 are check boxes, and column 6 is plain text.
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).CellType = new GeneralCellType();
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).CellType = new CheckBoxCellType();
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).CellType = new CheckBoxCellType();
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).CellType = new CheckBoxCellType();
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).CellType = new CheckBoxCellType();
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).CellType = new CheckBoxCellType();
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).CellType = new TextCellType();
			// Starts at 1 so the name column keeps its default alignment while columns 1 to 6 are
			// centered.
			nCol = 1;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).HorizontalAlignment = CellHorizontalAlignment.Center;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).HorizontalAlignment = CellHorizontalAlignment.Center;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).HorizontalAlignment = CellHorizontalAlignment.Center;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).HorizontalAlignment = CellHorizontalAlignment.Center;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).HorizontalAlignment = CellHorizontalAlignment.Center;
			this.treeSpread.ActiveSheet.Columns.Get(nCol++).HorizontalAlignment = CellHorizontalAlignment.Center;
		}
		/// <summary>
		/// For each listed node, walks up its ancestors, copying each one, until it meets an
		/// ancestor whose copy (matched by Name) is already in listMyTreeNode, then hangs the
		/// copied chain under that copy. If no copy is met before the root, a copy of the root is
		/// made, the chain is hung under it, and it becomes a top-level node of tree. Both tree and
		/// listMyTreeNode are emptied first.
		/// </summary>
		public void SearchUserTable(List<TreeNode> UserTableNodeList, List<TreeNode> listMyTreeNode, TreeView tree)
		{
			tree.Nodes.Clear();
			listMyTreeNode.Clear();
			foreach (TreeNode i in UserTableNodeList)
			{
				TreeNode nodeUserTable = i;
				TreeNode parentNode = null;
				TreeNode node1 = null;
				TreeNode node2 = null;
				bool success = false;
				while (nodeUserTable.Parent != null)
				{
					// Name is the only match key, so source nodes with the same Name share one
					// copy.
					node1 = listMyTreeNode.Find((TreeNode n) => n.Name == nodeUserTable.Parent.Name);
					if (node1 != null)
					{
						// The listed node's own parent is already copied, so only the node itself
						// is copied and attached.
						if (parentNode == null)
						{
							parentNode = Function.CopyNode(nodeUserTable);
							listMyTreeNode.Add(parentNode);
							// A node with image index 6 goes first among its siblings and brings
							// copies of its whole subtree; other nodes are appended.
							if (parentNode.ImageIndex == 6)
							{
								node1.Nodes.Insert(0, parentNode);
								Function.CopySubTreeNode(nodeUserTable, parentNode);
							}
							else
							{
								node1.Nodes.Add(parentNode);
							}
						}
						else
						{
							// Copied ancestors are already chained below; the current node's copy
							// becomes their new head and is hung under the found copy.
							node2 = Function.CopyNode(nodeUserTable);
							listMyTreeNode.Add(node2);
							node2.Nodes.Add(parentNode);
							listMyTreeNode.Add(parentNode);
							node1.Nodes.Add(node2);
							parentNode = node2;
						}
						success = true;
						break;
					}
					// No copy of the parent exists yet. The first step only copies the leaf, and
					// later steps put the chain under a copy of the current node before moving up.
					// Example: leaf L under P under root R, none copied: step one makes L', step
					// two makes P' holding L', then the loop stops at R.
					if (parentNode == null)
					{
						parentNode = Function.CopyNode(nodeUserTable);
					}
					else
					{
						node2 = Function.CopyNode(nodeUserTable);
						listMyTreeNode.Add(node2);
						node2.Nodes.Add(parentNode);
						listMyTreeNode.Add(parentNode);
						parentNode = node2;
					}
					nodeUserTable = nodeUserTable.Parent;
				}
				if (!success)
				{
					// parentNode is null only when the starting node is itself a root. In that case
					// nothing is added.
					if (parentNode != null)
					{
						// A top-level copy is added only when none with the root's Name exists.
						// Continuing the example, R' is created, holds P' and is added to tree. A
						// later leaf under P then finds P' and is appended to it.
						TreeNode node = listMyTreeNode.Find((TreeNode n) => n.Name == nodeUserTable.Name);
						if (node == null)
						{
							node = Function.CopyNode(nodeUserTable);
							listMyTreeNode.Add(node);
							listMyTreeNode.Add(parentNode);
							node.Nodes.Add(parentNode);
							tree.Nodes.Add(node);
						}
					}
				}
			}
		}
		/// <summary>
		/// components owns treeSpread and imageListTreeView, so disposing it releases them with the
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPigeonhole));
			this.panel2 = new Panel();
			this.treeSpread = new PigeonholeSpread(this.components);
			this.treeSpread_Sheet1 = new SheetView();
			this.toolStrip1 = new ToolStrip();
			this.tsbGroupSet = new ToolStripButton();
			this.imageListTreeView = new ImageList(this.components);
			this.panelCenter.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.treeSpread).BeginInit();
			((ISupportInitialize)this.treeSpread_Sheet1).BeginInit();
			this.toolStrip1.SuspendLayout();
			base.SuspendLayout();
			this.panelCenter.Controls.Add(this.panel2);
			this.panelCenter.Size = new Size(1065, 422);
			this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
			this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
			this.panelCenter.Controls.SetChildIndex(this.panel2, 0);
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnOK.FlatAppearance.BorderSize = 0;
			this.panel2.Controls.Add(this.treeSpread);
			this.panel2.Controls.Add(this.toolStrip1);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(1065, 422);
			this.panel2.TabIndex = 20;
			this.treeSpread.AccessibleDescription = "";
			this.treeSpread.BorderStyle = BorderStyle.None;
			this.treeSpread.Dock = DockStyle.Fill;
			this.treeSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			this.treeSpread.Location = new Point(0, 25);
			this.treeSpread.Name = "treeSpread";
			this.treeSpread.Sheets.AddRange(new SheetView[]
			{
				this.treeSpread_Sheet1
			});
			this.treeSpread.Size = new Size(1065, 397);
			this.treeSpread.TabIndex = 2;
			this.treeSpread.Tree = null;
			this.treeSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			this.treeSpread_Sheet1.Reset();
			this.treeSpread_Sheet1.SheetName = "Sheet1";
			this.treeSpread_Sheet1.ReferenceStyle = ReferenceStyle.A1;
			this.treeSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.treeSpread_Sheet1.ReferenceStyle = ReferenceStyle.R1C1;
			this.toolStrip1.BackColor = Color.White;
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.tsbGroupSet
			});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(1065, 25);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			this.tsbGroupSet.Image = (Image)resources.GetObject("tsbGroupSet.Image");
			this.tsbGroupSet.ImageTransparentColor = Color.Magenta;
			this.tsbGroupSet.Name = "tsbGroupSet";
			this.tsbGroupSet.Size = new Size(76, 22);
			this.tsbGroupSet.Text = "组卷设置";
			this.tsbGroupSet.Click += new EventHandler(this.tsbGroupSet_Click);
			this.imageListTreeView.ImageStream = (ImageListStreamer)resources.GetObject("imageListTreeView.ImageStream");
			this.imageListTreeView.TransparentColor = Color.Transparent;
			this.imageListTreeView.Images.SetKeyName(0, "HeaderFooterFilePathInsert.png");
			this.imageListTreeView.Images.SetKeyName(1, "FileOpen.png");
			this.imageListTreeView.Images.SetKeyName(2, "NodeClose.jpg");
			this.imageListTreeView.Images.SetKeyName(3, "NodeOpen.jpg");
			this.imageListTreeView.Images.SetKeyName(4, "E1616-2.png");
			this.imageListTreeView.Images.SetKeyName(5, "E1616-2.png");
			this.imageListTreeView.Images.SetKeyName(6, "汇3232.png");
			this.imageListTreeView.Images.SetKeyName(7, "汇3232.png");
			this.imageListTreeView.Images.SetKeyName(8, "部3232.png");
			this.imageListTreeView.Images.SetKeyName(9, "部3232.png");
			this.imageListTreeView.Images.SetKeyName(10, "子3232.png");
			this.imageListTreeView.Images.SetKeyName(11, "子3232.png");
			this.imageListTreeView.Images.SetKeyName(12, "项3232.png");
			this.imageListTreeView.Images.SetKeyName(13, "项3232.png");
			this.imageListTreeView.Images.SetKeyName(14, "检3232.png");
			this.imageListTreeView.Images.SetKeyName(15, "检3232.png");
			this.imageListTreeView.Images.SetKeyName(16, "检23232.png");
			this.imageListTreeView.Images.SetKeyName(17, "检23232.png");
			this.imageListTreeView.Images.SetKeyName(18, "FolderList32.png");
			this.imageListTreeView.Images.SetKeyName(19, "HeaderFooterFilePathInsert.png");
			this.imageListTreeView.Images.SetKeyName(20, "Book_angleHS.png");
			this.imageListTreeView.Images.SetKeyName(21, "Book_openHS.png");
			this.imageListTreeView.Images.SetKeyName(22, "MicrosoftExcel.png");
			this.imageListTreeView.Images.SetKeyName(23, "FileCompatibilityChecker.png");
			this.imageListTreeView.Images.SetKeyName(24, "file2.png");
			this.imageListTreeView.Images.SetKeyName(25, "folder_user.png");
			this.imageListTreeView.Images.SetKeyName(26, "file3.png");
			this.imageListTreeView.Images.SetKeyName(27, "file3.png");
			this.imageListTreeView.Images.SetKeyName(28, "file1.png");
			this.imageListTreeView.Images.SetKeyName(29, "file0.png");
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1071, 450);
			base.FormText = "资料归档";
			base.Name = "frmPigeonhole";
			base.ShowBoxClose = true;
			base.ShowBoxControl = true;
			base.ShowBoxMax = true;
			base.ShowBoxMin = true;
			base.ShowButtonCancel = true;
			base.ShowButtonOK = true;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "";
			base.Load += new EventHandler(this.frmPigeonhole_Load);
			base.Controls.SetChildIndex(this.panelCenter, 0);
			this.panelCenter.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)this.treeSpread).EndInit();
			((ISupportInitialize)this.treeSpread_Sheet1).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
