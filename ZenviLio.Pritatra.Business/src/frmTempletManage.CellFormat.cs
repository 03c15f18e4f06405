/*
 * Ribbon handlers for editing a template sheet in the fpSpreadTemplet control: vertical alignment,
 * font and colours, drag fill, row and column size and insertion, the cell type dialog, locking,
 * merging and clearing. Most handlers first call GetSpreadSelections, which turns the sheet's
 * selections into concrete cell ranges. They then write one property across each range, and the
 * alignment and colour handlers do this through the spread's undo manager. The SelectionChanged
 * handler works the other way, copying the active cell's font, colours, lock and span state back
 * into the ribbon buttons. The cell type path fills the form's cached _pluginCellTypeSettings list
 * on first use, then opens the designer's cell type dialog seeded with the one cell type the whole
 * selection shares, if MergeSelectedCellTypes finds one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Design;
using FarPoint.Win.Spread.CellType;
using AxElviTia;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.UndoRedo;
using JRControls;
using System.Drawing;
using NLog;

using ZenviLio.FpSpreadExt;
using FarPoint.Win.Spread.Model;
using System.Linq;

namespace ZenviLio.Pritatra.Business
{
    public partial class frmTempletManage : BForm
    {
        #region 对齐操作

        /// <summary>
        /// Applies or clears centred vertical alignment on every selected range, then leaves this
        /// button as the only checked alignment button by clearing the top and bottom buttons.
        /// </summary>
        private void rbAlignMiddle_Click(object sender, EventArgs e)
        {
            object value = !((RibbonButton)sender).Checked ? CellVerticalAlignment.Center : CellVerticalAlignment.General;
            var cellRanges = this.GetSpreadSelections();
            // The Cells indexer takes inclusive end coordinates, hence the -1: a range at Row 2
            // with RowCount 3 covers rows 2 to 4. Passing the change as a PropertyChangeUndoAction
            // through UndoManager records it on the spread's undo stack instead of setting
            // VerticalAlignment directly.
            foreach (var cellRange in cellRanges)
                fpSpreadTemplet.UndoManager.PerformUndoAction(new PropertyChangeUndoAction(
                    fpSpreadTemplet.ActiveSheet.Cells[cellRange.Row, cellRange.Column,
                        cellRange.Row + cellRange.RowCount - 1, cellRange.Column + cellRange.ColumnCount - 1],
                    "VerticalAlignment", value));
            // The toggle has to come after the loop, because value was chosen from the state
            // before the click.
            rbAlignMiddle.Checked = !rbAlignMiddle.Checked;
            rbAlignTop.Checked = false;
            rbAlignBottom.Checked = false;
        }

        /// <summary>
        /// Same pattern as rbAlignMiddle_Click, with Bottom as the alignment that is switched on.
        /// </summary>
        private void rbAlignBottom_Click(object sender, EventArgs e)
        {
            object value = !((RibbonButton)sender).Checked ? CellVerticalAlignment.Bottom : CellVerticalAlignment.General;
            var cellRanges = this.GetSpreadSelections();
            foreach (var cellRange in cellRanges)
                fpSpreadTemplet.UndoManager.PerformUndoAction(new PropertyChangeUndoAction(
                    fpSpreadTemplet.ActiveSheet.Cells[cellRange.Row, cellRange.Column,
                        cellRange.Row + cellRange.RowCount - 1, cellRange.Column + cellRange.ColumnCount - 1],
                    "VerticalAlignment", value));
            rbAlignBottom.Checked = !rbAlignBottom.Checked;
            rbAlignTop.Checked = false;
            rbAlignMiddle.Checked = false;
        }
        /// <summary>
        /// Returns the ranges that the formatting handlers act on, with every range holding real
        /// row and column indices and counts. This lets callers loop over RowCount and ColumnCount
        /// and use the inclusive Cells indexer without special cases.
        /// </summary>
        private CellRange[] GetSpreadSelections()
        {
            SheetView view = fpSpreadTemplet.ActiveSheet;
            CellRange[] cellRanges = view.GetSelections();
            // With no selection, the active cell is returned as a 1x1 range, so the result is
            // never empty and GetSpreadSelection can always read index 0.
            if (cellRanges.Length == 0)
                return new CellRange[] { new CellRange(view.ActiveRowIndex, view.ActiveColumnIndex, 1, 1) };
            else
            {
                // A Row or Column of -1 marks a selection of whole columns, whole rows or the
                // whole sheet, and it is swapped for explicit bounds. For example, columns 3 and 4
                // selected whole (Row -1, Column 3, ColumnCount 2) become (0, 3, view.RowCount,
                // 2).
                for (int index = 0; index < cellRanges.Length; index++)
                {
                    //整表全选
                    if (cellRanges[index].Row == -1 && cellRanges[index].Column == -1)
                    {
                        cellRanges[index] = new CellRange(0, 0, view.RowCount, view.ColumnCount);
                    }
                    //整列选中
                    else if (cellRanges[index].Row == -1)
                    {
                        cellRanges[index] = new CellRange(0, cellRanges[index].Column, view.RowCount, cellRanges[index].ColumnCount);
                    }
                    //整行选中
                    else if (cellRanges[index].Column == -1)
                    {
                        cellRanges[index] = new CellRange(cellRanges[index].Row, 0, cellRanges[index].RowCount, view.ColumnCount);
                    }
                }
                // The entries were replaced inside the array that GetSelections returned, and that
                // same array is returned.
                return cellRanges;
            }
        }
        /// <summary>
        /// Takes only the first range, which exists because GetSpreadSelections never returns an
        /// empty array.
        /// </summary>
        private CellRange GetSpreadSelection()
        {
            return this.GetSpreadSelections()[0];
        }
        #endregion

        #region 字体操作


        /// <summary>
        /// Refreshes the ribbon from the new active cell. Each helper reads only the active cell,
        /// not the rest of the selection.
        /// </summary>
        private void fpSpreadTemplet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            font_SelectionChanged(e);
            Celltype_SelectionChanged(e);
            cellLock_selectionChange(e);
        }
        /// <summary>
        /// Copies the active cell's bold, italic and underline flags, its fill and font colours,
        /// and its font name and size into the ribbon controls.
        /// </summary>
        private void font_SelectionChanged(SelectionChangedEventArgs e)
        {
            Font font = fpSpreadTemplet.ActiveSheet.ActiveCell.Font;
            if (font == null)
            {
                font = fpSpreadTemplet.Font;
            }
            // isDefault is true only when the cell and the control both have no font, and then the
            // && checks leave all three style buttons unchecked.
            bool isDefault = font == null;
            rButtonBold.Checked = !isDefault && font.Bold;
            rButtonItalic.Checked = !isDefault && font.Italic;
            rButtonUnderLine.Checked = !isDefault && font.Underline;
            rColorChooserFillColor.Color = fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor;
            rColorChooserFontColor.Color = fpSpreadTemplet.ActiveSheet.ActiveCell.ForeColor;
            // A font name is matched to a drop-down item by exact text. When no item matches, the
            // combo keeps its previous selection.
            foreach (RibbonButton ribbonButton in ribbonComboBoxFontName.DropDownItems)
            {
                if (ribbonButton.Text.Equals(font.FontFamily.Name))
                {
                    ribbonComboBoxFontName.SelectedItem = ribbonComboBoxFontName.DropDownItems[ribbonComboBoxFontName.DropDownItems.IndexOf(ribbonButton)];
                    break;
                }
            }
            // The size is compared with float.ToString() in the current culture, so size 12
            // matches an item "12" and 10.5 matches "10.5", but an item written "12.0" would never
            // match.
            foreach (RibbonButton ribbonButton in ribbonComboBoxFontSize.DropDownItems)
            {
                if (ribbonButton.Text.Equals(font.Size.ToString()))
                {
                    ribbonComboBoxFontSize.SelectedItem = ribbonComboBoxFontSize.DropDownItems[ribbonComboBoxFontSize.DropDownItems.IndexOf(ribbonButton)];
                    break;
                }
            }
        }
        /// <summary>
        /// Writes a new font to every cell in the selections. An empty fontName keeps each cell's
        /// name, and size &lt;= 0 keeps each cell's size. With isToogle true, toggled adds the
        /// style flag and false removes it; for example, Bold|Italic with Bold removed gives
        /// Italic. With isToogle false, style is added to the cell's style, so a new name or size
        /// keeps bold, italic and underline.
        /// </summary>
        private void ChangeFont(string fontName, float size, FontStyle style, bool toogled, bool isToogle)
        {
            // Every cell is rewritten one at a time, because each new font is built from that
            // cell's own name, size and style.
            SheetView sheetView = fpSpreadTemplet.ActiveSheet;
            CellRange[] cellRanges = this.GetSpreadSelections();
            foreach (CellRange cellRange in cellRanges)
            {
                for (int i = 0; i < cellRange.RowCount; i++)
                {
                    for (int j = 0; j < cellRange.ColumnCount; j++)
                    {
                        // GetStyleInfo gives the cell's style information, so a cell with no font
                        // set directly still starts from the font its style yields. If that is
                        // null too, the control's font is used.
                        Font styleFont = sheetView.GetStyleInfo(i + cellRange.Row, j + cellRange.Column).Font ?? (Font)fpSpreadTemplet.Font;
                        bool hasStyle = sheetView.Cells[i + cellRange.Row, j + cellRange.Column].Font != null;
                        // Unit is copied from the old font so the size keeps its unit. Example
                        // with isToogle true: an old style of Bold|Italic with style Underline and
                        // toogled true gives Bold|Italic|Underline. With isToogle false and
                        // FontStyle.Regular, which is 0, the style stays as it was and only the
                        // name or size changes.
                        sheetView.Cells[i + cellRange.Row, j + cellRange.Column].Font = new Font(string.IsNullOrEmpty(fontName) ? styleFont.Name : fontName,
                            size > 0 ? size : styleFont.Size, isToogle ? (toogled ? styleFont.Style | style : styleFont.Style & ~style) : styleFont.Style | style, styleFont.Unit);
                        styleFont = null;
                    }
                }
            }
        }
        /// <summary>
        /// The button is flipped first and its new state is passed on, so a now-checked button adds
        /// Bold to every selected cell and a now-unchecked one removes it. Font changes are set
        /// directly on the cells, not through the undo manager.
        /// </summary>
        private void rButtonBold_Click(object sender, EventArgs e)
        {
            rButtonBold.Checked = !rButtonBold.Checked;
            ChangeFont(string.Empty, 0, FontStyle.Bold, rButtonBold.Checked, true);
        }

        /// <summary>
        /// Item text that does not parse as a float does nothing. Regular with isToogle false keeps
        /// each cell's style, and an empty name keeps each cell's font name.
        /// </summary>
        private void ribbonComboBoxFontSize_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            float v = 0;
            if (float.TryParse(e.Item.Text, out v))
            {
                ChangeFont(string.Empty, v, FontStyle.Regular, false,false);
            }
        }

        /// <summary>
        /// A size of 0 makes ChangeFont keep each cell's current size, so only the family changes.
        /// </summary>
        private void ribbonComboBoxFontName_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            string name = e.Item.Text;
            ChangeFont(name, 0, FontStyle.Regular,false,false);
        }

        /// <summary>
        /// Same toggle-then-apply pattern as bold, with Italic as the flag.
        /// </summary>
        private void rButtonItalic_Click(object sender, EventArgs e)
        {
            rButtonItalic.Checked = !rButtonItalic.Checked;
            ChangeFont(string.Empty, 0, FontStyle.Italic, rButtonItalic.Checked, true);
        }

        private void rButtonUnderLine_Click(object sender, EventArgs e)
        {
            rButtonUnderLine.Checked = !rButtonUnderLine.Checked;
            ChangeFont(string.Empty, 0, FontStyle.Underline, rButtonUnderLine.Checked, true);
        }
        /// <summary>
        /// Same pattern for Strikeout. font_SelectionChanged does not refresh this button from the
        /// active cell.
        /// </summary>
        private void rButtonStrikeout_Click(object sender, EventArgs e)
        {
            rButtonStrikeout.Checked = !rButtonStrikeout.Checked;
            ChangeFont(string.Empty, 0, FontStyle.Strikeout, rButtonStrikeout.Checked, true);
        }
        #endregion
        
        #region 颜色操作
        /// <summary>
        /// Opens a theme colour picker at the button's screen position. The window is shown
        /// modeless, so the colour is applied later in ColorChooserFillColor_ColorSelected. Each
        /// click creates a new window and wires the handler to it.
        /// </summary>
        private void rColorChooserFillColor_Click(object sender, EventArgs e)
        {
            // PointToScreen turns the location, taken as this form's client coordinates, into
            // screen coordinates for the picker window.
            Point ScreenLocation = this.PointToScreen(rColorChooserFillColor.Bounds.Location);
            ThemeColorPickerWindow tc = new ThemeColorPickerWindow(ScreenLocation, FormBorderStyle.FixedToolWindow,
                ThemeColorPickerWindow.Action.CloseWindow, ThemeColorPickerWindow.Action.CloseWindow);
            tc.ColorSelected += new ThemeColorPickerWindow.colorSelected(ColorChooserFillColor_ColorSelected);
            tc.Show();
        }

        /// <summary>
        /// Stores the picked colour on the ribbon chooser, then writes it as BackColor to each
        /// selected range through the undo manager. It uses the same inclusive-end indexing as the
        /// alignment handlers.
        /// </summary>
        private void ColorChooserFillColor_ColorSelected(object sender, ColorSelectedArg e)
        {
            rColorChooserFillColor.Color = e.Color;
            var cellRanges = this.GetSpreadSelections();
            foreach (var cellRange in cellRanges)
                fpSpreadTemplet.UndoManager.PerformUndoAction(new PropertyChangeUndoAction(
                    fpSpreadTemplet.ActiveSheet.Cells[cellRange.Row, cellRange.Column,
                        cellRange.Row + cellRange.RowCount - 1, cellRange.Column + cellRange.ColumnCount - 1],
                    "BackColor", rColorChooserFillColor.Color));
        }

        /// <summary>
        /// Same flow as the fill colour picker, but the result goes to
        /// ColorChooserFontColor_ColorSelected.
        /// </summary>
        private void rColorChooserFontColor_Click(object sender, EventArgs e)
        {
            Point ScreenLocation = this.PointToScreen(rColorChooserFontColor.Bounds.Location);
            ThemeColorPickerWindow tc = new ThemeColorPickerWindow(ScreenLocation, FormBorderStyle.FixedToolWindow,
                ThemeColorPickerWindow.Action.CloseWindow, ThemeColorPickerWindow.Action.CloseWindow);
            tc.ColorSelected += new ThemeColorPickerWindow.colorSelected(ColorChooserFontColor_ColorSelected);
            tc.Show();
        }

        /// <summary>
        /// Writes the picked colour as ForeColor over every selected range, recorded as an undoable
        /// property change.
        /// </summary>
        private void ColorChooserFontColor_ColorSelected(object sender, ColorSelectedArg e)
        {
            rColorChooserFontColor.Color = e.Color;
            var cellRanges = this.GetSpreadSelections();
            foreach (var cellRange in cellRanges)
                fpSpreadTemplet.UndoManager.PerformUndoAction(new PropertyChangeUndoAction(
                    fpSpreadTemplet.ActiveSheet.Cells[cellRange.Row, cellRange.Column,
                        cellRange.Row + cellRange.RowCount - 1, cellRange.Column + cellRange.ColumnCount - 1],
                    "ForeColor", rColorChooserFontColor.Color));
        }
        #endregion

        #region 拖拽与复制操作
        /// <summary>
        /// Toggles drag-fill mode. While it is on, the control leaves edit mode and allows drag
        /// fill. Drag-drop is always switched off, the fill menu is enabled and fills copy data
        /// only, whichever way the toggle goes.
        /// </summary>
        private void rButtonOpenDragfill_Click(object sender,EventArgs e)
        {
            rButtonOpenDragfill.Checked = !rButtonOpenDragfill.Checked;
            // EditMode is set to the opposite of the new checked state, so editing and drag fill
            // are never turned on together by this handler.
            fpSpreadTemplet.EditMode = !rButtonOpenDragfill.Checked;
            fpSpreadTemplet.AllowDragDrop = false;
            fpSpreadTemplet.AllowDragFill = rButtonOpenDragfill.Checked;
            fpSpreadTemplet.EnableDragFillMenu = true;
            fpSpreadTemplet.DragFillDataOnly = true;
            // Selecting the first option only resets what the combo shows. RangeDragFillMode
            // itself is assigned in rComboBoxOption_DropDownItemClicked.
            if (rComboBoxOption.DropDownItems.Count > 0)
            {
                rComboBoxOption.SelectedItem = rComboBoxOption.DropDownItems[0];
            }
        }
        /// <summary>
        /// Maps the item text (copy, series, and their Ctrl variants) to a DragFillMode. Any other
        /// text leaves the current mode unchanged.
        /// </summary>
        private void rComboBoxOption_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            if (e.Item.Text == "复制")
            {
                fpSpreadTemplet.RangeDragFillMode = FarPoint.Win.Spread.DragFillMode.Copy;
            }
            else if (e.Item.Text == "序列")
            {
                fpSpreadTemplet.RangeDragFillMode = FarPoint.Win.Spread.DragFillMode.Series;
            }
            else if (e.Item.Text == "Ctrl+复制")
            {
                fpSpreadTemplet.RangeDragFillMode = FarPoint.Win.Spread.DragFillMode.AlternateCopy;
            }
            else if (e.Item.Text == "Ctrl+序列")
            {
                fpSpreadTemplet.RangeDragFillMode = FarPoint.Win.Spread.DragFillMode.AlternateSeries;
            }
        }
        #endregion

        #region 尺寸操作
        /// <summary>
        /// Removes only the active row, however many rows are selected.
        /// </summary>
        private void ribbonButtonRemoveRow_Click(object sender, EventArgs e)
        {
            this.fpSpreadTemplet.ActiveSheet.ActiveRow.Remove();
        }

        private void ribbonButtonApplyHeight_Click(object sender, EventArgs e)
        {
            // Convert.ToSingle throws FormatException on empty or non-numeric text, and nothing
            // here catches it. Only the active row's height changes.
            this.fpSpreadTemplet.ActiveSheet.ActiveRow.Height = Convert.ToSingle(ribbonUpDownRowHeight.TextBoxText.Trim());
        }
        /// <summary>
        /// The add-column and add-row buttons share AddRowColumn. Whether a row or a column is
        /// inserted depends on the selection, not on which button was clicked.
        /// </summary>
        private void ribbonButtonAddColumn_Click(object sender, EventArgs e)
        {
            this.AddRowColumn();
        }
        private void ribbonButtonAddRow_Click(object sender, EventArgs e)
        {
            this.AddRowColumn();
        }
        /// <summary>
        /// Inserts one row when the single selection is made of whole rows (Column -1), or one
        /// column when it is made of whole columns (Row -1). A single ordinary cell range inserts
        /// nothing. Zero selections or more than one show the message instead.
        /// </summary>
        private void AddRowColumn()
        {
            SheetView view = fpSpreadTemplet.ActiveSheet;
            CellRange[] cellRanges = view.GetSelections();
            if (cellRanges.Length == 1)
            {
                if (cellRanges[0].Column == -1)
                {
                    // The new row goes in at the selection's first row and pushes existing rows
                    // down. For example, with row 5 selected, the new empty row becomes row 5 and
                    // the old row 5 becomes row 6.
                    view.Rows.Add(cellRanges[0].Row, 1);
                }
                else if (cellRanges[0].Row == -1)
                {
                    view.Columns.Add(cellRanges[0].Column, 1);
                }
            }
            else
            {
                MessageBox.Show("添加行列操作不支持多个选择区域，请选择单个区域再试.");
            }

        }
        /// <summary>
        /// Removes only the active column, however many columns are selected.
        /// </summary>
        private void ribbonButtonRemoveColumn_Click(object sender, EventArgs e)
        {
            this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Remove();
        }

        private void ribbonButtonApplyWidth_Click(object sender, EventArgs e)
        {
            // Same parsing as the row height: non-numeric or empty text throws, and only the
            // active column's width changes.
            this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Width = Convert.ToSingle(ribbonUpDownColumnWidth.TextBoxText.Trim());
        }
        #endregion

        #region 输入类型操作
        /// <summary>
        /// Opens the cell type dialog for the first loaded plugin setting whose type name contains
        /// "TextCell". If no such plugin loads, it falls back to the designer's plain text cell
        /// type editor.
        /// </summary>
        private void ribbonButtonChangeCellType_Click(object sender, EventArgs e)
        {
            // The plugin list is loaded on first use and cached on the form for later calls.
            if (this._pluginCellTypeSettings == null)
            {
                this.LoadInputManPluginCellType();
            }
            bool inputManCellType = false;
            if (this._pluginCellTypeSettings != null)
            {
                for (int i = 0; i <= this._pluginCellTypeSettings.Count - 1; i++)
                {
                    // The match is a substring test on the runtime type name, and the first
                    // matching setting in list order wins.
                    string name = this._pluginCellTypeSettings[i].GetType().Name;
                    if (name.Contains("TextCell"))
                    {
                        inputManCellType = true;
                        this.ShowCellTypeDialog(FarPoint.Win.Spread.Design.DesignerMain.CellTypeEnum.PluginCellType, this._pluginCellTypeSettings[i] as FarPoint.Win.Spread.CellType.IPluginCellTypeSetting);
                        break;
                    }
                }
            }

            if (!inputManCellType)
            {
                FarPoint.Win.Spread.Design.ExternalDialogs.CellTypeEditor(this.fpSpreadTemplet, FarPoint.Win.Spread.Design.DesignerMain.CellTypeEnum.TextCellType);
            }
        }
        /// <summary>
        /// Fills _pluginCellTypeSettings with instances of plugin cell type settings. It first
        /// builds _pluginAssemblyNames from a fixed name plus the assembly attribute of each
        /// Plugins child in the designer config file. Then it loads an assembly file, scans its
        /// exported types for interfaces whose full name contains IPLUGIN_INTERFACE, and creates an
        /// instance of each matching type. Every exception is written to the console and swallowed,
        /// so a failure leaves the list null or partly filled.
        /// </summary>
        private void LoadInputManPluginCellType()
        {
            try
            {
                int index = 0;
                int typeIndex = 0;
                int interfaceIndex = 0;
                // The names list is built once per form. Later calls reuse it, including the
                // reload in ShowCellTypeDialog that resets only _pluginCellTypeSettings.
                if (this._pluginAssemblyNames == null)
                {
                    this._pluginAssemblyNames = new ArrayList();
                    this._pluginAssemblyNames.Add("GrapeCity.Win.PluginInputMan");
                    try
                    {
                        System.Configuration.ConfigXmlDocument configXmlDocument = new System.Configuration.ConfigXmlDocument();
                        string startupPath = Application.StartupPath;
                        // The config file is read from the application's startup directory. A
                        // missing or malformed file throws into the catch below, which leaves only
                        // the fixed assembly name in the list.
                        configXmlDocument.Load(startupPath + "/FarPoint.Win.Spread.Design.dll.config");
                        XmlNode pluginsNode = configXmlDocument.DocumentElement.SelectSingleNode("/configuration/Plugins");
                        if (pluginsNode != null & pluginsNode.HasChildNodes)
                        {
                            for (index = 0; index <= pluginsNode.ChildNodes.Count - 1; index++)
                            {
                                XmlNode pluginNode = pluginsNode.ChildNodes[index];
                                if (pluginNode != null)
                                {
                                    // Each child is expected to carry the ASSEMBLY_NAME_ATTRIBUTE
                                    // attribute. If one lacks it, reading Value throws into the
                                    // catch below, which ends the loop but keeps the names already
                                    // added.
                                    XmlAttribute attributeNode = pluginNode.Attributes[ASSEMBLY_NAME_ATTRIBUTE];
                                    string value = attributeNode.Value;
                                    this._pluginAssemblyNames.Add(value);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.Write(e.Message);
                    }
                }
                if (this._pluginAssemblyNames == null)
                {
                    return;
                }
                // Each assembly name is tried in turn. A load failure skips to the next name, and
                // creation failures skip single types.
                for (index = 0; index <= this._pluginAssemblyNames.Count - 1; index++)
                {
                    string assemblyName = this._pluginAssemblyNames[index].ToString();
                    System.Reflection.Assembly assembly = null;
                    try
                    {
                        assembly = System.Reflection.Assembly.LoadFile(Function.GetRunPath("GrapeCity.Win.PluginInputMan.dll"));
                    }
                    catch (Exception e)
                    {
                        Console.Write(e.Message);
                        continue;
                    }
                    var types = assembly.GetExportedTypes();
                    typeIndex = 0;
                    while (typeIndex <= types.Length - 1)
                    {
                        Type type = types[typeIndex];
                        Type[] interfaces = type.GetInterfaces();
                        interfaceIndex = 0;
                        while (interfaceIndex <= interfaces.Length - 1)
                        {
                            Type interfaceType = interfaces[interfaceIndex];
                            // A type is instantiated once for every interface it implements whose
                            // full name contains IPLUGIN_INTERFACE.
                            if (interfaceType != null & interfaceType.FullName != null)
                            {
                                if (interfaceType.FullName.IndexOf(IPLUGIN_INTERFACE) >= 0)
                                {
                                    try
                                    {
                                        // Activator.CreateInstance(assemblyName, typeName) returns
                                        // an ObjectHandle, and Unwrap gives the object. A failed
                                        // creation or a failed cast to IPluginCellTypeSetting
                                        // lands in the catch, so that type is skipped.
                                        FarPoint.Win.Spread.CellType.IPluginCellTypeSetting pluginCellType = (FarPoint.Win.Spread.CellType.IPluginCellTypeSetting)System.Activator.CreateInstance(assemblyName, type.FullName).Unwrap();
                                        // The list is created only on the first successful
                                        // instance, so it stays null when no plugin type is found.
                                        // Callers treat null as "no plugins".
                                        if (this._pluginCellTypeSettings == null)
                                        {
                                            this._pluginCellTypeSettings = new ArrayList();
                                        }
                                        this._pluginCellTypeSettings.Add(pluginCellType);
                                    }
                                    catch (Exception e)
                                    {
                                        Console.Write(e.Message);
                                    }
                                }
                            }
                            interfaceIndex++;
                        }
                        typeIndex++;
                    }
                }
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
        }

        /// <summary>
        /// Opens the designer's cell type dialog modally for the current selection. It needs an
        /// active sheet and either an active cell or at least one selection. The dialog is given
        /// the plugin list, the chosen plugin setting, the cell type shared by the selection and
        /// the active cell's value.
        /// </summary>
        private void ShowCellTypeDialog(FarPoint.Win.Spread.Design.DesignerMain.CellTypeEnum cellType, FarPoint.Win.Spread.CellType.IPluginCellTypeSetting pluginCellTypeSetting)
        {
            if (this.fpSpreadTemplet.ActiveSheet != null)
            {
                if (this.fpSpreadTemplet.ActiveSheet.ActiveCell != null | (this.fpSpreadTemplet.ActiveSheet.GetSelections() != null && !(this.fpSpreadTemplet.ActiveSheet.GetSelections().Length == 0)))
                {
                    // Ends any edit in progress before the dialog opens, so the value the dialog
                    // reads from the active cell is not the one left pending in the editor.
                    if (this.fpSpreadTemplet.EditMode)
                        this.fpSpreadTemplet.StopCellEditing();
                    
                    FarPoint.Win.Spread.Design.CellTypeDlgV3 cellTypeDialog = new FarPoint.Win.Spread.Design.CellTypeDlgV3(this.fpSpreadTemplet);
                    if (this._pluginCellTypeSettings != null)
                    {
                        cellTypeDialog.PluginCellTypeSettings = this._pluginCellTypeSettings;
                    }
                    if (cellType == FarPoint.Win.Spread.Design.DesignerMain.CellTypeEnum.PluginCellType)
                    {
                        cellTypeDialog.PluginCellTypeSetting = pluginCellTypeSetting;
                    }
                    cellTypeDialog.celltype = cellType;
                    // Holds the one cell type every selected cell shares, or null when they
                    // differ; see MergeSelectedCellTypes.
                    FarPoint.Win.Spread.CellType.ICellType selectedCellType = this.MergeSelectedCellTypes();
                    // When the selection shares a type that maps to the same plugin setting class
                    // as the default, the dialog's setting gets the existing cell type instance,
                    // so the dialog starts from the cells' current settings rather than a fresh
                    // type.
                    if (selectedCellType != null & cellType == FarPoint.Win.Spread.Design.DesignerMain.CellTypeEnum.PluginCellType)
                    {
                        //如果自定义的celltype是textcell，当对象类型种没有当前cell的对象类型时，用当前选择的cell的对象类型进行更新对话框
                        //pluginCellTypeSetting是当前默认的自定义celltype
                        object defaultSetting = pluginCellTypeSetting;
                        object cellTypeSetting = this.GetCellTypeSetting(selectedCellType);
                        if (cellTypeSetting != null)
                        {
                            if (defaultSetting.GetType().FullName.Equals(cellTypeSetting.GetType().FullName))
                            {
                                cellTypeDialog.PluginCellTypeSetting.CellType = selectedCellType as FarPoint.Win.Spread.CellType.BaseCellType;
                            }
                        }
                    }
                    else if (selectedCellType == null & cellType == FarPoint.Win.Spread.Design.DesignerMain.CellTypeEnum.PluginCellType)
                    {
                        // With no shared cell type, the plugin settings are reloaded to get new
                        // instances. The dialog then gets the first setting whose DisplayName
                        // contains the default setting's DisplayName as a substring.
                        string displayName = (pluginCellTypeSetting.GetProperty("DisplayName")).ToString();
                        // Clearing the list forces LoadInputManPluginCellType to create new
                        // setting objects, while the cached assembly names are kept.
                        this._pluginCellTypeSettings = null;
                        this.LoadInputManPluginCellType();
                        int index = 0;
                        while (index <= this._pluginCellTypeSettings.Count - 1)
                        {
                            string settingDisplayName = ((this._pluginCellTypeSettings[index] as FarPoint.Win.Spread.CellType.IPluginCellTypeSetting).GetProperty("DisplayName")).ToString();
                            if (!(settingDisplayName.IndexOf(displayName) < 0))
                            {
                                cellTypeDialog.PluginCellTypeSetting = (FarPoint.Win.Spread.CellType.IPluginCellTypeSetting)this._pluginCellTypeSettings[index];
                                break;
                            }
                            index++;
                        }

                    }
                    // InitValues gets the merged cell type, plus the active cell's value when
                    // there is one or null when there is not.
                    if (this.fpSpreadTemplet.ActiveSheet.ActiveCell != null)
                    {
                        cellTypeDialog.InitValues(this.MergeSelectedCellTypes(), this.fpSpreadTemplet.ActiveSheet.ActiveCell.Value);
                    }
                    else
                    {
                        cellTypeDialog.InitValues(this.MergeSelectedCellTypes(), null);
                    }
                    cellTypeDialog.ShowDialog(this);
                }
            }
        }
        /// <summary>
        /// Returns the cell type that all selected cells share, or null when they differ. A
        /// whole-sheet selection gives the sheet default style's type, whole rows give row-level
        /// types, whole columns give column-level types, and other ranges give each cell's type.
        /// With no selection, the active cell's type is returned.
        /// </summary>
        public ICellType MergeSelectedCellTypes()
        {
            CellRange cellRange = null;
            int selectionCount = 0;
            int selectionIndex = 0;
            int columnIndex = 0;
            int rowIndex = 0;
            ICellType cellType = null;
            ICellType currentCellType = null;
            selectionCount = this.fpSpreadTemplet.ActiveSheet.SelectionCount;
            if (selectionCount > 0)
            {
                selectionIndex = 0;
                while (selectionIndex <= selectionCount - 1)
                {
                    cellRange = this.fpSpreadTemplet.ActiveSheet.GetSelection(selectionIndex);
                    if (cellRange.Column == -1 && cellRange.Row == -1)
                    {
                        // A whole-sheet selection assigns without any comparison and replaces
                        // whatever earlier selections produced.
                        cellType = this.fpSpreadTemplet.ActiveSheet.DefaultStyle.CellType;
                    }
                    else if (cellRange.Column == -1)
                    {
                        rowIndex = 0;
                        while (rowIndex <= cellRange.RowCount - 1)
                        {
                            currentCellType = this.fpSpreadTemplet.ActiveSheet.Rows[rowIndex + cellRange.Row].CellType;
                            // Leading null types are skipped, because the first non-null type
                            // becomes the reference. Types null, A, A return A; types A, null
                            // return null; types A, B return null.
                            if (cellType == null)
                            {
                                cellType = currentCellType;
                            }
                            else
                            {
                                if (currentCellType == null)
                                {
                                    return null;
                                }
                                // != on the ICellType interface compares references, so two
                                // separate instances of the same cell type class count as
                                // different and give null.
                                if (cellType != currentCellType)
                                {
                                    return null;
                                }
                            }
                            rowIndex++;
                        }
                    }
                    else if (cellRange.Row == -1)
                    {
                        columnIndex = 0;
                        while (columnIndex <= cellRange.ColumnCount - 1)
                        {
                            currentCellType = this.fpSpreadTemplet.ActiveSheet.Columns[columnIndex + cellRange.Column].CellType;
                            if (cellType == null)
                            {
                                cellType = currentCellType;
                            }
                            else
                            {
                                if (currentCellType == null)
                                {
                                    return null;
                                }
                                if (cellType != currentCellType)
                                {
                                    return null;
                                }
                            }
                            columnIndex++;
                        }
                    }
                    else
                    {
                        rowIndex = 0;
                        while (rowIndex <= cellRange.RowCount - 1)
                        {
                            columnIndex = 0;
                            while (columnIndex <= cellRange.ColumnCount - 1)
                            {
                                currentCellType = this.fpSpreadTemplet.ActiveSheet.Cells[rowIndex + cellRange.Row, columnIndex + cellRange.Column].CellType;
                                if (cellType == null)
                                {
                                    cellType = currentCellType;
                                }
                                else
                                {
                                    if (currentCellType == null)
                                    {
                                        return null;
                                    }
                                    if (cellType != currentCellType)
                                    {
                                        return null;
                                    }
                                }
                                columnIndex++;
                            }
                            rowIndex++;
                        }
                    }
                    selectionIndex++;
                }
            }
            else
            {
                if (cellType == null)
                {
                    cellType = this.fpSpreadTemplet.ActiveSheet.Cells[this.fpSpreadTemplet.ActiveSheet.ActiveRowIndex, this.fpSpreadTemplet.ActiveSheet.ActiveColumnIndex].CellType;
                }
            }
            return cellType;
        }
        /// <summary>
        /// Returns the loaded plugin setting whose CellType has the same runtime full type name as
        /// the given cell type. It returns null when no plugins loaded or none matches.
        /// </summary>
        private IPluginCellTypeSetting GetCellTypeSetting(object cellType)
        {
            if (this._pluginCellTypeSettings == null)
            {
                this.LoadInputManPluginCellType();
            }
            if (this._pluginCellTypeSettings != null)
            {
                for (int i = 0; i < this._pluginCellTypeSettings.Count; i++)
                {
                    object cellTypeObject = (this._pluginCellTypeSettings[i] as FarPoint.Win.Spread.CellType.IPluginCellTypeSetting).CellType;
                    Type type = cellTypeObject.GetType();
                    if (type.FullName.Equals(cellType.GetType().FullName))
                        return this._pluginCellTypeSettings[i] as FarPoint.Win.Spread.CellType.IPluginCellTypeSetting;
                }
            }
            return null;
        }

        void Celltype_SelectionChanged(SelectionChangedEventArgs e)
        {
        }

        #endregion
        #region 文件操作

        /// <summary>
        /// Checks the lock button when the active cell is locked, and checks the merge button when
        /// the active cell's row or column span is greater than 1.
        /// </summary>
        private void cellLock_selectionChange(SelectionChangedEventArgs e)
        {
            rButtonLock.Checked = fpSpreadTemplet.ActiveSheet.ActiveCell.Locked;
            rButtonMerge.Checked = fpSpreadTemplet.ActiveSheet.ActiveCell.RowSpan > 1 || fpSpreadTemplet.ActiveSheet.ActiveCell.ColumnSpan > 1;
        }

        #endregion

        #region 表样重用
        private void rButtonOuterBorder_Click(object sender, EventArgs e)
        {
            DrawOutlineBorder();
        }
        private void rButtonThreeBox_Click(object sender, EventArgs e)
        {
            Function.DrawTableNOThreeCell(this.fpSpreadTemplet.ActiveSheet, "GD-" );
        }

        #endregion

        /// <summary>
        /// Turns sheet protection on, then flips Locked for the first selection only. A whole-sheet
        /// selection flips the sheet's default style, whole columns and whole rows flip their
        /// column or row ranges, and any other range flips its cells. With no selection it returns
        /// after protection has been set.
        /// </summary>
        private void rButtonLock_Click(object sender, EventArgs e)
        {
            // Protect is set on every click, even when there is no selection, and this handler
            // never sets it back to false.
            this.fpSpreadTemplet.ActiveSheet.Protect = true;
            SheetView view = this.fpSpreadTemplet.ActiveSheet;
            CellRange[] cellRanges = view.GetSelections();
            if (cellRanges == null || cellRanges.Length < 1)
            {
                return;
            }
            CellRange cellRange = cellRanges[0];
            if (cellRange.Row == -1 && cellRange.Column == -1)
            {
                this.fpSpreadTemplet.ActiveSheet.DefaultStyle.Locked = !this.fpSpreadTemplet.ActiveSheet.DefaultStyle.Locked;
            }
            else if (cellRange.Row == -1)
            {
                // The range end is inclusive: Column 2 with ColumnCount 3 covers columns 2 to 4.
                // The new value is the inverse of the Locked value the range reports.
                fpSpreadTemplet.ActiveSheet.Columns[cellRange.Column, cellRange.Column + cellRange.ColumnCount - 1].Locked = !fpSpreadTemplet.ActiveSheet.Columns[cellRange.Column, cellRange.Column + cellRange.ColumnCount - 1].Locked;
            }
            else if (cellRange.Column == -1)
            {
                fpSpreadTemplet.ActiveSheet.Rows[cellRange.Row, cellRange.Row + cellRange.RowCount - 1].Locked = !fpSpreadTemplet.ActiveSheet.Rows[cellRange.Row, cellRange.Row + cellRange.RowCount - 1].Locked;
            }
            else
            {

                Cell cell;
                int row2 = cellRange.Row + cellRange.RowCount - 1;
                int col2 = cellRange.Column + cellRange.ColumnCount - 1;
                cell = fpSpreadTemplet.ActiveSheet.Cells[cellRange.Row, cellRange.Column, row2, col2];
                // Only this branch updates the lock button. In the other branches it is left until
                // cellLock_selectionChange refreshes it from the active cell.
                if (cell.Locked)
                {
                    cell.Locked = false;
                    this.rButtonLock.Checked = false;
                }
                else
                {
                    this.rButtonLock.Checked = true;
                    cell.Locked = true;
                }

            }
        }

        /// <summary>
        /// Toggles the merge button. When it becomes checked, one span is added over each selected
        /// range; when it becomes unchecked, spans are removed across every cell of each range.
        /// Ranges come from GetSpreadSelections, so whole rows, whole columns or the whole sheet
        /// are merged at their full extent.
        /// </summary>
        private void rButtonMerge_Click(object sender, EventArgs e)
        {
            SheetView view = fpSpreadTemplet.ActiveSheet;
            CellRange[] cellRanges = this.GetSpreadSelections();

            this.rButtonMerge.Checked = !rButtonMerge.Checked;
            if (this.rButtonMerge.Checked)
            {
                foreach (var c in cellRanges)
                {
                    this.fpSpreadTemplet.ActiveSheet.AddSpanCell(c.Row, c.Column, c.RowCount, c.ColumnCount);
                }
            }
            else
            {
                foreach (var c in cellRanges)
                {
                    // RemoveSpanCell is called for every cell in the range, so every span anchored
                    // inside it is reached, not only one starting at the range's corner.
                    for (int i = c.Row; i <= c.Row + c.RowCount - 1; i++)
                    {
                        for (int j = c.Column; j <= c.Column + c.ColumnCount - 1; j++)
                        {
                            this.fpSpreadTemplet.ActiveSheet.RemoveSpanCell(i, j);
                        }
                    }

                    
                }
            }

        }

        /// <summary>
        /// Maps the chosen clear option (text, shapes or whole cell content) to the matching
        /// Function helper. Any other item text does nothing.
        /// </summary>
        private void ribbonButtonClear_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            if (e.Item.Text == "文本")
            {
                ZenviLio.Pritatra.Common.Function.ClearCellText(this.fpSpreadTemplet);
            }
            else if (e.Item.Text == "形状")
            {
                ZenviLio.Pritatra.Common.Function.ClearCellShapes(this.fpSpreadTemplet);
            }
            else if (e.Item.Text == "单元格")
            {
                ZenviLio.Pritatra.Common.Function.ClearCellAllContent(this.fpSpreadTemplet);
            }
        }

        private void tsmiRename_Click(object sender, EventArgs e)
        {
            this.Rename();
        }
    }
}
