// 模板管理窗口缺失的设计器部分。
// 按 frmTempletManage.cs 声明的字段建出全部控件并挂接 .2–.7 中的事件处理方法；信息类按钮的文字取自随附数据（工程信息 ClassName2、系统/通用信息 NodeText）。
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using ColumnHeader = System.Windows.Forms.ColumnHeader;

namespace ZenviLio.Pritatra.Business
{
    partial class frmTempletManage
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            #region 功能区
            // 按钮的 Tag 为字段名去掉 rb/rButton/ribbonButton 前缀（GD-C1-332/333、335 等处按读取方的写法）；
            // 信息类按钮的 Tag 为数据中的编码，ManualBindButton 运行时还会按文字重新匹配并挂接单击
            this.ribbon1 = new Ribbon { Dock = DockStyle.Top, Height = 122 };
            this.ribbon1.Tabs.AddRange(new[]
            {
                T(out this.ribbonTab1, "开始",
                    P(out this.ribbonPanel3, "文件",
                        I(out this.rbSave, "保存", "Save", this.rbSave_Click),
                        I(out this.rButtonUndo, "撤销", "Undo"),
                        I(out this.rButtonRedo, "重做", "Redo"),
                        I(out this.ribbonSeparator1, null),
                        I(out this.rbPrint, "打印", "Print", this.rbPrint_Click),
                        I(out this.rbPreview, "预览", "Preview", this.rbPreview_Click)),
                    P(out this.rPanelBatch, "导入导出",
                        I(out this.rButtonInput, "导入", "Input", this.rButtonInput_Click),
                        I(out this.ribbonSeparator5, null),
                        I(out this.rButtonExport, "导出", "Export", this.rButtonExport_Click)),
                    P(out this.ribbonPanelFont, "字体",
                        G(out this.ribbonItemGroup3,
                            I(out this.ribbonComboBoxFontName, "字体"),
                            I(out this.ribbonComboBoxFontSize, "字号")),
                        G(out this.ribbonItemGroup4,
                            I(out this.rButtonBold, "粗体", "Bold", this.rButtonBold_Click),
                            I(out this.rButtonItalic, "斜体", "Italic", this.rButtonItalic_Click),
                            I(out this.rButtonUnderLine, "下划线", "UnderLine", this.rButtonUnderLine_Click),
                            I(out this.rButtonStrikeout, "删除线", "Strikeout", this.rButtonStrikeout_Click)),
                        I(out this.rColorChooserFillColor, "填充颜色", "FillColor", this.rColorChooserFillColor_Click),
                        I(out this.rColorChooserFontColor, "字体颜色", "FontColor", this.rColorChooserFontColor_Click)),
                    P(out this.ribbonPanel6, "对齐方式",
                        G(out this.ribbonItemGroup1,
                            I(out this.rbAlignLeft, "左对齐", "AlignLeft", this.rbAlignLeft_Click),
                            I(out this.rbAlignCenter, "居中", "AlignCenter", this.rbAlignCenter_Click),
                            I(out this.rbAlignRight, "右对齐", "AlignRight", this.rbAlignRight_Click)),
                        G(out this.ribbonItemGroup2,
                            I(out this.rbAlignTop, "顶端对齐", "AlignTop", this.rbAlignTop_Click),
                            I(out this.rbAlignMiddle, "垂直居中", "AlignMiddle", this.rbAlignMiddle_Click),
                            I(out this.rbAlignBottom, "底端对齐", "AlignBottom", this.rbAlignBottom_Click)),
                        I(out this.rButtonAlignTextLeft, "左对齐", "AlignTextLeft"),
                        I(out this.rButtonAlignTextMiddle, "居中", "AlignTextMiddle"),
                        I(out this.rButtonAlignTextRight, "右对齐", "AlignTextRight"),
                        I(out this.rButtonTopAlign, "顶端对齐", "TopAlign"),
                        I(out this.rButtonMiddleAlign, "垂直居中", "MiddleAlign"),
                        I(out this.rButtonBottomAlign, "底端对齐", "BottomAlign"),
                        I(out this.rButtonMerge, "合并单元格", "Merge", this.rButtonMerge_Click))),
                T(out this.ribbonTab2, "编辑",
                    P(out this.ribbonPanel2, "单元格",
                        I(out this.rButtonSpanRowCopy, "按行合并", "SpanRowCopy", this.rButtonSpanRowCopy_Click),
                        I(out this.rButtonSpanColumsCopy, "按列合并", "SpanColumsCopy", this.rButtonSpanColumsCopy_Click),
                        I(out this.ribbonButtonClear, "清除", "Clear"),
                        I(out this.ribbonButtonChangeCellType, "单元格类型", "ChangeCellType", this.ribbonButtonChangeCellType_Click),
                        G(out this.ribbonItemGroup5,
                            I(out this.rButtonLock, "锁定", "Lock", this.rButtonLock_Click),
                            I(out this.rButtonOuterBorder, "表格外框", "OuterBorder", this.rButtonOuterBorder_Click)),
                        I(out this.rbAllBorder, "边框", "AllBorder", this.rbAllBorder_Click),
                        I(out this.rbLockAll, "全部锁定", "LockAll"),
                        I(out this.rbInsertImage, "插入图片", "InsertImage", this.rbInsertImage_Click),
                        I(out this.rbInsertCode, "插入条码", "InsertCode", this.rbInsertCode_Click),
                        I(out this.rButtonThreeBox, "表号格", "ThreeBox", this.rButtonThreeBox_Click))),
                T(out this.rTabNormal, "表格",
                    P(out this.ribbonPanelRow, "行",
                        I(out this.ribbonUpDownRowHeight, "行高"),
                        G(out this.ribbonItemGroup6,
                            I(out this.ribbonButtonAddRow, "插入行", "AddRow", this.ribbonButtonAddRow_Click),
                            I(out this.ribbonButtonRemoveRow, "删除行", "RemoveRow", this.ribbonButtonRemoveRow_Click),
                            I(out this.ribbonButtonApplyHeight, "应用", "ApplyHeight", this.ribbonButtonApplyHeight_Click)),
                        I(out this.rButtonRowCount, "行数", "RowCount")),
                    P(out this.ribbonPanelColumn, "列",
                        I(out this.ribbonUpDownColumnWidth, "列宽"),
                        G(out this.ribbonItemGroup7,
                            I(out this.ribbonButtonAddColumn, "插入列", "AddColumn", this.ribbonButtonAddColumn_Click),
                            I(out this.ribbonButtonRemoveColumn, "删除列", "RemoveColumn", this.ribbonButtonRemoveColumn_Click),
                            I(out this.ribbonButtonApplyWidth, "应用", "ApplyWidth", this.ribbonButtonApplyWidth_Click)),
                        I(out this.rButtonColumnCount, "列数", "ColumnCount")),
                    P(out this.rPanelDragFill, "拖拽填充",
                        I(out this.rButtonOpenDragfill, "拖拽填充", "OpenDragfill", this.rButtonOpenDragfill_Click),
                        I(out this.rComboBoxOption, "方式")),
                    P(out this.ribbonPanelFormat, "显示",
                        I(out this.rcbRowHead, "行标题"),
                        I(out this.rcbColHead, "列标题"),
                        I(out this.ribbonSeparator2, null),
                        I(out this.rcbVGridline, "垂直网格线"),
                        I(out this.rcbHGridline, "水平网格线"))),
                T(out this.ribbonTab3, "页面",
                    P(out this.ribbonPanel4, "表格尺寸",
                        G(out this.ribbonItemGroup8,
                            I(out this.ribbonLabel1, "宽(mm)"),
                            I(out this.rUpDownTableWidth, null),
                            I(out this.rButtonApplyTableWidth, "应用", "ApplyTableWidth", this.rButtonApplyTableWidth_Click)),
                        G(out this.ribbonItemGroup9,
                            I(out this.ribbonLabel2, "高(mm)"),
                            I(out this.rUpDownTableHeight, null),
                            I(out this.rButtonApplyTableHeight, "应用", "ApplyTableHeight", this.rButtonApplyTableHeight_Click)),
                        I(out this.rButtonApplyPaper, "应用纸张", "ApplyPaper", this.rButtonApplyPaper_Click),
                        I(out this.ribbonSeparator3, null),
                        M(I(out this.rButtonDelRow, "删除多余行", "DelRow", this.rButtonDelRow_Click)),
                        M(I(out this.rButtonDelCol, "删除多余列", "DelCol", this.rButtonDelCol_Click)),
                        I(out this.ribbonSeparator4, null),
                        M(I(out this.rButtonResetRowColor, "重置行颜色", "ResetRowColor", this.rButtonResetRowColor_Click)),
                        M(I(out this.rButtonResetColumnColor, "重置列颜色", "ResetColumnColor", this.rButtonResetColumnColor_Click)))),
                T(out this.rTabTable, "模板库",
                    P(out this.ribbonPanelLibrary, "模板库",
                        I(out this.rbInputTemplet, "导入库", "InputTemplet", this.rbInputTemplet_Click),
                        I(out this.rbDeleteTemplet, "删除库", "DeleteTemplet", this.rbDeleteTemplet_Click)),
                    P(out this.ribbonPanel1, "排序",
                        I(out this.rbUp, "上移", "Up", this.rbUp_Click),
                        I(out this.rbDown, "下移", "Down", this.rbDown_Click)),
                    P(out this.ribbonPanel26, "维护",
                        I(out this.rbFind, "查找模板", "Find", this.rbFind_Click),
                        I(out this.rbRemoveHeaderLock, "表头保护", "RemoveHeaderLock", this.rbRemoveHeaderLock_Click),
                        I(out this.ribbonSeparator10, null),
                        I(out this.rbZip, "压缩库", "Zip", this.rbZip_Click)),
                    P(out this.ribbonPanelBAT, "批处理",
                        I(out this.rButtonInputData, "插补模板", "InputData", this.rButtonInputData_Click),
                        I(out this.rButtonClearBorder, "清除边框", "ClearBorder"),
                        I(out this.rButtonCurrent, "当前表", "Current"),
                        I(out this.ribbonButtonTableNO, "表号", "TableNO"),
                        I(out this.rButtonCurrentTemplet, "当前模板", "CurrentTemplet"))),
                T(out this.ribbonTabSet, "关联",
                    P(out this.ribbonPanel14, "关联",
                        I(out this.rButtonAutoConnSet, "自动关联", "AutoConnSet", this.rButtonAutoConnSet_Click),
                        I(out this.rButtonConnView, "查看关联", "ConnView", this.rButtonConnView_Click),
                        I(out this.rButtonCancelConn, "取消关联", "CancelConn", this.rButtonCancelConn_Click))),
                T(out this.ribbonTabEngineering, "工程信息",
                    P(out this.ribbonPaneEngineeringBasicInfo, "工程基本信息",
                        I(out this.ribbonButton99, "工程名称", "e0101"),
                        I(out this.ribbonButton9, "单位子单位工程名称", "e0103"),
                        I(out this.ribbonButton10, "工程地址", "e0104"),
                        I(out this.ribbonButton11, "工程结构", "e0105"),
                        I(out this.ribbonButton12, "建筑面积", "e0106"),
                        I(out this.ribbonButton13, "层数", "e0107"),
                        I(out this.ribbonButton14, "施工许可证号", "e0108"),
                        I(out this.ribbonSeparator6, null),
                        I(out this.ribbonButton1, "开工日期", "e0109"),
                        I(out this.ribbonButton2, "竣工日期", "e0110")),
                    P(out this.ribbonPanelBuildUnit, "建设、勘察、设计单位",
                        I(out this.ribbonButton5, "建设单位名称", "e0201"),
                        I(out this.ribbonButton15, "建设项目负责人", "e0202"),
                        I(out this.ribbonSeparator9, null),
                        I(out this.ribbonButton16, "勘察单位名称", "e0301"),
                        I(out this.ribbonButton17, "勘察项目负责人", "e0302"),
                        I(out this.ribbonSeparator8, null),
                        I(out this.ribbonButton18, "设计单位名称", "e0401"),
                        I(out this.ribbonButton19, "设计项目负责人", "e0402"))),
                T(out this.ribbonTabEngineering2, "工程信息(二)",
                    P(out this.ribbonPanel15, "监理单位",
                        I(out this.ribbonButton20, "监理单位名称", "e0501"),
                        I(out this.ribbonButton21, "总监理工程师", "e0502"),
                        I(out this.ribbonButton34, "专业监理工程师", "e0503")),
                    P(out this.ribbonPanel16, "总承包单位",
                        I(out this.ribbonButton35, "总承包单位名称", "e0601"),
                        I(out this.ribbonButton22, "总承包项目负责人", "e0602")),
                    P(out this.ribbonPanel17, "施工单位",
                        I(out this.ribbonButton23, "施工单位名称", "e0603"),
                        I(out this.ribbonButton25, "施工项目负责人", "e0604"),
                        I(out this.ribbonButton26, "施工技术负责人", "e0605")),
                    P(out this.ribbonPanel18, "分包单位",
                        I(out this.ribbonButton29, "分包单位名称", "e0701"),
                        I(out this.ribbonButton31, "分包项目负责人", "e0702"),
                        I(out this.ribbonButton30, "分包技术负责人", "e0703"))),
                T(out this.ribbonTabSystemInfo, "系统信息",
                    P(out this.ribbonPanel7, "检验批验收用语",
                        I(out this.ribbonButton24, "施工单位检查结果", "s0101"),
                        I(out this.ribbonButton27, "监理单位验收结论", "s0102"),
                        I(out this.ribbonButton28, "施工单位检查评定记录", "s0117"),
                        I(out this.ribbonButton32, "监理（建设）单位验收记录", "s0118")),
                    P(out this.ribbonPanel8, "分项工程验收用语",
                        I(out this.ribbonButton33, "检查结论（监理建设单位）", "s0201")),
                    P(out this.ribbonPanel9, "分部工程验收用语",
                        I(out this.ribbonButton36, "监理建设单位验收结论", "s0401"),
                        I(out this.ribbonButton37, "检查结论（施工单位）", "s0402"),
                        I(out this.ribbonButton38, "验收意见（监理单位）", "s0403"))),
                T(out this.ribbonTabSystemInfo2, "系统信息(二)",
                    P(out this.ribbonPanel11, "子分部工程验收用语",
                        I(out this.ribbonButton39, "验收意见验收意见 （子分部（分项）工程）", "s0601"),
                        I(out this.ribbonButton40, "验收意见验收意见 （质量控制资料）", "s0602"),
                        I(out this.ribbonButton41, "验收意见验收意见 （检验报告安全和功能）", "s0603"),
                        I(out this.ribbonButton42, "验收意见验收意见 （观感质量）", "s0604"),
                        I(out this.ribbonButton43, "验收意见（综合）", "s0605")),
                    P(out this.ribbonPanel13, "观感质量",
                        I(out this.ribbonButton44, "观感质量综合评价", "s030401"),
                        I(out this.ribbonButton45, "检查结论", "s030402"))),
                T(out this.ribbonTabSystemInfo3, "系统信息(三)",
                    P(out this.ribbonPanel10, "单位工程验收结论",
                        I(out this.ribbonButton46, "验收结论（分部工程）", "s030101"),
                        I(out this.ribbonButton47, "验收结论（控制资料核查）", "s030102"),
                        I(out this.ribbonButton48, "验收结论（安全和使用功能核查及抽查结果）", "s030103"),
                        I(out this.ribbonButton49, "验收结论（观感质量验收）", "s030104"),
                        I(out this.ribbonButton50, "验收结论（综合验收结论）", "s030105")),
                    P(out this.ribbonPanel19, "资料核查",
                        I(out this.ribbonButton51, "资料核查意见", "s030201"),
                        I(out this.ribbonButton52, "资料核查结论", "s030202")),
                    P(out this.ribbonPanel20, "功能抽查",
                        I(out this.ribbonButton53, "功能抽查意见", "s030301"),
                        I(out this.ribbonButton54, "功能抽查结论", "s030302"))),
                T(out this.ribbonTabCommonOther, "通用信息及其它",
                    P(out this.ribbonPanelCommonInfo, "通用信息",
                        I(out this.ribbonButton55, "混凝土强度等级", "c0101"),
                        I(out this.ribbonButton56, "混凝土密度", "c0102"),
                        I(out this.ribbonButton57, "砂浆强度等级", "c0201"),
                        I(out this.ribbonButton58, "天气", "c0300"),
                        I(out this.ribbonButton59, "工种", "c0400")),
                    P(out this.ribbonPanelOtherBind, "其它",
                        I(out this.rButtonDatetime, "时间", "DateTime", this.rButtonDatetime_Click),
                        I(out this.rButtonGDJZNO1, "房建编号1", "Number-GD-1", this.rButtonGDJZNO1_Click),
                        I(out this.rButtonGDJZNO2, "房建编号2", "Number-GD-2", this.rButtonGDJZNO2_Click),
                        I(out this.rButtonGDJZNO3, "房建编号3", "Number-GD-3", this.rButtonGDJZNO3_Click),
                        I(out this.rButtonAQNO1, "安全编号1", "Number-GDAQ", this.rButtonAQNO1_Click),
                        I(out this.rButtonAllConn, "全部关联", "AllConn")),
                    P(out this.rPanelCustom, "自定义",
                        I(out this.rButtonGDAQ2030301_ItemScoreCell, "安全检查评分项目分值单元格", "GDAQ2030301_ItemScoreCell", this.rButtonGDAQ2030301_ItemScoreCell_Click),
                        I(out this.rButtonZeroNoDisplay, "零值不显示", "ZeroNoDisplay", this.rButtonZeroNoDisplay_Click))),
                T(out this.ribbonTabBuilding, "土建施工汇总",
                    P(out this.ribbonPanel5, "GD-C1-331",
                        I(out this.rbStartRowIndex, "起始行", "StartRowIndex", this.rbStartRowIndex_Click),
                        I(out this.rbEndRowIndex, "结束行", "EndRowIndex", this.rbEndRowIndex_Click),
                        I(out this.rbPartialTextColumnIndex, "部位列", "PartialTextColumnIndex", this.rbPartialTextColumnIndex_Click),
                        I(out this.rbStrongGradeColumnIndex, "等级列", "StrongGradeColumnIndex", this.rbStrongGradeColumnIndex_Click),
                        I(out this.rbTestStrongValueColumnIndex, "代表值列", "TestStrongValueColumnIndex", this.rbTestStrongValueColumnIndex_Click),
                        I(out this.rbRunuptoSensitiveColumnIndex, "百分率列", "RunuptoSensitiveColumnIndex", this.rbRunuptoSensitiveColumnIndex_Click)),
                    P(out this.ribbonPanel12, "GD-C1-332",
                        I(out this.rbStartRowIndex2, "起始行", "StartRowIndex", this.rbStartRowIndex2_Click),
                        I(out this.rbEndRowIndex2, "结束行", "EndRowIndex", this.rbEndRowIndex2_Click),
                        I(out this.rbPartialTextColumnIndex2, "部位列", "PartialTextColumnIndex", this.rbPartialTextColumnIndex2_Click),
                        I(out this.rbStrongGradeColumnIndex2, "等级列", "StrongGradeColumnIndex", this.rbStrongGradeColumnIndex2_Click),
                        I(out this.rbTestStrongValueColumnIndex2, "代表值列", "TestStrongValueColumnIndex", this.rbTestStrongValueColumnIndex2_Click),
                        I(out this.rbRunuptoSensitiveColumnIndex2, "百分率列", "RunuptoSensitiveColumnIndex", this.rbRunuptoSensitiveColumnIndex2_Click)),
                    P(out this.ribbonPanel21, "GD-C1-333",
                        I(out this.rbStartRowIndex3, "起始行", "StartRowIndex", this.rbStartRowIndex3_Click),
                        I(out this.rbEndRowIndex3, "结束行", "EndRowIndex", this.rbEndRowIndex3_Click),
                        I(out this.rbPartialTextColumnIndex3, "部位列", "PartialTextColumnIndex", this.rbPartialTextColumnIndex3_Click),
                        I(out this.rbStrongGradeColumnIndex3, "等级列", "StrongGradeColumnIndex", this.rbStrongGradeColumnIndex3_Click),
                        I(out this.rbTestStrongValueColumnIndex3, "代表值列", "TestStrongValueColumnIndex", this.rbTestStrongValueColumnIndex3_Click),
                        I(out this.rbRunuptoSensitiveColumnIndex3, "百分率列", "RunuptoSensitiveColumnIndex", this.rbRunuptoSensitiveColumnIndex3_Click))),
                // 这一页按钮多，用三行小按钮排下；标题不以“土建施工汇总”开头，ManualBindButton 就不会把它们改成大按钮
                T(out this.ribbonTabBuilding2, "强度统计评定",
                    P(out this.ribbonPanel24, "GD-C1-334",
                        M(I(out this.rbProjectStartRowIndex, "工程起始行", "ProjectStartRowIndex", this.rbProjectStartRowIndex_Click)),
                        M(I(out this.rbProjectEndRowIndex, "工程结束行", "ProjectEndRowIndex", this.rbProjectEndRowIndex_Click)),
                        M(I(out this.rbResultStartRowIndex, "结果起始行", "ResultStartRowIndex", this.rbResultStartRowIndex_Click)),
                        M(I(out this.rbResultEndRowIndex, "结果结束行", "ResultEndRowIndex", this.rbResultEndRowIndex_Click)),
                        M(I(out this.rbfcuk, "fcu,k", "fcuk", this.rbfcuk_Click)),
                        M(I(out this.rbn, "n", "n", this.rbn_Click)),
                        M(I(out this.rbλ1, "λ1", "λ1", this.rbλ1_Click)),
                        M(I(out this.rbmfcu, "mfcu", "mfcu", this.rbmfcu_Click)),
                        M(I(out this.rbfcumin, "fcu,min", "fcumin", this.rbfcumin_Click)),
                        M(I(out this.rbSfcu, "Sfcu", "Sfcu", this.rbSfcu_Click)),
                        M(I(out this.rbmfcuλ1Sfcu, "mfcu-λ1·Sfcu", "mfcuλ1Sfcu", this.rbmfcuλ1Sfcu_Click)),
                        M(I(out this.rb085fcuk, "0.85fcu,k", "085fcuk", this.rb085fcuk_Click)),
                        M(I(out this.rb09fcuk, "0.9fcu,k", "09fcuk", this.rb09fcuk_Click)),
                        M(I(out this.rb095fcuk, "0.95fcu,k", "095fcuk", this.rb095fcuk_Click)),
                        M(I(out this.rb11fcuk, "1.1fcu,k", "11fcuk", this.rb11fcuk_Click)),
                        M(I(out this.rb115fcuk, "1.15fcu,k", "115fcuk", this.rb115fcuk_Click)),
                        M(I(out this.rbStrongGrade, "强度等级", "StrongGrade", this.rbStrongGrade_Click)),
                        M(I(out this.rbPartialText, "使用部位", "PartialText", this.rbPartialText_Click)),
                        M(I(out this.rbComputerFormula, "计算公式", "ComputerFormula", this.rbComputerFormula_Click)),
                        M(I(out this.rbJudge, "评定结果", "Judge", this.rbJudge_Click))),
                    P(out this.ribbonPanel25, "GD-C1-335",
                        M(I(out this.rbProjectStartRowIndex2, "工程起始行", "ProjectStartRowIndex", this.rbProjectStartRowIndex2_Click)),
                        M(I(out this.rbProjectEndRowIndex2, "工程结束行", "ProjectEndRowIndex", this.rbProjectEndRowIndex2_Click)),
                        M(I(out this.rbResultStartRowIndex2, "结果起始行", "ResultStartRowIndex", this.rbResultStartRowIndex2_Click)),
                        M(I(out this.rbResultEndRowIndex2, "结果结束行", "ResultEndRowIndex", this.rbResultEndRowIndex2_Click)),
                        M(I(out this.rbProjectfmkColumnIndex2, "fm,k", "fmk", this.rbProjectfmkColumnIndex2_Click)),
                        M(I(out this.rbnColumnIndex2, "n", "n", this.rbnColumnIndex2_Click)),
                        M(I(out this.rbmfcuColumnIndex2, "mfcu", "mfcu", this.rbmfcuColumnIndex2_Click)),
                        M(I(out this.rbfcuminColumnIndex2, "fcu,min", "fcumin", this.rbfcuminColumnIndex2_Click)),
                        M(I(out this.rb11fmkColumnIndex2, "1.1fm,k", "11fmk", this.rb11fmkColumnIndex2_Click)),
                        M(I(out this.rb085fcukColumnIndex2, "0.85fcu,k", "085fcuk", this.rb085fcukColumnIndex2_Click)),
                        M(I(out this.rbStrongGradeFmkColumnIndex2, "强度等级", "StrongGradeFmk", this.rbStrongGradeFmkColumnIndex2_Click)),
                        M(I(out this.rbComputerFormulaColumnIndex2, "计算公式", "ComputerFormula", this.rbComputerFormulaColumnIndex2_Click)),
                        M(I(out this.rbJudgeColumnIndex2, "评定结果", "Judge", this.rbJudgeColumnIndex2_Click)))),
                T(out this.ribbonTabGDAQ, "建筑安全",
                    P(out this.ribbonPanel22, "GDAQ2030301",
                        I(out this.rbStatRowIndedx, "统计行", "Stat", this.rbStatRowIndedx_Click),
                        I(out this.rbSubFullmarkRowIndex, "应得分行", "SubFullmark", this.rbSubFullmarkRowIndex_Click),
                        I(out this.rbSubStatStartColumnIndex, "分项起始列", "SubStatStart", this.rbSubStatStartColumnIndex_Click),
                        I(out this.rbTotalStatColumnIndex, "合计列", "TotalStat", this.rbTotalStatColumnIndex_Click))),
                T(out this.ribbonTabBuildingSubside, "建筑物沉降观测",
                    P(out this.ribbonPanel23, "GD-C4-6320",
                        I(out this.rbHeight0StartRowIndex, "起始行", "Height0StartRowIndex", this.rbHeight0StartRowIndex_Click),
                        I(out this.rbHeight0EndRowIndex, "结束行", "Height0EndRowIndex", this.rbHeight0EndRowIndex_Click),
                        I(out this.rbHeight0ColumnIndex, "初始高程", "Height0ColumnIndex", this.rbHeight0ColumnIndex_Click),
                        I(out this.rbHeight1ColumnIndex, "高程1", "Height1ColumnIndex", this.rbHeight1ColumnIndex_Click),
                        I(out this.rbHeight2ColumnIndex, "高程2", "Height2ColumnIndex", this.rbHeight2ColumnIndex_Click),
                        I(out this.rbHeight3ColumnIndex, "高程3", "Height3ColumnIndex", this.rbHeight3ColumnIndex_Click),
                        I(out this.rbHeight4ColumnIndex, "高程4", "Height4ColumnIndex", this.rbHeight4ColumnIndex_Click),
                        I(out this.rbDown1ColumnIndex, "沉降1", "Down1ColumnIndex", this.rbDown1ColumnIndex_Click),
                        I(out this.rbDown2ColumnIndex, "沉降2", "Down2ColumnIndex", this.rbDown2ColumnIndex_Click),
                        I(out this.rbDown3ColumnIndex, "沉降3", "Down3ColumnIndex", this.rbDown3ColumnIndex_Click),
                        I(out this.rbDown4ColumnIndex, "沉降4", "Down4ColumnIndex", this.rbDown4ColumnIndex_Click),
                        I(out this.rbTotalDown1ColumnIndex, "累计1", "TotalDown1ColumnIndex", this.rbTotalDown1ColumnIndex_Click),
                        I(out this.rbTotalDown2ColumnIndex, "累计2", "TotalDown2ColumnIndex", this.rbTotalDown2ColumnIndex_Click),
                        I(out this.rbTotalDown3ColumnIndex, "累计3", "TotalDown3ColumnIndex", this.rbTotalDown3ColumnIndex_Click),
                        I(out this.rbHeight0DateCell, "初测日期", "Height0DateCell", this.rbHeight0DateCell_Click),
                        I(out this.rbDate1, "日期1", "Date1", this.rbDate1_Click),
                        I(out this.rbDate2, "日期2", "Date2", this.rbDate2_Click),
                        I(out this.rbDate3, "日期3", "Date3", this.rbDate3_Click),
                        I(out this.rbDate4, "日期4", "Date4", this.rbDate4_Click)))
            });
            // 这组按钮没有任何处理方法，建出字段但不放到标签页上
            P(out this.ribbonPanelBindColor, "设置",
                I(out this.rbBindInfo, "绑定信息", "BindInfo"),
                I(out this.rbZoomTool, "缩放", "ZoomTool"),
                I(out this.rbSetTableNO, "设置表号", "SetTableNO"),
                I(out this.rbLockProtect, "锁定保护", "LockProtect"),
                I(out this.rbLockColor, "锁定颜色", "LockColor"),
                I(out this.ribbonSeparator7, null),
                I(out this.rbSave2, "保存", "Save"));
            // 其余没有处理方法的按钮不显示
            foreach (RibbonItem item in new RibbonItem[] { this.rButtonUndo, this.rButtonRedo, this.rButtonAlignTextLeft, this.rButtonAlignTextMiddle,
                this.rButtonAlignTextRight, this.rButtonTopAlign, this.rButtonMiddleAlign, this.rButtonBottomAlign, this.rbLockAll, this.rButtonRowCount,
                this.rButtonColumnCount, this.rButtonClearBorder, this.rButtonCurrent, this.ribbonButtonTableNO, this.rButtonCurrentTemplet, this.rButtonAllConn })
            {
                item.Visible = false;
            }

