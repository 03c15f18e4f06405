/*
 * Builds a three-level summary of acceptance records from the user's filled-in inspection tables
 * and saves each level as a Checkout row with a generated spreadsheet. Start finds the catalogue
 * node whose text contains all seven listed phrases and removes any branch generated before
 * through DeleteNodeImageIndex6. It then saves a new root Checkout and builds tree nodes at image
 * indexes 8, 10 and 12, keeping only leaves (image index 14) whose template matches a table in
 * listMyTreeNode via CheckTag. A second pass gives every built node a fresh ID and renders it with
 * PartStream, SubPartStream or SubPartItemStream, which share one pattern: open a template in a
 * fpSpreadForm, fill the number and engineer cells, write the collected cells, store the
 * compressed sheet, and return it as a stream.
 */
using System;
using System.Windows.Forms;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;
using FarPoint.Win.Spread;
using System.Collections.Generic;
using System.IO;
using System.Drawing;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// Holds no fields: the trees, the databases and the engineer are passed to every public
    /// method, so each call works only on what it is given.
    /// </summary>
    public class Summary
    {
        /// <summary>
        /// 查找我的工程所有子节点
        /// </summary>
        /// <param name="nodeColl">工程节点</param>
        private void SearchAllNode(TreeNodeCollection nodeColl, List<string> listTableID)
        {
            // Depth-first, pre-order walk: every node whose Tag is a Checkout adds its CheckoutID
            // to listTableID, at any depth, and nodes with other tags are passed over but their
            // children are still searched.
            foreach (TreeNode mynode in nodeColl)
            {
                Checkout ceck = mynode.Tag as Checkout;
                if (ceck != null)
                {
                    listTableID.Add(ceck.CheckoutID);
                }

                if (mynode.Nodes.Count > 0)
                {
                    SearchAllNode(mynode.Nodes, listTableID);
                }
            }
        }
        /// <summary>
        /// Deletes the generated root in NodeFirstSub and every Checkout below it with one SQL
        /// statement, then clears the matching tree nodes. The tree is changed only when ExecuteSql
        /// reports at least one affected row, so a delete that hits nothing leaves both trees as
        /// they were.
        /// </summary>
        public void DeleteNodeImageIndex6(List<TreeNode> listMyTreeNode, IDataBase IDBDatafile, TreeView tvMyTable, TreeNode NodeFirstSub)
        {
            List<string> listTableID = new List<string>();
            // The root's own ID goes first, and SearchAllNode then appends its descendants in
            // pre-order.
            Checkout checkout = NodeFirstSub.Tag as Checkout;
            if (checkout != null)
            {
                listTableID.Add(checkout.CheckoutID);
            }
            SearchAllNode(NodeFirstSub.Nodes, listTableID);
            // Keeps only IDs that parse as a long, because the IN list below is built without
            // quotes; e.g. {"12","x","30"} becomes {"12","30"}.
            listTableID.RemoveAll((id) => { long value; return !long.TryParse(id, out value); });

            string TableIDs = string.Empty;
            if (listTableID.Count > 0)
            {
                // Comma-joined, e.g. {"12","30"} gives "12,30" and the statement becomes "delete
                // from Checkout where CheckoutID in (12,30)".
                TableIDs = string.Join(",", listTableID.ToArray());
            }

            string sql = string.Format("delete from Checkout where CheckoutID in ({0})", TableIDs);

            if (IDBDatafile.ExecuteSql(sql) > 0)
            {
                // Removes by position, not by reference: Start inserts the generated root at index
                // 0 of its parent and passes that node here, so index 0 is the root itself.
                NodeFirstSub.Parent.Nodes.RemoveAt(0);

                // Same seven-phrase text match as in Start, but run against the user's own tree
                // list so the copy shown there is found.
                TreeNode tncurr = listMyTreeNode.Find((tn) =>
                    tn.Text.Contains("第七章") &&
                    tn.Text.Contains("检验批") &&
                    tn.Text.Contains("分项") &&
                    tn.Text.Contains("分部") &&
                    tn.Text.Contains("子分部") &&
                    tn.Text.Contains("施工质量及分户验收用表") &&
                    tn.Text.Contains("C5"));
                // Guarded so a matched node with no children leaves tvMyTable unchanged.
                if (tncurr != null&&tncurr.Nodes.Count>0) tvMyTable.Nodes.Remove(tncurr.Nodes[0]);
            }
        }
        /// <summary>
        /// Two-level tag lookup: mynode.Tag is expected to hold a TreeNode whose own Tag is a
        /// UserTableInfo. Returns true only when that table's TempletTableID equals the template's;
        /// a null or other inner tag gives false.
        /// </summary>
        private bool CheckTag(TreeNode mynode, TempletTable termnodeTemplet)
        {
            UserTableInfo userTemplet = (mynode.Tag as TreeNode).Tag as UserTableInfo;
            if (userTemplet == null)
            {
                return false;
            }

            if (userTemplet.TempletTableID == termnodeTemplet.TempletTableID)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns with no change when no catalogue node matches the seven phrases, when its Tag is
        /// not a TempletTable, or when its LibraryID is not "15". Otherwise it replaces any earlier
        /// generated branch, builds the new one, and saves every record in it.
        /// </summary>
        public void Start(List<TreeNode> listTreeNode,
            IDataBase IDBDatafile,
            IDataBase IDBlibfile, TreeView tvCatalogue, TreeView tvMyTable, List<TreeNode> listMyTreeNode, EngineerInfo Engineer,delegateSetTableBindInfo SetTableBindInfo)
        {
            string NewId = string.Empty;
            TreeNode tncurr = listTreeNode.Find((tn) =>
                    tn.Text.Contains("第七章") &&
                    tn.Text.Contains("检验批") &&
                    tn.Text.Contains("分项") &&
                    tn.Text.Contains("分部") &&
                    tn.Text.Contains("子分部") &&
                    tn.Text.Contains("施工质量及分户验收用表") &&
                    tn.Text.Contains("C5"));
            if (tncurr == null) return;
            TempletTable mainTemplet = tncurr.Tag as TempletTable;
            if (mainTemplet == null) return;
            if (mainTemplet.LibraryID != "15") return;
            // NewId serves as both ParentCheckoutID and TempletTableID of the root, which hangs
            // the root directly under this template.
            NewId = mainTemplet.TempletTableID;

            // Image index 6 is what the root below is given, so a node with it at position 0 is an
            // earlier run's root; removing it first keeps repeated runs from stacking copies.
            if (tncurr.Nodes[0].ImageIndex == 6)
            {
                DeleteNodeImageIndex6(listMyTreeNode, IDBDatafile, tvMyTable, tncurr.Nodes[0]);
            }

            // Root record with SortID "-1" and an empty table number. It is saved before any child
            // is built, because children take its CheckoutID as their parent.
            Checkout NodeFirstSub = new Checkout(IDBDatafile);
            NodeFirstSub.CheckoutID =  NodeFirstSub.NewCheckoutID();
            NodeFirstSub.EngineerID = Engineer.EngineerID;
            NodeFirstSub.ParentCheckoutID = NewId;
            NodeFirstSub.TempletTableID = NewId;
            NodeFirstSub.TempletTableName = "分部子分部分项工程质量验收记录";
            NodeFirstSub.LibraryID = mainTemplet.LibraryID;
            NodeFirstSub.SortID = "-1";
            NodeFirstSub.TempletTableNO = string.Empty;
            NodeFirstSub.ImageIndex = 6;

            // All tree building below depends on this save; if it fails nothing is added to the
            // tree.
            if (NodeFirstSub.Save())
            {
                TreeNode NodeFirst = new TreeNode(NodeFirstSub.TempletTableName);
                NodeFirst.ImageIndex = NodeFirstSub.ImageIndex;
                // The selected image is always the index after the normal one, the same rule every
                // node built in this class follows.
                NodeFirst.SelectedImageIndex = NodeFirst.ImageIndex + 1;
                NodeFirst.Name = NodeFirstSub.CheckoutID;
                NodeFirst.Tag = NodeFirstSub;
                // Inserted at index 0, the position that the ImageIndex 6 check above and
                // DeleteNodeImageIndex6 look at on the next run.
                tncurr.Nodes.Insert(0, NodeFirst);
                listTreeNode.Add(NodeFirst);

                List<TreeNode> listSubPart = new List<TreeNode>();
                bool isAddSubPart = false;
                // The source is tncurr.Nodes[1], the catalogue's second child now that the new
                // root sits at 0. Its children become level-8 part nodes, their children level-10
                // sub-part nodes, and image-14 leaves below those become level-12 nodes.
                foreach (TreeNode subtn in tncurr.Nodes[1].Nodes)
                {
                    isAddSubPart = false;
                    // Text is the source text with its number prefix removed, trimmed, then an
                    // ideographic space (U+3000) and "验收表格" appended; the stream methods strip
                    // this suffix off again when they fill the sheet.
                    TreeNode nodeMain = new TreeNode(Function.RemoveNumberPrefix(subtn.Text).Trim() + "\u3000验收表格");
                    nodeMain.ImageIndex = 8;
                    nodeMain.SelectedImageIndex = nodeMain.ImageIndex + 1;
                    // The predicate does not depend on subtn, so every part finds the same
                    // template node.
                    TreeNode tn888 = listTreeNode.Find((n) => !n.Text.Contains("子分部") &&
                                                                !n.Text.Contains("子系统") &&
                                                                n.Text.Contains("分部") &&
                                                                n.Text.Contains("系统") &&
                                                                n.Text.Contains("工程质量验收记录"));
                    // Stays null when no template node matches; nodeMain is then left with no Tag.
                    Checkout checkMain = null;
                    if (tn888 != null)
                    {
                        TempletTable templet888 = tn888.Tag as TempletTable;
                        checkMain = new Checkout(IDBDatafile);
                        checkMain.EngineerID = Engineer.EngineerID;
                        checkMain.CheckoutID =  checkMain.NewCheckoutID();
                        checkMain.ParentCheckoutID = NodeFirstSub.CheckoutID;
                        checkMain.LibraryID = NodeFirstSub.LibraryID;
                        checkMain.TempletTableName = nodeMain.Text;
                        // NewSortID is given the parent's CheckoutID, which here is the root saved
                        // above.
                        checkMain.SortID = checkMain.NewSortID(checkMain.ParentCheckoutID);
                        checkMain.ImageIndex = nodeMain.ImageIndex;
                        checkMain.TempletTableID = templet888.TempletTableID;
                        checkMain.TempletTableObject = templet888.TableObject;
                        checkMain.TempletTableObjectFileType = templet888.TableObjectFileType;
                        nodeMain.Tag = checkMain;
                    }

                    // Each child of the part becomes one sub-part node, attached further down only
                    // if it gains at least one leaf.
                    foreach (TreeNode subSubpart in subtn.Nodes)
                    {
                        TreeNode nodeSubPart = new TreeNode(Function.RemoveNumberPrefix(subSubpart.Text).Trim() + "\u3000验收表格");
                        nodeSubPart.ImageIndex = 10;
                        nodeSubPart.SelectedImageIndex = nodeSubPart.ImageIndex + 1;
                        // Like tn888, this lookup does not depend on the loop, so every sub-part
                        // shares one template.
                        TreeNode tn8888 = listTreeNode.Find((n) => n.Text.Contains("子分部") &&
                                                                   n.Text.Contains("子系统") &&
                                                                   n.Text.Contains("工程质量验收记录"));
                        Checkout SubPartCheckout = null;
                        if (tn8888 != null)
                        {
                            TempletTable templetSubPart = tn8888.Tag as TempletTable;
                            SubPartCheckout = new Checkout(IDBDatafile);
                            // For sub-part rows CheckoutTempletTableID is the sub-part template's
                            // own ID; for inspection rows it records the leaf template instead,
                            // which the stream methods later match against catalogue node Names.
                            SubPartCheckout.CheckoutTempletTableID = templetSubPart.TempletTableID;
                            SubPartCheckout.EngineerID = Engineer.EngineerID;
                            SubPartCheckout.CheckoutID =  SubPartCheckout.NewCheckoutID();
                            // Takes checkMain's ID as parent, linking the sub-part to the part
                            // record built in the enclosing loop.
                            SubPartCheckout.ParentCheckoutID = checkMain.CheckoutID;
                            SubPartCheckout.LibraryID = NodeFirstSub.LibraryID;
                            SubPartCheckout.TempletTableName = nodeSubPart.Text;
                            SubPartCheckout.SortID = SubPartCheckout.NewSortID(SubPartCheckout.ParentCheckoutID);
                            SubPartCheckout.ImageIndex = nodeSubPart.ImageIndex;
                            SubPartCheckout.TempletTableID = templetSubPart.TempletTableID;
                            SubPartCheckout.TempletTableObject = templetSubPart.TableObject;
                            SubPartCheckout.TempletTableObjectFileType = templetSubPart.TableObjectFileType;
                            nodeSubPart.Tag = SubPartCheckout;
                        }
                        // listSubPart is shared across sub-parts, so it is cleared here to hold
                        // only this sub-part's leaves.
                        listSubPart.Clear();
                        // The same item-record template is used for every level-12 node, both here
                        // and in SearchUserTable.
                        TreeNode tn9999 = listTreeNode.Find((n) => n.Text.Contains("分项工程质量验收记录"));
                        TempletTable itemTemplet = tn9999.Tag as TempletTable;
                        foreach (TreeNode subSubpartResource in subSubpart.Nodes)
                        {
                            // Image-14 children are handled inline. Any other child is a grouping
                            // node searched recursively by SearchUserTable, which applies the same
                            // rules and appends to the same listSubPart.
                            if (subSubpartResource.ImageIndex == 14)
                            {
                                TempletTable termnodeTemplet = subSubpartResource.Tag as TempletTable;
                                // A leaf is kept only when some node in the user's tree carries a
                                // table built from the same template, so templates the user never
                                // filled in are skipped.
                                if (listMyTreeNode.Exists((mynode) =>
                                    CheckTag(mynode, termnodeTemplet)))
                                {
                                    TreeNode termnode = new TreeNode();
                                    // The "检验批质量验收记录" part of the leaf text is replaced by the
                                    // same ideographic-space suffix used on the parent nodes.
                                    termnode.Text = subSubpartResource.Text.Replace("检验批质量验收记录", "\u3000验收表格");
                                    termnode.ImageIndex = 12;
                                    termnode.SelectedImageIndex = termnode.ImageIndex + 1;

                                    if (itemTemplet != null)
                                    {
                                        Checkout checkoutInspection = new Checkout(IDBDatafile);
                                        checkoutInspection.EngineerID = Engineer.EngineerID;
                                        checkoutInspection.CheckoutID =  checkoutInspection.NewCheckoutID();
                                        checkoutInspection.ParentCheckoutID = SubPartCheckout.CheckoutID;
                                        checkoutInspection.LibraryID = SubPartCheckout.LibraryID;
                                        checkoutInspection.TempletTableName = termnode.Text;
                                        checkoutInspection.SortID = checkoutInspection.NewSortID(SubPartCheckout.ParentCheckoutID);
                                        checkoutInspection.TempletTableID = itemTemplet.TempletTableID;
                                        checkoutInspection.TempletTableObject = itemTemplet.TableObject;
                                        checkoutInspection.TempletTableObjectFileType = itemTemplet.TableObjectFileType;
                                        checkoutInspection.ImageIndex = termnode.ImageIndex;
                                        // Records which leaf template this row summarizes;
                                        // SubPartStream and SubPartItemStream look up the
                                        // catalogue node with this Name.
                                        checkoutInspection.CheckoutTempletTableID = termnodeTemplet.TempletTableID;
                                        termnode.Tag = checkoutInspection;
                                    }
                                    // The node is added even when itemTemplet is null, in which
                                    // case it has no Tag.
                                    listSubPart.Add(termnode);
                                }
                            }
                            else
                            {
                                SearchUserTable(listTreeNode, listMyTreeNode, subSubpartResource.Nodes, listSubPart, nodeSubPart.Tag as Checkout, IDBDatafile, IDBlibfile, Engineer);
                            }
                        }
                        // A sub-part is attached only if it gained at least one leaf, and a part
                        // only if at least one of its sub-parts was attached, so empty branches
                        // never appear in the tree.
                        if (listSubPart.Count > 0)
                        {
                            isAddSubPart = true;
                            nodeMain.Nodes.Add(nodeSubPart);
                            listSubPart.ForEach((n) => { nodeSubPart.Nodes.Add(n); });
                        }
                    }
                    if (isAddSubPart)
                    {
                        NodeFirst.Nodes.Add(nodeMain);
                        isAddSubPart = false;
                    }
                }

                // Second pass: every record gets a fresh CheckoutID before rendering, and each
                // child's ParentCheckoutID is reset to its parent's new ID, so the saved hierarchy
                // links through the IDs made here rather than those set while building.
                foreach (TreeNode subsubtn in NodeFirst.Nodes)
                {
                    bool Stated = false;
                    Checkout checkout = subsubtn.Tag as Checkout;
                    checkout.CheckoutID = checkout.NewCheckoutID();
                    // Number is the 1-based position among siblings padded to three digits; e.g.
                    // the second part gives "002", which SetBindNumber splits into single digits
                    // for library 15.
                    checkout.Stream = PartStream(checkout, subsubtn, listTreeNode, IDBlibfile, (1 + subsubtn.Index).ToString("d3"), Engineer,false);
                    // PartStream has already stored its own compressed copy through
                    // UpdateTableObject; here the returned stream is compressed again into
                    // TempletTableObject before Save.
                    checkout.TempletTableObject = Function.Compress(Function.Stream2ByteArray(checkout.Stream));
                    // Stated is overwritten by each save; only the third level writes it to the
                    // console.
                    Stated = checkout.Save();

                    foreach (TreeNode sub in subsubtn.Nodes)
                    {
                        Checkout checkoutSub = sub.Tag as Checkout;
                        checkoutSub.CheckoutID = checkoutSub.NewCheckoutID();
                        checkoutSub.ParentCheckoutID = checkout.CheckoutID;
                        // Rendered after the parent is saved, and with the parent's new ID already
                        // set as ParentCheckoutID.
                        checkoutSub.Stream = SubPartStream(checkoutSub, sub, listTreeNode, IDBlibfile, (1 + sub.Index).ToString("d3"), Engineer,false);
                        checkoutSub.TempletTableObject = Function.Compress(Function.Stream2ByteArray(checkoutSub.Stream));
                        Stated = checkoutSub.Save();

                        foreach (TreeNode subsub in sub.Nodes)
                        {
                            Checkout checkoutSubPart = subsub.Tag as Checkout;
                            checkoutSubPart.CheckoutID = checkoutSubPart.NewCheckoutID();
                            checkoutSubPart.ParentCheckoutID = checkoutSub.CheckoutID;
                            // Passes the node text rather than the node, since SubPartItemStream
                            // takes its rows from the catalogue and the user's tables, not from
                            // tree children.
                            checkoutSubPart.Stream = SubPartItemStream(checkoutSubPart, subsub.Text, listTreeNode, IDBlibfile, (1 + subsub.Index).ToString("d3"), Engineer,false);
                            checkoutSubPart.IsStated = true;
                            checkoutSubPart.TempletTableObject = Function.Compress(Function.Stream2ByteArray(checkoutSubPart.Stream));
                            Stated = checkoutSubPart.Save();
                            Console.Write(Stated.ToString());
                        }
                    }
                }

                // When no part survived the filter the empty root is taken back out of the tree;
                // its saved Checkout row is not deleted here.
                if (NodeFirst.Nodes.Count == 0)
                {
                    tncurr.Nodes.RemoveAt(0);
                }
                else
                {
                    NodeFirst.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Renders the part-level sheet: row 1, column 4 gets the category name, and from row 9
        /// each child sub-part takes one row with its 1-based index in column 1, its name in column
        /// 2 and its child count in column 11. Any exception is logged and null is returned.
        /// </summary>
        MemoryStream PartStream(Checkout checkout, TreeNode NodeCheckout, List<TreeNode> listTempletTreeNode, IDataBase IDBlibfile, string Number,EngineerInfo EnginInfo,bool IsAddendum)
        {
            try
            {
                // The template is read from the library database through the checkout, not from
                // the catalogue tree.
                TempletTable templetPart = checkout.GetTempletTable(IDBlibfile);
                fpSpreadForm spreadForm = new fpSpreadForm();
                MemoryStream subStream = null;
                // Bytes are decompressed only when the template says IsCompress; the type then
                // picks Open for Sfc and OpenExcel for anything else.
                if (templetPart.IsCompress)
                {
                    subStream = new MemoryStream(Function.Decompress(templetPart.TableObject as byte[]));
                }
                else
                {
                    subStream = new MemoryStream(templetPart.TableObject as byte[]);
                }
                if (subStream.Position != 0) subStream.Position = 0;

                if (templetPart.TableObjectFileType == TableObjectFileType.Sfc)
                {
                    spreadForm.SpreadGrid.Open(subStream);
                }
                else
                {
                    spreadForm.SpreadGrid.OpenExcel(subStream, FarPoint.Excel.ExcelOpenFlags.None);
                }

                // Auto numbering needs the engineer setting on, a call that is not an addendum,
                // and library 15 or 11; every call in this class passes IsAddendum as false.
                if (EnginInfo.EngineerSet.AutoNumber && !IsAddendum && (templetPart.LibraryID == "15" || templetPart.LibraryID=="11"))
                {
                    SetBindNumber(spreadForm.SpreadGrid.Sheets, Number, templetPart.LibraryID); //add 编号
                }

                #region 绑定数据
                //绑定数据
                SetBindEngineerInfo(spreadForm.SpreadGrid.Sheets, EnginInfo);
                #endregion 

                List<CellContent> listCellText = new List<CellContent>();

                // Removes the suffix Start appended, so the name written to the sheet and the
                // sheet name carry the original text.
                string categoryName = NodeCheckout.Text.Replace("\u3000验收表格", string.Empty);
                categoryName = Function.GetAfterFirstCharString(categoryName, " ");
                listCellText.Add(new CellContent { CellText = categoryName, RowIndex = 1, ColumnIndex = 4 });
                // Rows start at 9; e.g. three sub-parts fill rows 9, 10 and 11 with indexes 1, 2
                // and 3.
                int currRowIndex = 9, subPartIndex = 1;

                foreach (TreeNode node in NodeCheckout.Nodes)
                {
                    listCellText.Add(new CellContent { RowIndex = currRowIndex, ColumnIndex = 1, CellText = subPartIndex.ToString() });

                    listCellText.Add(new CellContent { RowIndex = currRowIndex, ColumnIndex = 2, CellText = Function.GetAfterFirstCharString(node.Text.Replace("\u3000验收表格", ""), " ") });

                    listCellText.Add(new CellContent { RowIndex = currRowIndex, ColumnIndex = 11, CellText = node.Nodes.Count.ToString() });

                    currRowIndex++;
                    subPartIndex++;
                }

                spreadForm.SpreadGrid.ActiveSheet.SheetName = string.Format("{0}{1}", categoryName, "分项工程质量验收记录");
                #region 设置完成后，设置不可修改单元格背景色
                // The lock back color goes on the sheet and each written cell is set to white, so
                // the filled cells stand apart from the rest.
                spreadForm.SpreadGrid.ActiveSheet.LockBackColor = Function.ColorLockBack;
                foreach (CellContent cell in listCellText)
                {
                    spreadForm.SpreadGrid.ActiveSheet.SetText(cell.RowIndex, cell.ColumnIndex, cell.CellText);
                    spreadForm.SpreadGrid.ActiveSheet.Cells[cell.RowIndex, cell.ColumnIndex].BackColor = Color.White;
                }
                #endregion

                // Saved twice: to a temporary Sfc file whose compressed bytes go to the checkout
                // via UpdateTableObject, then to a memory stream for the caller. Any error when
                // deleting the file is ignored.
                string fileName = Function.GetTempFileName(TableObjectFileType.Sfc, "");
                spreadForm.SpreadGrid.Save(fileName, false);
                checkout.TempletTableObject = Function.Compress(Function.File2ByteArray(fileName));
                checkout.TempletTableObjectFileType = TableObjectFileType.Sfc;
                checkout.IsStated = true;
                bool flag = checkout.UpdateTableObject();
                try
                {
                    File.Delete(fileName);
                }
                catch
                {

                }

                // Rewound to 0 so the caller can read the saved sheet from the start.
                MemoryStream ms = new MemoryStream();
                spreadForm.SpreadGrid.Save(ms, false);
                ms.Position = 0;

                spreadForm.Dispose();
                templetPart = null;
                return ms;
            }
            catch (Exception ex)
            {
                ZenviLio.Pritatra.Common.Log.GetInstance().Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Same pattern as PartStream, with the category name in row 1, column 2. From row 9, each
        /// child row gets its index, its name, and in column 10 the child count of the catalogue
        /// node whose Name equals the row's CheckoutTempletTableID. Column 10 stays empty when no
        /// such node exists.
        /// </summary>
        MemoryStream SubPartStream(Checkout checkout, TreeNode NodeCheckout, List<TreeNode> listTempletTreeNode, IDataBase IDBlibfile, string Number,EngineerInfo EnginInfo,bool IsAddendum)
        {
            try
            {
                TempletTable templetSubPart = checkout.GetTempletTable(IDBlibfile);
                fpSpreadForm spreadForm = new fpSpreadForm();
                MemoryStream subStream = null;
                if (templetSubPart.IsCompress)
                {
                    subStream = new MemoryStream(Function.Decompress(templetSubPart.TableObject as byte[]));
                }
                else
                {
                    subStream = new MemoryStream(templetSubPart.TableObject as byte[]);
                }
                if (subStream.Position != 0) subStream.Position = 0;
                if (templetSubPart.TableObjectFileType == TableObjectFileType.Sfc)
                {
                    spreadForm.SpreadGrid.Open(subStream);
                }
                else
                {
                    spreadForm.SpreadGrid.OpenExcel(subStream, FarPoint.Excel.ExcelOpenFlags.None);
                }

                // Same numbering rule as in PartStream.
                if (EnginInfo.EngineerSet.AutoNumber && !IsAddendum && (templetSubPart.LibraryID == "15" || templetSubPart.LibraryID == "11"))
                {
                    SetBindNumber(spreadForm.SpreadGrid.Sheets, Number, templetSubPart.LibraryID); //add 编号
                }

                #region 绑定数据
                //绑定数据
                SetBindEngineerInfo(spreadForm.SpreadGrid.Sheets, EnginInfo);
                #endregion 

                List<CellContent> listCellText = new List<CellContent>();

                string categoryName = NodeCheckout.Text.Replace("\u3000验收表格", string.Empty);
                categoryName = Function.GetAfterFirstCharString(categoryName, " ");
                listCellText.Add(new CellContent { CellText = categoryName, RowIndex = 1, ColumnIndex = 2 });
                int currRowIndex = 9, subPartIndex = 1;

                foreach (TreeNode node in NodeCheckout.Nodes)
                {
                    listCellText.Add(new CellContent { RowIndex = currRowIndex, ColumnIndex = 1, CellText = subPartIndex.ToString() });
                    listCellText.Add(new CellContent { RowIndex = currRowIndex, ColumnIndex = 2, CellText = Function.GetAfterFirstCharString(node.Text.Replace("\u3000验收表格", ""), " ") });
                    
                    // Each child's Tag is read as a Checkout, and its recorded leaf template ID
                    // must equal a catalogue node's Name for column 10 to be filled.
                    TreeNode subSubPartNode = listTempletTreeNode.Find((tn) => tn.Name == (node.Tag as Checkout).CheckoutTempletTableID);
                    if (subSubPartNode != null)
                    {
                        listCellText.Add(new CellContent { RowIndex = currRowIndex, ColumnIndex = 10, CellText = subSubPartNode.Nodes.Count.ToString() });
                    }

                    currRowIndex++;
                    subPartIndex++;
                }

                spreadForm.SpreadGrid.ActiveSheet.SheetName = string.Format("{0}{1}", categoryName, "分项工程质量验收记录");
                #region 设置完成后，设置不可修改单元格背景色
                spreadForm.SpreadGrid.ActiveSheet.LockBackColor = Function.ColorLockBack;
                foreach (CellContent cell in listCellText)
                {
                    spreadForm.SpreadGrid.ActiveSheet.SetText(cell.RowIndex, cell.ColumnIndex, cell.CellText);
                    spreadForm.SpreadGrid.ActiveSheet.Cells[cell.RowIndex, cell.ColumnIndex].BackColor = Color.White;
                }
                #endregion

                string fileName = Function.GetTempFileName(TableObjectFileType.Sfc, "");
                spreadForm.SpreadGrid.Save(fileName, false);
                checkout.TempletTableObject = Function.Compress(Function.File2ByteArray(fileName));
                checkout.TempletTableObjectFileType = TableObjectFileType.Sfc;
                checkout.IsStated = true;
                bool flag = checkout.UpdateTableObject();
                try
                {
                    File.Delete(fileName);
                }
                catch
                {

                }

                MemoryStream ms = new MemoryStream();
                spreadForm.SpreadGrid.Save(ms, false);
                ms.Position = 0;

                spreadForm.Dispose();
                templetSubPart = null;
                return ms;
            }
            catch (Exception ex)
            {
                ZenviLio.Pritatra.Common.Log.GetInstance().Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Renders the item-level sheet. It finds the catalogue node named by
        /// CheckoutTempletTableID and opens each user table under it, one row per table from row
        /// 10. From each it copies five values into columns 1, 3, 6, 13 and 17. Any exception is
        /// logged and null is returned.
        /// </summary>
        MemoryStream SubPartItemStream(Checkout checkout, string CheckoutText, List<TreeNode> listTempletTreeNode, IDataBase IDBlibfile, string Number,EngineerInfo EnginInfo,bool IsAddendum)
        {
            try
            {
                TempletTable templetTableSubPart = checkout.GetTempletTable(IDBlibfile);
                fpSpreadForm spreadForm = new fpSpreadForm();
                MemoryStream subStream = null;
                if (templetTableSubPart.IsCompress)
                {
                    subStream = new MemoryStream(Function.Decompress(templetTableSubPart.TableObject as byte[]));
                }
                else
                {
                    subStream = new MemoryStream(templetTableSubPart.TableObject as byte[]);
                }
                if (subStream.Position != 0) subStream.Position = 0;

                if (templetTableSubPart.TableObjectFileType == TableObjectFileType.Sfc)
                {
                    spreadForm.SpreadGrid.Open(subStream);
                }
                else
                {
                    spreadForm.SpreadGrid.OpenExcel(subStream, FarPoint.Excel.ExcelOpenFlags.None);
                }

                // Same numbering rule as the other two render methods.
                if (EnginInfo.EngineerSet.AutoNumber && !IsAddendum && (templetTableSubPart.LibraryID == "15" || templetTableSubPart.LibraryID == "11"))
                {
                    SetBindNumber(spreadForm.SpreadGrid.Sheets, Number, templetTableSubPart.LibraryID); //add 编号
                }

                #region 绑定数据
                //绑定数据	
                SetBindEngineerInfo(spreadForm.SpreadGrid.Sheets, EnginInfo);
                #endregion

                List<CellContent> listCellContent = new List<CellContent>();

                string categoryName = CheckoutText.Replace("\u3000验收表格", string.Empty);
                categoryName = Function.GetAfterFirstCharString(categoryName, " ");
                // At this level the category name goes to column 3 of row 1, unlike columns 4 and
                // 2 in the other two methods.
                listCellContent.Add(new CellContent { CellText = categoryName, RowIndex = 1, ColumnIndex = 3 });
                int rowindex = 10;
                // tnSub is the catalogue leaf; its children whose Tag is a UserTableInfo supply
                // the rows, and tempTable gives the table number used to read each inspection
                // number.
                TreeNode tnSub = listTempletTreeNode.Find((tn) => tn.Name == checkout.CheckoutTempletTableID);
                TempletTable tempTable = tnSub.Tag as TempletTable;

                //打开我的工程节点表格，提取数据并填到分项工程质量验收记录表格中
                fpSpreadForm spreadFormTmp = new fpSpreadForm();
                // One scratch form is reused: each user table is opened into it in turn, replacing
                // the previous one, and it is disposed once after the loop.
                UserTableInfo userTable = null;
                foreach (TreeNode tncurr in tnSub.Nodes)
                {
                    userTable = tncurr.Tag as UserTableInfo;
                    if (userTable == null) continue;
                    // The table's stream is rewound first, because it can already have been read
                    // and Open and OpenExcel start at the current position.
                    if (userTable.Stream.Position != 0) userTable.Stream.Position = 0;

                    if (userTable.TableObjectFileType == TableObjectFileType.Sfc)
                    {
                        spreadFormTmp.SpreadGrid.Open(userTable.Stream);
                    }
                    else
                    {
                        spreadFormTmp.SpreadGrid.OpenExcel(userTable.Stream, FarPoint.Excel.ExcelOpenFlags.None);
                    }

                    #region 获取检验单编号，容量，部位，监理结果，施工结果
                    //列1 检验单编号
                    CellContent cont = new CellContent();
                    cont.RowIndex = rowindex;
                    cont.ColumnIndex = 1;
                    // The inspection number is read from the first sheet using the template's
                    // table number.
                    cont.CellText = Function.GetTableNONumber(spreadFormTmp.SpreadGrid.Sheets[0], tempTable.TempletTableNO);
                    listCellContent.Add(cont);

                    //列3 检验批容量
                    cont = new CellContent();
                    cont.RowIndex = rowindex;
                    cont.ColumnIndex = 3;
                    // Capacity and location are both found by their label text on the first sheet,
                    // not by a fixed cell.
                    cont.CellText = Function.GetCellTextByPrevCellText(spreadFormTmp.SpreadGrid.Sheets[0], "检验批容量");
                    listCellContent.Add(cont);

                    //列6 检验批部位
                    cont = new CellContent();
                    cont.RowIndex = rowindex;
                    cont.ColumnIndex = 6;
                    cont.CellText = Function.GetCellTextByPrevCellText(spreadFormTmp.SpreadGrid.Sheets[0], "检验批部位");
                    listCellContent.Add(cont);

                    //列13 施工单位检查结果
                    cont = new CellContent();
                    cont.RowIndex = rowindex;
                    cont.ColumnIndex = 13;
                    // Prefers the cell tagged "4,s0101" when the first sheet has one; otherwise
                    // the text is found from the two label strings.
                    if (spreadFormTmp.SpreadGrid.Sheets[0].Cells["4,s0101"] != null)
                    {
                        cont.CellText = spreadFormTmp.SpreadGrid.Sheets[0].Cells["4,s0101"].Text;
                    }
                    else
                    {
                        cont.CellText = Function.GetCellTextByPrevCellText(spreadFormTmp.SpreadGrid.Sheets[0], "施工单位", "检查结果");
                    }
                    listCellContent.Add(cont);

                    //列17 监理单位验收结论
                    cont = new CellContent();
                    cont.RowIndex = rowindex;
                    cont.ColumnIndex = 17;
                    // Same rule as column 13, using the tag "4,s0102" and the supervisor labels.
                    if (spreadFormTmp.SpreadGrid.Sheets[0].Cells["4,s0102"] != null)
                    {
                        cont.CellText = spreadFormTmp.SpreadGrid.Sheets[0].Cells["4,s0102"].Text;
                    }
                    else
                    {
                        cont.CellText = Function.GetCellTextByPrevCellText(spreadFormTmp.SpreadGrid.Sheets[0], "监理单位", "验收结论");
                    }
                    listCellContent.Add(cont);

                    // One row per user table; e.g. three tables fill rows 10 to 12.
                    rowindex++;
                    #endregion
                }

                spreadFormTmp.Dispose();

                spreadForm.SpreadGrid.ActiveSheet.SheetName = string.Format("{0}{1}", categoryName, "分项工程质量验收记录");
                #region 设置完成后，设置不可修改单元格背景色
                spreadForm.SpreadGrid.ActiveSheet.LockBackColor = Function.ColorLockBack;
                foreach (CellContent cell in listCellContent)
                {
                    spreadForm.SpreadGrid.ActiveSheet.SetText(cell.RowIndex, cell.ColumnIndex, cell.CellText);
                    spreadForm.SpreadGrid.ActiveSheet.Cells[cell.RowIndex, cell.ColumnIndex].BackColor = Color.White;
                }
                #endregion

                // Stored on the checkout and returned as a stream the same way as in PartStream.
                string fileName = Function.GetTempFileName(TableObjectFileType.Sfc, "");
                spreadForm.SpreadGrid.Save(fileName, false);
                checkout.TempletTableObject = Function.Compress(Function.File2ByteArray(fileName));
                checkout.TempletTableObjectFileType = TableObjectFileType.Sfc;
                checkout.IsStated = true;
                bool flag = checkout.UpdateTableObject();
                try
                {
                    File.Delete(fileName);
                }
                catch
                {

                }

                MemoryStream ms = new MemoryStream();
                spreadForm.SpreadGrid.Save(ms, false);
                ms.Position = 0;

                spreadForm.Dispose();
                templetTableSubPart = null;
                return ms;
            }
            catch (Exception ex)
            {
                ZenviLio.Pritatra.Common.Log.GetInstance().Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Recursive form of the inline leaf handling in Start: walks NodeColl at any depth, turns
        /// each image-14 leaf matched by CheckTag into a level-12 node appended to listObj, and
        /// descends into every other node. Unlike the inline path it also sets Stream from the
        /// template bytes.
        /// </summary>
        public void SearchUserTable(List<TreeNode> listTreeNode, List<TreeNode> listMyTreeNode, TreeNodeCollection NodeColl, List<TreeNode> listObj, Checkout checkoutSubPart, IDataBase IDBDatafile, IDataBase IDBLibfile, EngineerInfo Engineer)
        {
            foreach (TreeNode mynode in NodeColl)
            {
                if (mynode.ImageIndex == 14)
                {
                    TempletTable termnodeTemplet = mynode.Tag as TempletTable;
                    if (listMyTreeNode.Exists((myTreenode) => CheckTag(myTreenode, termnodeTemplet)))
                    {
                        TreeNode termnode = new TreeNode();
                        termnode.Text = mynode.Text.Replace("检验批质量验收记录", "\u3000验收表格");
                        termnode.ImageIndex = 12;
                        termnode.SelectedImageIndex = termnode.ImageIndex + 1;

                        // The item-record template is looked up again for every matched leaf; when
                        // it is absent the node is still added but has no Tag.
                        TreeNode tnCurrent = listTreeNode.Find((n) => n.Text.Contains("分项工程质量验收记录"));
                        if (tnCurrent != null)
                        {
                            TempletTable currentTable = tnCurrent.Tag as TempletTable;
                            Checkout checkoutInspectionTable = new Checkout(IDBDatafile);
                            checkoutInspectionTable.EngineerID = Engineer.EngineerID;
                            checkoutInspectionTable.CheckoutID =  checkoutInspectionTable.NewCheckoutID();
                            checkoutInspectionTable.ParentCheckoutID = checkoutSubPart.CheckoutID;
                            checkoutInspectionTable.LibraryID = checkoutSubPart.LibraryID;
                            checkoutInspectionTable.TempletTableName = termnode.Text;
                            // NewSortID gets the sub-part's ParentCheckoutID, as the inline path
                            // in Start does.
                            checkoutInspectionTable.SortID = checkoutInspectionTable.NewSortID(checkoutSubPart.ParentCheckoutID);
                            checkoutInspectionTable.ImageIndex = termnode.ImageIndex;
                            checkoutInspectionTable.CheckoutTempletTableID = termnodeTemplet.TempletTableID;
                            checkoutInspectionTable.TempletTableID = currentTable.TempletTableID;
                            checkoutInspectionTable.TempletTableObject = currentTable.TableObject;
                            // Built from the raw template bytes, read as a byte array; Start's
                            // second pass later replaces Stream with the rendered sheet.
                            checkoutInspectionTable.Stream = new MemoryStream(checkoutInspectionTable.TempletTableObject as byte[]) { Position = 0 };
                            checkoutInspectionTable.TempletTableObjectFileType = currentTable.TableObjectFileType;
                            termnode.Tag = checkoutInspectionTable;
                        }
                        listObj.Add(termnode);
                    }
                }
                else
                {
                    SearchUserTable(listTreeNode, listMyTreeNode, mynode.Nodes, listObj, checkoutSubPart, IDBDatafile, IDBLibfile, Engineer);
                }
            }
        }
        /// <summary>
        /// Shape of a renderer that takes a spread, a template, a number and the engineer and
        /// returns a stream; Start takes one as its SetTableBindInfo parameter.
        /// </summary>
        public delegate MemoryStream delegateSetTableBindInfo(FpSpread spread, TempletTable templet, string Number, EngineerInfo EnginInfo, bool IsAddendum);
        
        /// <summary>
        /// For library "11" writes the whole number into the cell tagged "2,Number-GDAQ". For "15"
        /// it writes the first three characters one each into three tagged cells, e.g. "007" gives
        /// "0", "0", "7". Other IDs change nothing, a missing cell is skipped, and for "15" Number
        /// needs at least three characters.
        /// </summary>
        public void SetBindNumber(SheetViewCollection sheets, string Number, string LibraryID)
        {
            Cell cell;
            foreach (SheetView sheet in sheets)
            {
                if (LibraryID == "11")
                {
                    cell = sheet.Cells["2,Number-GDAQ"];
                    if (cell != null)
                    {
                        cell.Text = Number;
                        cell.BackColor = Color.White;
                    }
                }
                else if (LibraryID == "15")
                {
                    cell = sheet.Cells["3,Number-GD-1"];
                    if (cell != null)
                    {
                        cell.Text = Number.Substring(0, 1);
                        cell.BackColor = Color.White;
                    }
                    cell = sheet.Cells["3,Number-GD-2"];
                    if (cell != null)
                    {
                        cell.Text = Number.Substring(1, 1);
                        cell.BackColor = Color.White;
                    }
                    cell = sheet.Cells["3,Number-GD-3"];
                    if (cell != null)
                    {
                        cell.Text = Number.Substring(2, 1);
                        cell.BackColor = Color.White;
                    }
                }

            }
        }

        /// <summary>
        /// For every sheet and every engineer info item, fills each cell tagged "1," plus the
        /// item's ClassCode with its ClassValue and turns it white. GetCellFromTag is given the
        /// previous cell to reach the next one with the same tag, so a tag used on several cells
        /// fills all of them until it returns null.
        /// </summary>
        public void SetBindEngineerInfo(SheetViewCollection sheets, EngineerInfo EnginInfo)
        {
            Cell cell;
            string Tag = string.Empty;
            foreach (SheetView sheet in sheets)
            {
                foreach (EnginnInfoItem ClassCode in EnginInfo.EnginnInfoItems)
                {
                    Tag = "1," + ClassCode.ClassCode;
                    cell = sheet.Cells[Tag];
                    while (cell != null)
                    {
                        cell.Text = ClassCode.ClassValue;
                        cell.BackColor = Color.White;
                        cell = sheet.GetCellFromTag(cell, Tag);
                    }
                }
            }
        }

    }
}
