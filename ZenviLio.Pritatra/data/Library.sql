-- 模板库 工程管理/Library.jrzl（不加密），由 mkdata.py 生成。
-- 表格模板的内容由 mkdata.py 从 templates/<TempletTableID>.xml 压缩（gzip）后写入 TempletTableObject。

-- 模板树：ParentTempletTableID = 0 的行是一个库的根（每个 LibraryID 一个），其下是目录和表格模板。
-- TempletTableID 在整个表中唯一（新库取 max+1）。
-- TempletTableObjectFileType 存 TableObjectFileType 的整数值：3 = 表格控件自身的 XML，1 = Excel，8 = 目录（无内容）。
-- ImageIndex：0 目录，2 表格，14 检验批表格（新建时选部位，带报验表）。IsStat 为 1 时参与统计。
-- 读库时按 ParentTempletTableID、SortID 排序建树，所以上级的 ID 要小于下级的 ID；同级的 SortID 从 1 起。
-- 程序按名称找几个特别的节点：第七章（C5）目录及其“第一节”（分部 → 子分部 → 检验批），
-- “…工程质量验收记录”（分部分项汇总）、“工程验收检测报审表”（报验表）、“检验批现场验收检查测试原始记录”。
-- 检验批的名称为“表号 名称检验批质量验收记录”；库 11（安全资料）的表格名称以表号开头（评分汇总按名称中的表号归类）。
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
INSERT INTO TempletTable VALUES (5, 2, '混凝土、砂浆强度评定', '', 3, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (6, 1, '施工测量记录', '', 2, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (7, 1, '第七章 检验批、分项、分部（子分部）工程施工质量及分户验收用表（C5）', '', 3, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (8, 7, '第一节 检验批施工质量验收记录用表', '', 1, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (9, 7, '第二节 分项、分部工程验收用表', '', 2, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (10, 7, '第三节 检验批报验及原始记录用表', '', 3, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (11, 8, '02 主体结构', '', 1, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (12, 11, '0201 混凝土结构', '', 1, 15, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (13, 5, '标准养护混凝土试块抗压强度汇总表', 'GD-C1-331', 1, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (14, 5, '同条件养护混凝土试块抗压强度汇总表', 'GD-C1-332', 2, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (15, 5, '砂浆试块抗压强度汇总表', 'GD-C1-333', 3, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (16, 5, '混凝土抗压强度统计、评定记录', 'GD-C1-334', 4, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (17, 5, '砌筑砂浆抗压强度统计、评定记录', 'GD-C1-335', 5, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (18, 6, '建筑物沉降观测记录', 'GD-C4-6320', 1, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (19, 12, 'GD-C5-7211 模板安装检验批质量验收记录', 'GD-C5-7211', 1, 15, 14, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (20, 12, 'GD-C5-7212 钢筋原材料检验批质量验收记录', 'GD-C5-7212', 2, 15, 14, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (21, 9, '分项工程质量验收记录', 'GD-C5-801', 1, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (22, 9, '子分部（子系统）工程质量验收记录', 'GD-C5-802', 2, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (23, 9, '分部（系统）工程质量验收记录', 'GD-C5-803', 3, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (24, 10, '工程验收检测报审表', 'GD-C5-901', 1, 15, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (25, 10, '检验批现场验收检查测试原始记录', 'GD-C5-902', 2, 15, 2, '', 3, NULL, 0);
-- 库 11：安全资料（程序只在库 11 中按 "GDAQ" 读表号，安全检查评分汇总用它）
INSERT INTO TempletTable VALUES (100, 0, '广东省建设工程安全资料（示例）', '', 0, 11, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (101, 100, '建筑施工安全检查评分', '', 1, 11, 0, '', 8, NULL, 0);
INSERT INTO TempletTable VALUES (102, 101, 'GDAQ2030301 建筑施工安全检查评分汇总表', 'GDAQ2030301', 1, 11, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (103, 101, 'GDAQ2030302 安全管理检查评分表', 'GDAQ2030302', 2, 11, 2, '', 3, NULL, 0);
INSERT INTO TempletTable VALUES (104, 101, 'GDAQ2030303 文明施工检查评分表', 'GDAQ2030303', 3, 11, 2, '', 3, NULL, 0);

-- 每个模板（含库根和目录）一行打印设置；程序读模板时与 TempletTable 按 (LibraryID, TempletTableID) 内连接，
-- 没有这一行的模板既不出现在模板树中，按 ID 读取时也会出错。列与 Update005 相同。
-- 边距单位为毫米；PaperSize 为 'A4'/'A3' 或 PaperSizeType 的整数；枚举列存整数
-- （PrintOrientation 1 = 纵向、2 = 横向，PageOrder 1 = 先下后右，PrintType 0 = 全部，PrintNotes 0 = 不打印批注）；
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
INSERT INTO SheetPrintInfo VALUES ('ee79d264-4504-4cac-ba96-1808a267b992', 15, 5, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('b11427b9-bf05-4637-9f71-b302b3d18fec', 15, 6, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('d93bf278-6b99-4819-aa86-48048606970a', 15, 7, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('38277d9c-9050-4aba-a418-24f57e778312', 15, 8, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('cfac230c-2d19-4439-bff0-6be8883c5491', 15, 9, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('13e70f68-d0d5-4e47-85ed-6c9b4f4947d7', 15, 10, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('d122e8b0-2451-40e9-ad59-c93886c8f370', 15, 11, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('5a04754c-8bf5-46ab-aaf3-e55d99edc1fe', 15, 12, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('77fdc45b-cb80-4245-8761-66fe1d5fbfc1', 15, 13, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('758fdbbf-9c36-427a-9a0e-fd66c81ceee1', 15, 14, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('ca228db9-c266-4e87-bb26-7388ec719d4e', 15, 15, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('b31a1daf-7d88-44b8-bfa9-58a41c81f4d8', 15, 16, 0, 'A4', 2, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('799ee1a4-430d-4bc8-a734-dda97d54cac2', 15, 17, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('6e994877-31d6-405a-83d3-8f7b8dac8660', 15, 18, 0, 'A4', 2, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('55983628-00f9-4690-9040-5efb9255da58', 15, 19, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('50e3b3f6-d602-4fd7-88d0-fba8cea1eee2', 15, 20, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('b870a967-6129-40c4-a1e1-a0f28ef9e38b', 15, 21, 0, 'A4', 2, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('5387672e-99c6-41ee-a41a-5a7d8fe4d48f', 15, 22, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('4614c2c1-7abc-416f-af5a-48c5627880fe', 15, 23, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('7dbe5957-5499-4e3d-9c40-a9e240fc211c', 15, 24, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('4b7016b7-dfbe-453e-9ed2-7fc3cd653d43', 15, 25, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('ac8d4cac-607c-44ac-acc3-fbe90b575899', 11, 100, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('30800bfb-fb69-47f2-bcde-8b08aa068dd6', 11, 101, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('38d901af-4052-49bc-bda2-2cf5d8eae260', 11, 102, 0, 'A4', 2, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('2c59c117-796c-4152-b990-a83dda59a80f', 11, 103, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);
INSERT INTO SheetPrintInfo VALUES ('d2f04b37-d4c7-4c6e-ba63-3da10e63f9e3', 11, 104, 0, 'A4', 1, 20, 10, 15, 15, 0, 1.0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0);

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
INSERT INTO TempletDirectory VALUES (5, 15, 2, 1, '施工试验记录', '', 1);
INSERT INTO TempletDirectory VALUES (6, 15, 1, 5, '标准养护混凝土试块抗压强度汇总表', 'GD-C1-331', 2);
INSERT INTO TempletDirectory VALUES (7, 15, 2, 5, '同条件养护混凝土试块抗压强度汇总表', 'GD-C1-332', 2);
INSERT INTO TempletDirectory VALUES (8, 15, 3, 5, '砂浆试块抗压强度汇总表', 'GD-C1-333', 2);
INSERT INTO TempletDirectory VALUES (9, 15, 4, 5, '混凝土抗压强度统计、评定记录', 'GD-C1-334', 2);
INSERT INTO TempletDirectory VALUES (10, 15, 5, 5, '砌筑砂浆抗压强度统计、评定记录', 'GD-C1-335', 2);
INSERT INTO TempletDirectory VALUES (11, 15, 3, 1, '施工测量记录', '', 1);
INSERT INTO TempletDirectory VALUES (12, 15, 1, 11, '建筑物沉降观测记录', 'GD-C4-6320', 2);
INSERT INTO TempletDirectory VALUES (13, 15, 4, 1, '施工质量验收记录', '', 1);
INSERT INTO TempletDirectory VALUES (14, 15, 1, 13, '模板安装检验批质量验收记录', 'GD-C5-7211', 2);
INSERT INTO TempletDirectory VALUES (15, 15, 2, 13, '钢筋原材料检验批质量验收记录', 'GD-C5-7212', 2);
INSERT INTO TempletDirectory VALUES (16, 15, 3, 13, '工程验收检测报审表', 'GD-C5-901', 2);
INSERT INTO TempletDirectory VALUES (17, 15, 4, 13, '检验批现场验收检查测试原始记录', 'GD-C5-902', 2);
INSERT INTO TempletDirectory VALUES (18, 15, 5, 13, '分项工程质量验收记录', 'GD-C5-801', 2);
INSERT INTO TempletDirectory VALUES (19, 15, 6, 13, '子分部（子系统）工程质量验收记录', 'GD-C5-802', 2);
INSERT INTO TempletDirectory VALUES (20, 15, 7, 13, '分部（系统）工程质量验收记录', 'GD-C5-803', 2);

-- 原始记录与国标表的对应：每个检验批模板（TempletTableID）一组检查项目，生成原始记录时列出（GBTableNO 为条文号）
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
INSERT INTO DictOriginalRecord2GBTable VALUES ('50755a80-c590-4bc5-b218-1a9ec5bd8291', 15, 19, 'GB 50204-2015', '4.2.1', '主控项目', '1', '模板及支架用材料', '', '', '', '1', '1');
INSERT INTO DictOriginalRecord2GBTable VALUES ('d763f57a-8887-4aa4-b91e-6ac80727000d', 15, 19, 'GB 50204-2015', '4.2.2', '主控项目', '2', '模板及支架的安装', '', '', '', '1', '1');
INSERT INTO DictOriginalRecord2GBTable VALUES ('678a60ab-21dd-4f6f-a8f4-e4875764ebc6', 15, 19, 'GB 50204-2015', '4.2.3', '主控项目', '3', '后浇带处的模板及支架', '', '', '', '1', '1');
INSERT INTO DictOriginalRecord2GBTable VALUES ('2097d68c-332b-41d5-bcdc-9f31247e4d5b', 15, 19, 'GB 50204-2015', '4.2.5', '一般项目', '4', '模板安装的一般要求', '', '', '', '1', '1');
INSERT INTO DictOriginalRecord2GBTable VALUES ('a0ad7e5d-6293-4bbc-a892-ec391477a281', 15, 19, 'GB 50204-2015', '4.2.6', '一般项目', '5', '隔离剂的品种和涂刷', '', '', '', '1', '1');
INSERT INTO DictOriginalRecord2GBTable VALUES ('c325cda8-d001-4b2b-8483-3ed2e6633715', 15, 20, 'GB 50204-2015', '5.2.1', '主控项目', '1', '钢筋的力学性能和重量偏差', '', '', '', '1', '1');
INSERT INTO DictOriginalRecord2GBTable VALUES ('bc41be6e-32b2-4f5a-8e9d-3691dd9be732', 15, 20, 'GB 50204-2015', '5.2.3', '主控项目', '2', '抗震用钢筋的强屈比', '', '', '', '1', '1');
INSERT INTO DictOriginalRecord2GBTable VALUES ('0e965e62-3984-4475-a150-7a1d26267f57', 15, 20, 'GB 50204-2015', '5.2.4', '一般项目', '3', '钢筋外观质量', '', '', '', '1', '1');
INSERT INTO DictOriginalRecord2GBTable VALUES ('1f05e291-1ed8-46d6-bfc2-b7c8a12338ed', 15, 20, 'GB 50204-2015', '5.2.5', '一般项目', '4', '成型钢筋的外观质量和尺寸偏差', '', '', '', '1', '1');
