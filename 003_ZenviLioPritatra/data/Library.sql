-- 模板库 工程管理/Library.jrzl（不加密），由 mkdata.py 生成。
-- 表格模板的内容由 mkdata.py 从 templates/<TempletTableID>.xml 压缩（gzip）后写入 TempletTableObject。

-- 模板树：ParentTempletTableID = 0 的行是一个库的根（每个 LibraryID 一个），其下是目录和表格模板。
-- TempletTableID 在整个表中唯一（新库取 max+1）。
-- TempletTableObjectFileType 存 TableObjectFileType 的整数值：3 = 表格控件自身的 XML，1 = Excel，8 = 目录（无内容）。
-- ImageIndex：0 目录，2 表格。IsStat 为 1 时参与统计。
CREATE TABLE TempletTable (
    TempletTableID             INT PRIMARY KEY,
    ParentTempletTableID       INT,
    TempletTableName           VARCHAR(255),
    TempletTableNO             VARCHAR(50),
    SortID                     INT,
    LibraryID                  INT,
    ImageIndex                 INT,
    CheckoutBindTableID        VARCHAR(100),
    TempletTableObjectFileType INT,
    TempletTableObject         BLOB,
    IsStat                     INT
);
INSERT INTO TempletTable VALUES (1, 0, '广东省建筑工程资料（示例）', '', 0, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (2, 1, '工程管理资料', '', 1, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (3, 2, '工程概况表', 'GD-C1-101', 1, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (4, 2, '施工现场质量管理检查记录', 'GD-C1-102', 2, 15, 2, '', 3, NULL, 0);

-- 每个模板（含库根和目录）一行打印设置；程序读模板时与 TempletTable 按 (LibraryID, TempletTableID) 内连接，
-- 没有这一行的模板既不出现在模板树中，按 ID 读取时也会出错。列与 Update005 相同。
-- 边距单位为毫米；PaperSize 为 'A4'/'A3' 或 PaperSizeType 的整数；枚举列存整数
-- （PrintOrientation 1 = 纵向，PageOrder 1 = 先下后右，PrintType 0 = 全部，PrintNotes 0 = 不打印批注）；
-- 开关列为 0/1。
CREATE TABLE SheetPrintInfo (
    SheetPrintInfoID    VARCHAR      PRIMARY KEY,
    LibraryID           INT,
    TempletTableID      INT,
    SheetIndex          INT,
    PaperSize           VARCHAR (50),
    PrintOrientation    INT,
    PrintLeft           INT,
    PrintRight          INT,
    PrintTop            INT,
    PrintBottom         INT,
    UseSmartPrint       INT,
    ZoomFactor          FLOAT,
    SmartPrintPagesTall INT,
    SmartPrintPagesWide INT,
    HorizontalCenter    INT,
    VerticalCenter      INT,
    PageOrder           INT,
    PrintType           INT,
    PageStart           INT,
    PageEnd             INT,
    ShowColumnHeaders   INT,
    ShowRowHeaders      INT,
    ShowGrid            INT,
    ShowBorder          INT,
    ShowShadows         INT,
    ShowColor           INT,
    UseMax              INT,
    BestFitCols         INT,
    PrintNotes          INT
);
INSERT INTO SheetPrintInfo VALUES ('95ea647b-a0cc-4528-a511-b9b0d42a6820', 15, 1, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('2e84a5fe-402e-4149-8d1d-92dfb36bc4eb', 15, 2, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('3bfc719a-4de9-443f-9937-7e411e61c52f', 15, 3, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('caef38d8-0297-4f84-bcd1-7fe8b2e5d1b9', 15, 4, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);

-- 组卷目录（只用于 LibraryID 15）：第一行是唯一的根，DirectoryType 1 为文件夹，2 为表格；
-- 表格项按 TemletTableNO（原拼写）找到同编号的模板。父目录须先于子目录（按 ParentTempletDirectoryID、SortID 排序读取）。
CREATE TABLE TempletDirectory (
    TempletDirectoryID       INT PRIMARY KEY,
    LibraryID                INT,
    SortID                   INT,
    ParentTempletDirectoryID INT,
    DirectoryText            VARCHAR(255),
    TemletTableNO            VARCHAR(50),
    DirectoryType            INT
);
INSERT INTO TempletDirectory VALUES (1, 15, 0, 0, '组卷目录（示例）', '', 1);
INSERT INTO TempletDirectory VALUES (2, 15, 1, 1, '工程管理资料', '', 1);
INSERT INTO TempletDirectory VALUES (3, 15, 1, 2, '工程概况表', 'GD-C1-101', 2);
INSERT INTO TempletDirectory VALUES (4, 15, 2, 2, '施工现场质量管理检查记录', 'GD-C1-102', 2);

-- 原始记录与国标表的对应（模板管理中生成，暂无数据）
CREATE TABLE DictOriginalRecord2GBTable (
    RecordID       VARCHAR(100) PRIMARY KEY,
    LibraryID      INT,
    TempletTableID INT,
    GBName         VARCHAR(255),
    GBTableNO      VARCHAR(50),
    ItemType       VARCHAR(50),
    ItemSortNO     VARCHAR(20),
    ItemName       VARCHAR(255),
    ItemUnit       VARCHAR(50),
    ItemNumber     VARCHAR(50),
    ItemCheckWay   VARCHAR(255),
    MinCount       VARCHAR(20),
    TrueCount      VARCHAR(20)
);