            // 下拉项：按文字区分（拖拽填充方式、清除内容）
            this.rComboBoxOption.DropDownItems.AddRange(new RibbonItem[]
            {
                I(out this.rButtonCopy2, "复制", "Copy2"),
                I(out this.rButtonSeries2, "序列", "Series2"),
                I(out this.rButtonControlCopy2, "Ctrl+复制", "ControlCopy2"),
                I(out this.rButtonControlSeries2, "Ctrl+序列", "ControlSeries2")
            });
            this.rComboBoxOption.SelectedItem = this.rButtonCopy2;
            this.rComboBoxOption.DropDownItemClicked += this.rComboBoxOption_DropDownItemClicked;
            this.ribbonButtonClear.DropDownItems.AddRange(new RibbonItem[]
            {
                I(out this.ribbonButton6, "文本", "6"),
                I(out this.ribbonButton7, "形状", "7"),
                I(out this.ribbonButton8, "单元格", "8")
            });
            this.ribbonButtonClear.DropDownItemClicked += this.ribbonButtonClear_DropDownItemClicked;
            this.ribbonComboBoxFontName.DropDownItemClicked += this.ribbonComboBoxFontName_DropDownItemClicked;
            this.ribbonComboBoxFontSize.DropDownItemClicked += this.ribbonComboBoxFontSize_DropDownItemClicked;
            this.rcbRowHead.CheckBoxCheckChanged += this.rcbRowHead_CheckBoxCheckChanged;
            this.rcbColHead.CheckBoxCheckChanged += this.rcbColHead_CheckBoxCheckChanged;
            this.rcbVGridline.CheckBoxCheckChanged += this.rcbVGridline_CheckBoxCheckChanged;
            this.rcbHGridline.CheckBoxCheckChanged += this.rcbHGridline_CheckBoxCheckChanged;
            this.rColorChooserFillColor.Color = Color.White;
            this.rColorChooserFontColor.Color = Color.Black;
            this.ribbonUpDownRowHeight.TextBoxText = "20";
            this.ribbonUpDownColumnWidth.TextBoxText = "60";
            this.rUpDownTableWidth.TextBoxText = "210";
            this.rUpDownTableHeight.TextBoxText = "297";
            this.themeColorPicker1 = new ThemeColorPicker { Visible = false };
            #endregion

