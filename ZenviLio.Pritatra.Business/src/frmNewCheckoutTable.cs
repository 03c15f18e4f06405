/*
 * Collects location names for a new inspection-lot table. On load it fills the style, floor,
 * section and component selectors from the local database and builds a pruned copy of the template
 * tree for the division-item picker. Each press of the generate button composes one line from the
 * current selections, in the order the chosen style names them, and appends it to the text box. It
 * then steps the selectors like an odometer, so repeated presses walk through the combinations. OK
 * closes only when the text box holds something, and the caller reads the lines back through
 * ReturnText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using JRControls;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    public partial class frmNewCheckoutTable : BForm
    {
        /// <summary>
        /// Local database that supplies the four selector lists and is passed on to the
        /// list-management dialogs.
        /// </summary>
        IDataBase m_IDBLocalfile;
        private SheetView m_SheetCheckout = null;
        int m_SubNodeCount;

        public frmNewCheckoutTable(IDataBase IDBLocalfile, int SubNodeCount)
        {
            InitializeComponent();
            m_IDBLocalfile = IDBLocalfile;
            m_SubNodeCount = SubNodeCount;

            HiddleButtons();
            FormText = "新建表格 - 检验批部位";
        }
        #region 属性

        /// <summary>
        /// Must be set before the form loads, because GetTreeView reads the children of its first
        /// root node.
        /// </summary>
        public TreeView TempletTreeView { get; set; }

        public SheetView SheetCheckout { get { return m_SheetCheckout; } }

        #endregion

        private void frmNewCheckoutTable_Load(object sender, EventArgs e)
        {
            // GetTreeView returns null when chapter seven or its first section is missing, and the
            // picker is then disabled.
            TreeView tv = GetTreeView();
            if (tv != null)
            {
                cbbTreeView.Enabled = true;
                cbbTreeView.SetDropDown(tv);
                cbbTreeView.DropDownStyle = ComboBoxStyle.DropDown;
                // The returned tree's SelectedNode is the copy of the lot node that was selected
                // in the template tree, so the picker starts on that lot, or blank when none was
                // selected.
                cbbTreeView.Text = tv.SelectedNode == null ? string.Empty : tv.SelectedNode.Text;
            }
            else
            {
                cbbTreeView.Enabled = false;
            }

            #region 样式
            cbbStyle.Items.Clear();
            // Each list shows column index 1 of its table, so that column must hold the display
            // text; the first item is selected only when the table has rows.
            DataTable dtStyle = m_IDBLocalfile.Query("select * from LocalPartStyle");
            foreach (DataRow row in dtStyle.Rows)
            {
                cbbStyle.Items.Add(row[1].ToString());
            }
            if (cbbStyle.Items.Count > 0)
                cbbStyle.SelectedIndex = 0;
            #endregion

            #region 楼层
            cbbFloor.Items.Clear();
            DataTable dtFloor = m_IDBLocalfile.Query("select * from LocalFloor");
            foreach (DataRow row in dtFloor.Rows)
            {
                cbbFloor.Items.Add(row[1].ToString());
            }
            if (cbbFloor.Items.Count > 0)
                cbbFloor.SelectedIndex = 0;
            #endregion

            #region 施工段
            cbbBuildPart.Items.Clear();
            DataTable dtBuild = m_IDBLocalfile.Query("select * from LocalBuilding");
            foreach (DataRow row in dtBuild.Rows)
            {
                cbbBuildPart.Items.Add(row[1].ToString());
            }
            if (cbbBuildPart.Items.Count > 0)
                cbbBuildPart.SelectedIndex = 0;
            #endregion

            #region 构件
            cbbConstruction.Items.Clear();
            DataTable dtConstruction = m_IDBLocalfile.Query("select * from LocalConstruction");
            foreach (DataRow row in dtConstruction.Rows)
            {
                cbbConstruction.Items.Add(row[1].ToString());
            }
            if (cbbConstruction.Items.Count > 0)
                cbbConstruction.SelectedIndex = 0;
            #endregion
        }
        /// <summary>
        /// Copies three levels under chapter seven, section one of the template tree (division,
        /// sub-item and inspection lot) into a new detached TreeView, stripping numbering from each
        /// label. Levels below the lot are not copied. Returns null when either heading is absent.
        /// </summary>
        private TreeView GetTreeView()
        {
            TreeView tv = new TreeView();
            TreeNode tnParent = null;
            TreeNode tnFirst = null;

            //==================查找第七章==================
            foreach (TreeNode tn in TempletTreeView.Nodes[0].Nodes)
            {
                if (tn.Text.StartsWith("第七章"))
                {
                    tnFirst = tn;
                    break;
                }
            }
            if (tnFirst == null)
                return null;

            //==================查找第一节==================
            TreeNode tnSecond = null;
            foreach (TreeNode tn in tnFirst.Nodes)
            {
                if (tn.Text.StartsWith("第一节"))
                {
                    tnSecond = tn;
                    break;
                }
            }
            if (tnSecond == null)
                return null;

            //==================查找分部==================
            string str = string.Empty;
            foreach (TreeNode fbNode in tnSecond.Nodes)
            {
                str = Function.RemoveNumberPrefix(fbNode.Text);
                TreeNode tnFB = new TreeNode(str);

                //==================查找分项==================
                foreach (TreeNode fxNode in fbNode.Nodes)
                {
                    str = Function.RemoveNumberPrefix(fxNode.Text);
                    TreeNode tnFX = new TreeNode(str);

                    //==================查找检验批名称==================
                    foreach (TreeNode jybNode in fxNode.Nodes)
                    {
                        str = Function.RemoveNumberPrefix(jybNode.Text);      //剔除编号
                        str = Function.GetAfterFirstCharString(str, " ");     //截取空格后面
                        str = str.Replace("检验批质量验收记录", string.Empty);    //去除最后的“检验批质量验收记录”
                        TreeNode tnJYB = new TreeNode(str);
                        tnFX.Nodes.Add(tnJYB);

                        // IsSelected is true for at most one node of the template tree, so
                        // tnParent ends as that lot's copy or stays null.
                        if (jybNode.IsSelected)
                        {
                            tnParent = tnJYB;
                        }
                    }

                    tnFB.Nodes.Add(tnFX);
                }

                tv.Nodes.Add(tnFB);
            }

            tv.SelectedNode = tnParent;
            return tv;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty; the message leaves DialogResult unset, so the
            // dialog stays open for the user to generate or type names.
            if (txtPartNames.Text.Trim() == string.Empty)
            {
                MessageBox.Show(this, "部位名称不能为空，请生成部位，也可以手动输入部位名称.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnStyle_Click(object sender, EventArgs e)
        {
            // After OK the style list is replaced with the dialog's Styles rather than requeried,
            // and setting Text to the first item selects it, so btnBuildParts can read it through
            // SelectedItem.
            frmStyleManagePart frm = new frmStyleManagePart(m_IDBLocalfile);

            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                cbbStyle.Items.Clear();
                foreach(string style in frm.Styles)
                {
                    cbbStyle.Items.Add(style);
                }

                if (cbbStyle.Items.Count > 0)
                {
                    cbbStyle.Text = cbbStyle.Items[0].ToString();
                }
            }
        }

        private void btnFloor_Click(object sender, EventArgs e)
        {
           // The same dialog manages all three lists, with a different integer passed by this
           // handler and the next two; each handler replaces its list with ReturnStringArray and
           // selects the first entry.
           frmOtherManagePart frm = new frmOtherManagePart(m_IDBLocalfile, 0);

            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                cbbFloor.Items.Clear();
                foreach (string floor in frm.ReturnStringArray)
                {
                    cbbFloor.Items.Add(floor);
                }

                if (cbbFloor.Items.Count > 0)
                {
                    cbbFloor.Text = cbbFloor.Items[0].ToString();
                }
            }
        }

        private void btnBuildPart_Click(object sender, EventArgs e)
        {
            frmOtherManagePart frm = new frmOtherManagePart(m_IDBLocalfile, 1);

            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                cbbBuildPart.Items.Clear();
                foreach (string floor in frm.ReturnStringArray)
                {
                    cbbBuildPart.Items.Add(floor);
                }

                if (cbbBuildPart.Items.Count > 0)
                {
                    cbbBuildPart.Text = cbbBuildPart.Items[0].ToString();
                }
            }
        }

        private void btnMember_Click(object sender, EventArgs e)
        {
            frmOtherManagePart frm = new frmOtherManagePart(m_IDBLocalfile, 2);

            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                cbbConstruction.Items.Clear();
                foreach (string floor in frm.ReturnStringArray)
                {
                    cbbConstruction.Items.Add(floor);
                }

                if (cbbConstruction.Items.Count > 0)
                {
                    cbbConstruction.Text = cbbConstruction.Items[0].ToString();
                }
            }
        }

        private void btnBuildParts_Click(object sender, EventArgs e)
        {
            string text = string.Empty;
            try
            {
                //样式格式：楼层~施工段~构件~分部分项
                string style = "楼层~施工段~构件";
                // Without a selected style, the built-in floor~section~component pattern applies.
                // Each token is matched by substring in a fixed order, floor first, so a token
                // naming two parts contributes only the first, and a token naming none adds
                // nothing. With the style "构件~楼层", component "Beam" and floor "1F", text becomes
                // "Beam~1F~".
                if (cbbStyle.SelectedItem != null)
                {
                    style = cbbStyle.SelectedItem.ToString();
                }
                string[] styles = style.Split('~');
                foreach (string sty in styles)
                {
                    if (sty.Contains("楼层"))
                    {
                        text += (cbbFloor.SelectedItem == null ? string.Empty : cbbFloor.SelectedItem.ToString()) + "~";
                    }
                    else if (sty.Contains("施工段"))
                    {
                        text += (cbbBuildPart.SelectedItem == null ? string.Empty : cbbBuildPart.SelectedItem.ToString()) + "~";
                    }
                    else if (sty.Contains("构件"))
                    {
                        text += (cbbConstruction.SelectedItem == null ? string.Empty : cbbConstruction.SelectedItem.ToString()) + "~";
                    }
                    else if (sty.Contains("分部分项"))
                    {
                        text += cbbTreeView.Text + "~";
                    }
                }
            }
            catch { }

            // An empty selector leaves "~~" behind, and this collapses it to one separator. With
            // floor "1F", an empty section and component "Beam", the text "1F~~Beam~" becomes
            // "1F~Beam~" and then "1F~Beam".
            while (text.Contains("~~"))
                text = text.Replace("~~", "~");
            // Leading and trailing separators are dropped, so an empty first part does not start
            // the line with '~'.
            text = text.Trim(new char[] { '~' });

            // The first name goes in without a line break and each later one on a new line, so
            // ReturnText yields one entry per generated name.
            if(txtPartNames.Text.Trim() == string.Empty)
            {
                txtPartNames.Text += text;
            }
            else
            {
                txtPartNames.Text += Environment.NewLine + text;
            }

            // The selectors advance only after the name is added, so the next press builds the
            // following combination.
            ChangeOption();
        }

        /// <summary>
        /// Returns every line of the text box in order, including blank lines and any names the
        /// user typed by hand.
        /// </summary>
        public string[] ReturnText
        {
            get 
            {
                List<string> li = new List<string>();
                foreach (string item in txtPartNames.Lines)
                {
                    li.Add(item);
                }
                return li.ToArray();
            }
        }

        /// <summary>
        /// Steps the selectors like an odometer, with the component list turning fastest, then
        /// section, floor and style. With three components at index 2 and the section at index 0 of
        /// two, a call sets the component to 0 and the section to 1. When every list is on its last
        /// item, all wrap to 0 and the style moves on or wraps too. Exceptions are swallowed.
        /// </summary>
        private void ChangeOption()
        {
            //楼层~施工段~构件~分部分项

            try
            {
                #region  构建
                // An empty list gives SelectedIndex -1 and Count - 1 = -1, so it counts as "last".
                // An empty list is left unselected and the carry goes on to the next selector.
                if (cbbConstruction.SelectedIndex == cbbConstruction.Items.Count - 1)
                {
                    if (cbbConstruction.Items.Count > 0) cbbConstruction.SelectedIndex = 0;

                    //施工段
                    if (cbbBuildPart.SelectedIndex == cbbBuildPart.Items.Count - 1)
                    {
                        if (cbbBuildPart.Items.Count > 0) cbbBuildPart.SelectedIndex = 0;

                        //楼层
                        if (cbbFloor.SelectedIndex == cbbFloor.Items.Count - 1)
                        {
                            if (cbbFloor.Items.Count > 0) cbbFloor.SelectedIndex = 0;

                            //样式
                            if (cbbStyle.SelectedIndex == cbbStyle.Items.Count - 1)
                            {
                                if (cbbStyle.Items.Count > 0) cbbStyle.SelectedIndex = 0;
                            }
                            else
                            {
                                cbbStyle.SelectedIndex = cbbStyle.SelectedIndex + 1;
                            }
                        }
                        else//楼层
                        {
                            cbbFloor.SelectedIndex = cbbFloor.SelectedIndex + 1;
                        }
                    }
                    else//施工段
                    {
                        cbbBuildPart.SelectedIndex = cbbBuildPart.SelectedIndex + 1;
                    }
                }
                else//构建
                {
                    // A list with items but no selection has index -1, so this step moves it to
                    // the first item instead of carrying.
                    cbbConstruction.SelectedIndex = cbbConstruction.SelectedIndex + 1;
                }
                #endregion
            }
            catch { }
        }

        private void frmNewCheckoutTable_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        private void frmNewCheckoutTable_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        /// <summary>
        /// Writes an empty string to the console and nothing else, so edits to the text box have no
        /// side effects; ReturnText reads the box only when asked.
        /// </summary>
        private void txtPartNames_TextChanged(object sender, EventArgs e)
        {
            Console.Write("");
        }
    }
}
