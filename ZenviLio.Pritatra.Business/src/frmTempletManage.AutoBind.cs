/*
 * Binds data sources to the cells of the fpSpreadTemplet workbook, edits a cell formula through a
 * modal editor, and tags rows, columns and cells for table regions. AutoConnSet walks the used
 * range of each sheet and treats each cell's normalised text as a label. For a matching label it
 * writes a "<type>,<key>" tag and the ColorBindInfo back colour through
 * Function.SetCellTagBackColor, usually onto the cell after the label. Labels are matched by
 * hard-coded rules first, then against EngineerItemList, listSystemInfo and listCommonInfo.
 * InitEngineerItemList must fill EngineerItemList before a scan, or no type-1 bindings appear. The
 * ribbon handlers write "8,<table code>,<button Tag>" onto the active row, column or cell.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
	public partial class frmTempletManage : BForm
	{
		/// <summary>
		/// Only empties the formula text box; the active cell's formula and tag are left as they
		/// are.
		/// </summary>
		private void btnFormulaCancel_Click(object sender, EventArgs e)
		{
			this.formulaTextBox1.Text = string.Empty;
		}

		private void formulaTextBox1_FormulaChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opens the formula editor on the active sheet and writes the edited formula back to the
		/// text box with a leading '='. The editor is seeded with the text box formula only when
		/// the active cell already has a formula.
		/// </summary>
		private void btnFormulaEdit_Click(object sender, EventArgs e)
		{
			FormulaEditorUI formulaEditorUI = new FormulaEditorUI(this.fpSpreadTemplet.ActiveSheet);
			// Copies each custom function registered on the sheet into the editor so the dialog
			// can offer it; the loop ends when MoveNext returns false.
			IEnumerator customFunctionEnumerator = null;
			customFunctionEnumerator = this.fpSpreadTemplet.ActiveSheet.GetCustomFunctionEnumerator();
			while (customFunctionEnumerator != null)
			{
				if (customFunctionEnumerator.MoveNext())
				{
					formulaEditorUI.AddCustomFunction(this.fpSpreadTemplet.ActiveSheet.GetCustomFunction(customFunctionEnumerator.Current.ToString()));
					continue;
				}
				break;
			}
			string expression = null;
			expression = this.formulaTextBox1.Text;
			// The editor works on the expression without its leading '=', e.g. "=SUM(A1:A3)" is
			// passed as "SUM(A1:A3)".
			if (expression.StartsWith("="))
			{
				expression = expression.Remove(0, 1);
			}
			bool hasFormula = false;
			// The text box content reaches the editor only when the active cell holds a non-empty
			// formula; otherwise the editor starts blank, even if the text box has text.
			if (this.fpSpreadTemplet.ActiveSheet.ActiveCell != null && this.fpSpreadTemplet.ActiveSheet.ActiveCell.Formula != string.Empty)
			{
				hasFormula = true;
			}
			if (!hasFormula)
			{
				formulaEditorUI.SetFormula(null);
			}
			else
			{
				formulaEditorUI.SetFormula(expression);
			}
			try
			{
				if (formulaEditorUI.ShowDialog(this) == DialogResult.OK)
				{
					string formula = formulaEditorUI.GetFormula();
					// A null or empty result leaves the text box unchanged; otherwise exactly one
					// '=' is ensured, so "A1+B1" becomes "=A1+B1" and "=A1+B1" stays as is.
					if (formula != null && formula.Length != 0)
					{
						if (formula.StartsWith("="))
						{
							this.formulaTextBox1.Text = formula;
						}
						else
						{
							this.formulaTextBox1.Text = "=" + formula;
						}
					}
					// Moves the caret to the end of the text so further typing appends.
					this.formulaTextBox1.SelectionStart = this.formulaTextBox1.TextLength;
				}
			}
			catch (ParseException ex)
			{
				// On a ParseException the message goes to the console. Whatever formula the editor
				// still holds is written back with the same '=' rule, so the edit is kept.
				Console.Write(ex.Message);
				string formula2 = formulaEditorUI.GetFormula();
				if (formula2 != null && formula2.Length != 0)
				{
					if (formula2.StartsWith("="))
					{
						this.formulaTextBox1.Text = formula2;
					}
					else
					{
						this.formulaTextBox1.Text = "=" + formula2;
					}
				}
				this.formulaTextBox1.SelectionStart = this.formulaTextBox1.TextLength;
			}
		}

		/// <summary>
		/// Returns null once the whole sheet has been scanned. On failure it logs the exception and
		/// returns it; cells tagged before the failure keep their tags and colours.
		/// </summary>
		private Exception AutoConnSet(SheetView sheet)
		{
			Exception result;
			try
			{
				// Columns narrower than this are passed over when placing the GD- number bindings.
				int minColumnWidth = 15;
				// Each bound takes the larger of the data and style extents. Styled but empty
				// cells at the edge are still visited, so a stale highlight there can be cleared.
				int lastNonEmptyRow = Math.Max(sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data), sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Style));
				int lastNonEmptyColumn = Math.Max(sheet.GetLastNonEmptyColumn(NonEmptyItemFlag.Data), sheet.GetLastNonEmptyColumn(NonEmptyItemFlag.Style));
				string txtCell = string.Empty;
				string txtNoSpace = string.Empty;
				for (int row = 0; row <= lastNonEmptyRow; row++)
				{
					int col = 0;
					while (col <= lastNonEmptyColumn)
					{
						// Trims the label, removes line breaks and strips trailing ASCII ':'
						// characters, so "施工单位:" and "施工单位" hit the same rule. txtNoSpace also
						// drops inner spaces for the 年月日 check.
						txtCell = sheet.Cells[row, col].Text.Trim().Replace("\r\n", string.Empty).Replace(Environment.NewLine, string.Empty);
						txtCell = txtCell.TrimEnd(new char[]
						{
							':'
						});
						txtNoSpace = txtCell.Replace(" ", string.Empty);
						// An empty cell with the AliceBlue or bind colour is reset to white so an
						// old highlight does not linger on a blank cell; its tag is not touched.
						if (txtCell == string.Empty)
						{
							if (sheet.Cells[row, col].BackColor == Color.AliceBlue || sheet.Cells[row, col].BackColor == Function.ColorBindInfo)
							{
								sheet.Cells[row, col].BackColor = Color.White;
							}
						}
						else if (txtCell.Contains("签名"))
						{
							// A label containing 签名 is not bound. col jumps to the last column of
							// its merged span, and the col++ at the loop end moves past it.
							col = col + sheet.Cells[row, col].ColumnSpan - 1;
						}
						else if (txtCell.StartsWith("GD-"))
						{
							// A GD- label binds up to three later cells as Number-GD-1 to
							// Number-GD-3, each tagged with type 3. Starting after the label's
							// span, a column is tagged and counted only if it is at least
							// minColumnWidth wide; each step advances by ColumnSpan. E.g. label at
							// column 0 (span 1), column 1 width 10, columns 2 and 3 width 20,
							// lastNonEmptyColumn 4: columns 2 and 3 get GD-1 and GD-2, and the
							// walk stops at 4.
							int nextCol = -1;
							nextCol = col + sheet.Cells[row, col].ColumnSpan;
							int gdIndex = 1;
							while (nextCol < lastNonEmptyColumn && gdIndex <= 3)
							{
								if (nextCol < sheet.ColumnCount && sheet.Cells[row, nextCol].Column.Width >= (float)minColumnWidth)
								{
									Function.SetCellTagBackColor(sheet, row, nextCol, string.Format("3,Number-GD-{0}", gdIndex), Function.ColorBindInfo);
									gdIndex++;
								}
								if (nextCol < sheet.ColumnCount)
								{
									nextCol += sheet.Cells[row, nextCol].ColumnSpan;
								}
							}
							// The col++ at the loop end then moves one column past nextCol.
							col = nextCol;
						}
						else if (txtCell.StartsWith("GDAQ"))
						{
							// A GDAQ label binds the single cell right after its span with type 2;
							// unlike the lookup rules below, this branch makes no emptiness check.
							int nextCol = -1;
							nextCol = col + sheet.Cells[row, col].ColumnSpan;
							Function.SetCellTagBackColor(sheet, row, nextCol, "2,Number-GDAQ", Function.ColorBindInfo);
							col = nextCol;
						}
						else if (txtNoSpace.Contains("年月日"))
						{
							// A label containing 年月日 (spaces ignored) tags the label cell itself
							// with "6,DateTime", unlike the other rules that tag a neighbour.
							int nextCol = -1;
							nextCol = col + sheet.Cells[row, col].ColumnSpan;
							Function.SetCellTagBackColor(sheet, row, col, "6,DateTime", Function.ColorBindInfo);
							col = nextCol;
						}
						else
						{
							// Maps known labels to an engineering-info name, and the order of
							// tests matters. The combined 单位/子单位/工程名称 check runs before the exact
							// 工程名称 one. A label with 分包, 项目 and 负责人 is caught by the 分包 rule
							// before the 施工 or 总承包 rules are tried. Exact-match rules accept both
							// the short form and the 名称 form.
							string strBindText = string.Empty;
							if (txtCell.Contains("单位") && txtCell.Contains("子单位") && txtCell.Contains("工程名称"))
							{
								strBindText = "单位子单位工程名称";
							}
							else if (txtCell == "施工单位" || txtCell == "施工单位名称")
							{
								strBindText = "施工单位名称";
							}
							else if (txtCell == "分包单位" || txtCell == "分包单位名称")
							{
								strBindText = "分包单位名称";
							}
							else if (txtCell == "建设单位" || txtCell == "建设单位名称")
							{
								strBindText = "建设单位名称";
							}
							else if (txtCell == "设计单位" || txtCell == "设计单位名称")
							{
								strBindText = "设计单位名称";
							}
							else if (txtCell.Contains("分包") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
							{
								strBindText = "分包项目负责人";
							}
							else if (txtCell.Contains("设计") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
							{
								strBindText = "设计项目负责人";
							}
							else if (txtCell.Contains("分包") && txtCell.Contains("技术") && txtCell.Contains("负责人"))
							{
								strBindText = "分包技术负责人";
							}
							else if (txtCell.Contains("施工") && txtCell.Contains("技术") && txtCell.Contains("负责人"))
							{
								strBindText = "施工技术负责人";
							}
							else if (txtCell == "工程名称")
							{
								strBindText = "工程名称";
							}
							else if (txtCell == "工程地址" || txtCell == "工程地点")
							{
								strBindText = "工程地址";
							}
							else if (txtCell == "工程结构")
							{
								strBindText = "工程结构";
							}
							else if (txtCell == "建筑面积")
							{
								strBindText = "建筑面积";
							}
							else if (txtCell == "层数")
							{
								strBindText = "层数";
							}
							else if (txtCell.Contains("施工") && txtCell.Contains("许可证"))
							{
								strBindText = "施工许可证号";
							}
							else if (txtCell == "总承包单位名称" || txtCell == "总承包单位")
							{
								strBindText = "总承包单位名称";
							}
							else if (txtCell.Contains("建设") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
							{
								strBindText = "建设项目负责人";
							}
							else if (txtCell == "监理单位名称" || txtCell == "监理单位")
							{
								strBindText = "监理单位名称";
							}
							else if (txtCell.Contains("总") && txtCell.Contains("监理") && txtCell.Contains("工程师"))
							{
								strBindText = "总监理工程师";
							}
							else if (txtCell.Contains("专业") && txtCell.Contains("监理") && txtCell.Contains("工程师"))
							{
								strBindText = "专业监理工程师";
							}
							else if (txtCell == "勘察单位" || txtCell == "勘察单位名称")
							{
								strBindText = "勘察单位名称";
							}
							else if (txtCell.Contains("勘察") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
							{
								strBindText = "勘察项目负责人";
							}
							else if (txtCell.Contains("施工") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
							{
								strBindText = "施工项目负责人";
							}
							else if (txtCell.Contains("总承包") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
							{
								strBindText = "总承包项目负责人";
							}
							// bindCol stays -1 when nothing matched, which keeps the span jump
							// below from running.
							int bindCol = -1;
							if (strBindText != string.Empty)
							{
								// A hard-coded name is looked up only in EngineerItemList by
								// ClassName2. If it is missing, the label stays unbound and the
								// system and common lists are not tried.
								EnginnInfoItem enginnInfoItem = this.EngineerItemList.Find((EnginnInfoItem item) => item.ClassName2 == strBindText);
								if (enginnInfoItem != null)
								{
									// Only an empty cell right after the label's span is bound, so
									// existing text is not overwritten. E.g. "施工单位" at column 2
									// with span 2 binds column 4 with "1,<ClassCode>".
									bindCol = col + sheet.Cells[row, col].ColumnSpan;
									if (bindCol < sheet.ColumnCount && sheet.Cells[row, bindCol].Text.Trim() == string.Empty)
									{
										Function.SetCellTagBackColor(sheet, row, bindCol, string.Format("1,{0}", enginnInfoItem.ClassCode), Function.ColorBindInfo);
									}
								}
							}
							else
							{
								// A label with no hard-coded rule is matched by exact text against
								// listSystemInfo (type 4) first, then listCommonInfo (type 5).
								SystemInfo systemInfo = this.listSystemInfo.Find((SystemInfo s) => s.NodeText == txtCell);
								if (systemInfo != null)
								{
									bindCol = col + sheet.Cells[row, col].ColumnSpan;
									if (bindCol < sheet.ColumnCount && sheet.Cells[row, bindCol].Text.Trim() == string.Empty)
									{
										Function.SetCellTagBackColor(sheet, row, bindCol, string.Format("4,{0}", systemInfo.NodeCode), Function.ColorBindInfo);
									}
								}
								else
								{
									CommonInfo commonInfo = this.listCommonInfo.Find((CommonInfo s) => s.NodeText == txtCell);
									if (commonInfo != null)
									{
										bindCol = col + sheet.Cells[row, col].ColumnSpan;
										if (bindCol < sheet.ColumnCount && sheet.Cells[row, bindCol].Text.Trim() == string.Empty)
										{
											Function.SetCellTagBackColor(sheet, row, bindCol, string.Format("5,{0}", commonInfo.NodeCode), Function.ColorBindInfo);
										}
									}
								}
							}
							// After any match the scan skips the bound cell's span, even if that
							// cell had text and was not tagged. E.g. bindCol 4 with span 1 sets
							// col to 4, and col++ continues at 5.
							if (bindCol != -1 && bindCol < sheet.ColumnCount)
							{
								col = bindCol + sheet.Cells[row, bindCol].ColumnSpan - 1;
							}
						}
						col++;
					}
				}
				// Reaching here means every row in range was scanned without an exception.
				result = null;
			}
			catch (Exception ex)
			{
				Log.GetInstance().Error(ex);
				result = ex;
			}
			return result;
		}

		/// <summary>
		/// Fills EngineerItemList from every row of engineerinfo, keeping only ClassCode and
		/// ClassName2 as strings. It loads only while the list is empty, so repeat calls neither
		/// duplicate entries nor pick up changed rows.
		/// </summary>
		private void InitEngineerItemList()
		{
			if (this.EngineerItemList.Count == 0)
			{
				DataTable dataTable = this.IDBNewenfile.Query("select * from engineerinfo");
				foreach (DataRow dataRow in dataTable.Rows)
				{
					EnginnInfoItem enginnInfoItem = new EnginnInfoItem();
					enginnInfoItem.ClassCode = dataRow["ClassCode"].ToString();
					enginnInfoItem.ClassName2 = dataRow["ClassName2"].ToString();
					this.EngineerItemList.Add(enginnInfoItem);
				}
			}
		}

		private void rButtonAutoConnSet_Click(object sender, EventArgs e)
		{
			// The returned exception is discarded here; a failure shows up only in the log written
			// by the per-sheet overload.
			this.AutoConnSet(this.fpSpreadTemplet);
		}

		/// <summary>
		/// Scans sheets in order and returns the first sheet's exception; later sheets are not
		/// scanned, and earlier ones keep their bindings. Returns null when every sheet succeeds or
		/// there are no sheets.
		/// </summary>
		private Exception AutoConnSet(FpSpread Spread)
		{
			Exception exception = null;
			foreach (SheetView sheetView in Spread.Sheets)
			{
				exception = this.AutoConnSet(sheetView);
				if (exception != null)
				{
					break;
				}
			}
			return exception;
		}

		private void rButtonConnView_Click(object sender, EventArgs e)
		{
			// Needs an active cell; the view dialog is built from the active sheet and shown
			// modally.
			if (this.fpSpreadTemplet.ActiveSheet.ActiveCell == null)
			{
				return;
			}
			frmConnView frmConnView = new frmConnView(this.fpSpreadTemplet.ActiveSheet);
			frmConnView.ShowDialog(this);
		}

		private void rButtonCancelConn_Click(object sender, EventArgs e)
		{
			if (this.fpSpreadTemplet.ActiveSheet.ActiveCell == null)
			{
				return;
			}
			// Clears the active cell's tag and sets its back colour to white, the colour the scan
			// uses for blank, unbound cells.
			this.fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = null;
			this.fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Color.White;
		}

		/// <summary>
		/// Row handlers for table GD-C1-331. Start row and end row write the same
		/// "8,GD-C1-331,&lt;button Tag&gt;" string, so only the ribbon button's Tag tells the two
		/// roles apart. Each click replaces any earlier tag on the active row.
		/// </summary>
		private void rbStartRowIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-331", ribbonButton.Tag.ToString());
		}

		private void rbEndRowIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-331", ribbonButton.Tag.ToString());
		}

		/// <summary>
		/// Column handlers for GD-C1-331 put the same "8,&lt;table code&gt;,&lt;button Tag&gt;"
		/// string on the active column instead of a row.
		/// </summary>
		private void rbPartialTextColumnIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-331", ribbonButton.Tag.ToString());
		}

		private void rbStrongGradeColumnIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-331", ribbonButton.Tag.ToString());
		}

		private void rbTestStrongValueColumnIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-331", ribbonButton.Tag.ToString());
		}

		private void rbRunuptoSensitiveColumnIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-331", ribbonButton.Tag.ToString());
		}

		/// <summary>
		/// The same row and column handlers as above, for table code GD-C1-332.
		/// </summary>
		private void rbStartRowIndex2_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-332", ribbonButton.Tag.ToString());
		}

		private void rbEndRowIndex2_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-332", ribbonButton.Tag.ToString());
		}

		private void rbPartialTextColumnIndex2_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-332", ribbonButton.Tag.ToString());
		}

		private void rbStrongGradeColumnIndex2_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-332", ribbonButton.Tag.ToString());
		}

		private void rbTestStrongValueColumnIndex2_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-332", ribbonButton.Tag.ToString());
		}

		private void rbRunuptoSensitiveColumnIndex2_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-332", ribbonButton.Tag.ToString());
		}

		/// <summary>
		/// The same handlers again, for table code GD-C1-333.
		/// </summary>
		private void rbStartRowIndex3_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-333", ribbonButton.Tag.ToString());
		}

		private void rbEndRowIndex3_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-333", ribbonButton.Tag.ToString());
		}

		private void rbPartialTextColumnIndex3_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-333", ribbonButton.Tag.ToString());
		}

		private void rbStrongGradeColumnIndex3_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-333", ribbonButton.Tag.ToString());
		}

		private void rbTestStrongValueColumnIndex3_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-333", ribbonButton.Tag.ToString());
		}

		private void rbRunuptoSensitiveColumnIndex3_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-333", ribbonButton.Tag.ToString());
		}

		/// <summary>
		/// GD-C1-334 has project and result row ranges. All four handlers tag the active row and
		/// rely on the button Tag to say which boundary it marks.
		/// </summary>
		private void rbProjectStartRowIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbProjectEndRowIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbResultStartRowIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbResultEndRowIndex_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveRow == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		/// <summary>
		/// The column handlers from here through rb115fcuk_Click tag the active column for
		/// GD-C1-334 with the clicked button's Tag.
		/// </summary>
		private void rbfcuk_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbn_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbλ1_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbmfcu_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbfcumin_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbSfcu_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbmfcuλ1Sfcu_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rb085fcuk_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rb09fcuk_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rb095fcuk_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rb11fcuk_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rb115fcuk_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		/// <summary>
		/// The last four handlers tag the active cell rather than a row or column, still with table
		/// code GD-C1-334.
		/// </summary>
		private void rbStrongGrade_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveCell == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbPartialText_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveCell == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		private void rbComputerFormula_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveCell == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}

		/// <summary>
		/// Like the other handlers, it overwrites the cell's existing Tag and leaves its back
		/// colour unchanged.
		/// </summary>
		private void rbJudge_Click(object sender, EventArgs e)
		{
			RibbonButton ribbonButton = sender as RibbonButton;
			if (this.fpSpreadTemplet.ActiveSheet.ActiveCell == null)
			{
				return;
			}
			this.fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("8,{0},{1}", "GD-C1-334", ribbonButton.Tag.ToString());
		}
	}
}