            #region 模板树（左）
            this.cbbLibrary = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            this.cbbLibrary.SelectedIndexChanged += this.cbbLibrary_SelectedIndexChanged;
            this.tsbMSelectNode = new ToolStripButton("多选") { CheckOnClick = true, ToolTipText = "多选时不能上移、下移模板" };
            this.toolStripTree = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            this.toolStripTree.Items.Add(this.tsbMSelectNode);
            this.panelTools = new Panel { Dock = DockStyle.Top, Height = 47 };
            this.panelTools.Controls.AddRange(new Control[] { this.toolStripTree, this.cbbLibrary });
            this.tsmiRename = new ToolStripMenuItem("重命名", null, this.tsmiRename_Click);
            this.toolStripMenuItem1 = new ToolStripSeparator { Visible = false };
            this.tsmiDelete = new ToolStripMenuItem("删除") { Visible = false };
            this.contextMenuStripTree = new ContextMenuStrip(this.components);
            this.contextMenuStripTree.Items.AddRange(new ToolStripItem[] { this.tsmiRename, this.toolStripMenuItem1, this.tsmiDelete });
            this.imageListTreeView = new ImageList(this.components) { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            for (int i = 0; i < 16; i++)
            {
                this.imageListTreeView.Images.Add(TreeIcon(i));
            }
            this.tvTemplet = new TreeView { Dock = DockStyle.Fill, ImageList = this.imageListTreeView, ContextMenuStrip = this.contextMenuStripTree };
            this.tvTemplet.AfterSelect += this.tvTemplet_AfterSelect;
            #endregion

            #region 模板表格
            this.nameBox1 = new NameBox { Dock = DockStyle.Left, Width = 80 };
            this.formulaTextBox1 = new FormulaTextBox { Dock = DockStyle.Fill };
            this.formulaTextBox1.FormulaChanged += this.formulaTextBox1_FormulaChanged;
            this.panel3 = new Panel { Dock = DockStyle.Left, Width = 56 };
            DockLeft(this.panel3, Btn(out this.btnFormulaCancel, "×", this.btnFormulaCancel_Click, 28),
                Btn(out this.btnFormulaSet, "√", null, 28), Btn(out this.btnFormulaEdit, "fx", this.btnFormulaEdit_Click, 28));
            this.btnFormulaSet.Visible = false;
            this.FormulaPanel = new Panel { Dock = DockStyle.Top, Height = 23 };
            this.FormulaPanel.Controls.AddRange(new Control[] { this.formulaTextBox1, this.panel3, this.nameBox1 });
            this.fpSpreadTemplet = new FpSpread { Dock = DockStyle.Fill, TabStripInsertTab = false };
            this.fpSpreadTemplet_Sheet1 = new SheetView("Sheet1");
            this.fpSpreadTemplet.Sheets.Add(this.fpSpreadTemplet_Sheet1);
            this.fpSpreadTemplet.SelectionChanged += this.fpSpreadTemplet_SelectionChanged;
            this.fpSpreadTemplet.CellClick += this.fpSpreadTemplet_CellClick;
            // 代码在重设行高、列宽前先 -= 再 +=，初次挂接在这里
            this.fpSpreadTemplet.RowHeightChanged += this.fpSpreadTemplet_RowHeightChanged;
            this.fpSpreadTemplet.ColumnWidthChanged += this.fpSpreadTemplet_ColumnWidthChanged;
            this.panel2 = new Panel { Dock = DockStyle.Fill };
            this.panel2.Controls.AddRange(new Control[] { this.fpSpreadTemplet, this.FormulaPanel });
            // 工作表标签的菜单项没有处理方法，菜单不挂到表格上
            this.sheetTabContextMenu = new ContextMenu(new[]
            {
                this.miSheetTabInsertSheet = new MenuItem("插入工作表"),
                this.miSheetTabAddtoSheet = new MenuItem("追加工作表"),
                this.menuItem1 = new MenuItem("-"),
                this.miSheetTabDeleteSheet = new MenuItem("删除工作表"),
                this.menuItem2 = new MenuItem("-"),
                this.miSheetTabRename = new MenuItem("重命名")
            });
            #endregion

            #region 原始记录项
            this.lvDictOriginalRecord = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, GridLines = true };
            this.lvDictOriginalRecord.Columns.AddRange(new[]
            {
                this.columnHeader1 = new ColumnHeader { Text = "", Width = 24 },
                this.columnHeader2 = new ColumnHeader { Text = "类型", Width = 90 },
                this.columnHeader3 = new ColumnHeader { Text = "项目名称", Width = 360 },
                this.columnHeader4 = new ColumnHeader { Text = "最小数量", Width = 70 },
                this.columnHeader5 = new ColumnHeader { Text = "实际数量", Width = 70 }
            });
            this.lvDictOriginalRecord.DoubleClick += this.lvDictOriginalRecord_DoubleClick;
            this.panel1 = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(2) };
            DockLeft(this.panel1, Btn(out this.btnLoadORItems, "装载", this.btnLoadORItems_Click), Btn(out this.btnGetORItems, "提取", this.btnGetORItems_Click),
                Btn(out this.btnSelectAll, "全选", this.btnSelectAll_Click), Btn(out this.btnDeleteORItem, "删除", this.btnDeleteRecord_Click),
                Btn(out this.btnSaveORItem, "保存", this.btnSaveORItem_Click));
            #endregion

            #region 页面设置
            this.label8 = new Label { Text = "纸张大小", Location = new Point(12, 24), AutoSize = true };
            this.cbbPaperSize = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 20), Width = 120 };
            this.cbbPaperSize.Items.AddRange(new object[] { "A4", "A3" });
            this.groupBox4 = new GroupBox { Text = "纸张", Location = new Point(8, 8), Size = new Size(360, 54) };
            this.groupBox4.Controls.AddRange(new Control[] { this.label8, this.cbbPaperSize });
            this.pictureBox1 = new PictureBox { Image = PageImage(28, 38), Location = new Point(14, 20), Size = new Size(40, 40) };
            this.rbPortrait = new RadioButton { Text = "纵向", Location = new Point(60, 30), Width = 70, Checked = true };
            this.pictureBox2 = new PictureBox { Image = PageImage(38, 28), Location = new Point(150, 20), Size = new Size(40, 40) };
            this.rbLandscape = new RadioButton { Text = "横向", Location = new Point(196, 30), Width = 70 };
            this.groupBox2 = new GroupBox { Text = "方向", Location = new Point(8, 68), Size = new Size(360, 70) };
            this.groupBox2.Controls.AddRange(new Control[] { this.pictureBox1, this.rbPortrait, this.pictureBox2, this.rbLandscape });
            this.groupBox1 = new GroupBox { Text = "页边距（毫米）", Location = new Point(8, 144), Size = new Size(360, 80) };
            MarginBox(this.groupBox1, out this.label4, out this.numLeft, "左", 12, 22);
            MarginBox(this.groupBox1, out this.label5, out this.numRight, "右", 130, 22);
            MarginBox(this.groupBox1, out this.label6, out this.numTop, "上", 12, 50);
            MarginBox(this.groupBox1, out this.label7, out this.numBottom, "下", 130, 50);
            Btn(out this.btnSavePrintInfo, "保存页面设置", this.btnSavePrintInfo_Click, 110).Location = new Point(8, 232);
            #endregion

            #region 更新、合并模板库（窗体加载时移除这两页）
            Btn(out this.btnConnLibrary, "连接库", this.btnConnLibrary_Click).Location = new Point(8, 8);
            Btn(out this.btnInputTemplet, "更新模板", this.btnInputTemplet_Click).Location = new Point(90, 8);
            this.txtDBPath = new TextBox { Location = new Point(8, 10), Width = 300 };
            Btn(out this.btnSelect, "浏览", this.btnSelect_Click).Location = new Point(314, 8);
            Btn(out this.btnMerge, "合并", this.btnMerge_Click).Location = new Point(8, 38);
            #endregion

            #region 标签页、分隔与状态栏
            this.tabPage1 = Page("模板表格", this.panel2);
            this.tabPage2 = Page("原始记录项", this.lvDictOriginalRecord, this.panel1);
            this.tabPage3 = Page("页面设置", this.groupBox4, this.groupBox2, this.groupBox1, this.btnSavePrintInfo);
            this.tabPage4 = Page("更新模板", this.btnConnLibrary, this.btnInputTemplet);
            this.tabPage5 = Page("合并库", this.txtDBPath, this.btnSelect, this.btnMerge);
            this.tabControlTemplet = new TabControl { Dock = DockStyle.Fill };
            this.tabControlTemplet.TabPages.AddRange(new[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5 });
            this.splitContainerTemplet = new SplitContainer { Dock = DockStyle.Fill, Size = new Size(1200, 600), FixedPanel = FixedPanel.Panel1 };
            this.splitContainerTemplet.SplitterDistance = 260;
            this.splitContainerTemplet.Panel1.Controls.AddRange(new Control[] { this.tvTemplet, this.panelTools });
            this.splitContainerTemplet.Panel2.Controls.Add(this.tabControlTemplet);
            this.labelLibraryName = new Label { Dock = DockStyle.Left, AutoSize = true, Padding = new Padding(4) };
            this.labelTempletName = new Label { Dock = DockStyle.Left, AutoSize = true, Padding = new Padding(4) };
            this.labelTableNO = new Label { Dock = DockStyle.Left, AutoSize = true, Padding = new Padding(4) };
            this.labelMessage = new Label { Dock = DockStyle.Right, AutoSize = true, Padding = new Padding(4) };
            this.panelState = new Panel { Dock = DockStyle.Bottom, Height = 22 };
            this.panelState.Controls.AddRange(new Control[] { this.labelMessage, this.labelTableNO, this.labelTempletName, this.labelLibraryName, this.themeColorPicker1 });
            this.panelClientArea = new Panel { Dock = DockStyle.Fill, BackColor = SystemColors.Control };
            this.panelClientArea.Controls.AddRange(new Control[] { this.splitContainerTemplet, this.panelState, this.ribbon1 });
            this.panelCenter.Controls.Add(this.panelClientArea);
            this.panelClientArea.BringToFront();
            #endregion

            this.timerFormLoad = new Timer(this.components);
            this.timerFormLoad.Tick += this.timerFormLoad_Tick;
            this.timerLibrary = new Timer(this.components);
            this.timerLibrary.Tick += this.timerLibrary_Tick;

            this.Name = "frmTempletManage";
            this.FormText = this.Text = "模板管理";
            this.ClientSize = new Size(1280, 800);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowBoxMax = true;
            this.ShowButtonOK = this.ShowButtonCancel = false;
            this.Load += this.frmTempletManage_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 建控件的小工具

        // 建一个功能区项：文字、Tag、单击处理
        private static T I<T>(out T item, string text, object tag = null, EventHandler click = null) where T : RibbonItem, new()
        {
            item = new T { Text = text, Tag = tag };
            if (click != null)
            {
                item.Click += click;
            }
            return item;
        }

        // 小按钮（面板中每列三个）
        private static RibbonItem M(RibbonItem item)
        {
            item.MaxSizeMode = RibbonElementSizeMode.Medium;
            return item;
        }

        private static RibbonItemGroup G(out RibbonItemGroup group, params RibbonItem[] items)
        {
            group = new RibbonItemGroup();
            group.Items.AddRange(items);
            return group;
        }

        private static RibbonPanel P(out RibbonPanel panel, string text, params RibbonItem[] items)
        {
            panel = new RibbonPanel { Text = text };
            panel.Items.AddRange(items);
            return panel;
        }

        private static RibbonTab T(out RibbonTab tab, string text, params RibbonPanel[] panels)
        {
            tab = new RibbonTab { Text = text };
            tab.Panels.AddRange(panels);
            return tab;
        }

        private static Button Btn(out Button button, string text, EventHandler click, int width = 75)
        {
            button = new Button { Text = text, Width = width };
            if (click != null)
            {
                button.Click += click;
            }
            return button;
        }

        // 按给定顺序从左到右停靠
        private static void DockLeft(Control parent, params Control[] controls)
        {
            for (int i = controls.Length - 1; i >= 0; i--)
            {
                controls[i].Dock = DockStyle.Left;
                parent.Controls.Add(controls[i]);
            }
        }

        private static TabPage Page(string text, params Control[] controls)
        {
            TabPage page = new TabPage(text) { UseVisualStyleBackColor = true };
            page.Controls.AddRange(controls);
            return page;
        }

        private static void MarginBox(GroupBox box, out Label label, out NumericUpDown num, string text, int x, int y)
        {
            label = new Label { Text = text, Location = new Point(x, y + 4), AutoSize = true };
            num = new CountUpDown { Location = new Point(x + 24, y), Width = 70, Maximum = 100 };
            box.Controls.AddRange(new Control[] { label, num });
        }

        // 模板树图标：0/1 目录，2/3 表格，14/15 检验批表格（单数为选中时）
        private static Bitmap TreeIcon(int index)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                if (index < 2)
                {
                    g.FillRectangle(Brushes.DarkGoldenrod, 1, 3, 6, 3);
                    g.FillRectangle(index == 0 ? Brushes.Goldenrod : Brushes.Gold, 1, 5, 14, 9);
                }
                else if (index < 4 || index >= 14)
                {
                    Pen pen = index < 4 ? Pens.SteelBlue : Pens.SeaGreen;
                    g.FillRectangle(index % 2 == 0 ? Brushes.White : Brushes.LightCyan, 3, 1, 10, 14);
                    g.DrawRectangle(pen, 3, 1, 10, 14);
                    for (int y = 4; y < 14; y += 3)
                    {
                        g.DrawLine(pen, 5, y, 11, y);
                    }
                }
            }
            return bitmap;
        }

        // 纸张方向示意图
        private static Bitmap PageImage(int width, int height)
        {
            Bitmap bitmap = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Rectangle rc = new Rectangle((40 - width) / 2, (40 - height) / 2, width - 1, height - 1);
                g.FillRectangle(Brushes.White, rc);
                g.DrawRectangle(Pens.DimGray, rc);
            }
            return bitmap;
        }

        #endregion

        /// <summary>
        /// 字体下拉列出本机已装的字体族，字号下拉列出常用字号；字号文字与 float.ToString() 一致，
        /// 以便选区变化时按文字选回
        /// </summary>
        private void LoadFont()
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                // Mono 对同一字体族的每个字体文件各列一项，按名称去重
                this.ribbonComboBoxFontName.DropDownItems.AddRange(fonts.Families.Select(f => f.Name).Distinct().OrderBy(n => n)
                    .Select(n => (RibbonItem)new RibbonButton(n)));
            }
            float[] sizes = { 8, 9, 10, 10.5f, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
            this.ribbonComboBoxFontSize.DropDownItems.AddRange(sizes.Select(s => (RibbonItem)new RibbonButton(s.ToString())));
        }

        /// <summary>
        /// 重命名选中的模板或目录：输入新名称后写回模板库，成功后改树节点文字
        /// </summary>
        private void Rename()
        {
            TreeNode node = this.tvTemplet.SelectedNode;
            TempletTable table = node == null ? null : node.Tag as TempletTable;
            if (table == null)
            {
                return;
            }
            using (frmInput input = new frmInput("重命名", node.Text))
            {
                if (input.ShowDialog(this) != DialogResult.OK || input.ReturnText == node.Text)
                {
                    return;
                }
                string oldName = table.TempletTableName;
                table.TempletTableName = input.ReturnText;
                if (table.UpdateTableName())
                {
                    node.Text = input.ReturnText;
                }
                else
                {
                    table.TempletTableName = oldName;
                    MessageBox.Show(this, "重命名失败，请稍后再试.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
