-- 空白工程 工程管理/NewEngineering.jrzl：新建工程由它而来，也就是工程文件（*.jrzl）的完整结构。由 mkdata.py 生成。

-- 工程信息：每项一行，全部行共用一个工程 ID（EnginnerID，原拼写）。ClassName1 为分类，ClassName2 为项目名，
-- ClassValue 为填写的值。表格中标记为 "1,<ClassCode>" 的单元格填入该项的值；模板管理按 ClassName2
-- 自动标记（如“工程名称”“施工单位名称”）。程序按 ClassName1SortID、ClassName2SortID 排序读取。
-- 打开工程时先读本表检查密码，所以每个工程文件都必须有它。
CREATE TABLE EngineerInfo (
    EnginnerID       VARCHAR(100),
    ClassCode        VARCHAR(20),
    ClassName1       VARCHAR(100),
    ClassName2       VARCHAR(100),
    ClassValue       VARCHAR,
    ClassName1SortID INT,
    ClassName2SortID INT
);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0101', '工程基本信息', '工程名称', '', 1, 1);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0102', '工程基本信息', '工程编号', '', 1, 2);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0103', '工程基本信息', '单位子单位工程名称', '', 1, 3);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0104', '工程基本信息', '工程地址', '', 1, 4);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0105', '工程基本信息', '工程结构', '', 1, 5);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0106', '工程基本信息', '建筑面积', '', 1, 6);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0107', '工程基本信息', '层数', '', 1, 7);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0108', '工程基本信息', '施工许可证号', '', 1, 8);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0109', '工程基本信息', '开工日期', '', 1, 9);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0110', '工程基本信息', '竣工日期', '', 1, 10);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0201', '建设单位', '建设单位名称', '', 2, 1);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0202', '建设单位', '建设项目负责人', '', 2, 2);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0301', '勘察单位', '勘察单位名称', '', 3, 1);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0302', '勘察单位', '勘察项目负责人', '', 3, 2);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0401', '设计单位', '设计单位名称', '', 4, 1);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0402', '设计单位', '设计项目负责人', '', 4, 2);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0501', '监理单位', '监理单位名称', '', 5, 1);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0502', '监理单位', '总监理工程师', '', 5, 2);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0503', '监理单位', '专业监理工程师', '', 5, 3);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0601', '施工单位', '总承包单位名称', '', 6, 1);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0602', '施工单位', '总承包项目负责人', '', 6, 2);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0603', '施工单位', '施工单位名称', '', 6, 3);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0604', '施工单位', '施工项目负责人', '', 6, 4);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0605', '施工单位', '施工技术负责人', '', 6, 5);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0606', '施工单位', '项目经理', '', 6, 6);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0701', '分包单位', '分包单位名称', '', 7, 1);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0702', '分包单位', '分包项目负责人', '', 7, 2);
INSERT INTO EngineerInfo VALUES ('e678e552-ccaa-49a2-b5d8-87596b388972', 'e0703', '分包单位', '分包技术负责人', '', 7, 3);

-- 工程使用的模板库（EnginneringID 为工程 ID，原拼写）。新建工程时写入所选的库
CREATE TABLE LibraryEnginnering (
    EnginneringID    VARCHAR(100),
    LibraryID        INT,
    LibraryShortName VARCHAR(255)
);

-- 用户表格：TableObject / CheckoutTableObject 为 gzip 压缩的表格，*FileType 为 TableObjectFileType 的整数值。
-- TempletTableID 为模板库中的 ID（整数）或用户模板的 GUID。TableType 1 普通表格、2 用户模板；
-- IsDelete 0 正常、1 在回收站、2 已删除；IsGroupDirectory 1 为组卷目录中的表格。
CREATE TABLE UserTableInfo (
    UserTableInfoID             VARCHAR(100) PRIMARY KEY,
    LibraryID                   INT,
    TempletTableID              VARCHAR(100),
    ParentNodeID                VARCHAR(100),
    TableText                   VARCHAR(255),
    TableObject                 BLOB,
    TableObjectFileType         INT,
    CheckoutTableObject         BLOB,
    CheckoutTableObjectFileType INT,
    TableType                   INT,
    IsDelete                    INT,
    LastModifyDatetime          VARCHAR(30),
    CreateDatetime              VARCHAR(30),
    ImageIndex                  INT,
    SortID                      INT,
    IsGroupDirectory            INT
);

-- 用户建的文件夹（IsDelete 0/1）
CREATE TABLE UserFolder (
    LibraryID      INT,
    FolderID       VARCHAR(100) PRIMARY KEY,
    ParentFolderID VARCHAR(100),
    FolderText     VARCHAR(255),
    ImageIndex     INT,
    SortID         INT,
    IsDelete       INT
);

-- 检验批汇总树（分部、子分部、分项）；CheckoutID 取 max+1
CREATE TABLE Checkout (
    CheckoutID                 INT PRIMARY KEY,
    EngineerID                 VARCHAR(100),
    TempletTableID             VARCHAR(100),
    LibraryID                  INT,
    ParentNodeID               VARCHAR(100),
    ParentCheckoutID           INT,
    TempletTableName           VARCHAR(255),
    TempletTableNO             VARCHAR(50),
    ImageIndex                 INT,
    SortID                     INT,
    TempletTableObject         BLOB,
    TempletTableObjectFileType INT,
    IsStat                     INT,
    CheckoutBindTableID        VARCHAR(100)
);

-- 检验批的原始记录行
CREATE TABLE OriginalRecord (
    OriginalRecordID VARCHAR(100) PRIMARY KEY,
    UserTableInfoID  VARCHAR(100),
    SortID           INT,
    CheckAcceptNO    VARCHAR(100),
    CheckTestItem    VARCHAR(255),
    CheckTestPart    VARCHAR(255),
    CheckAcceptFix   VARCHAR(255),
    BuildFix         VARCHAR(255),
    CheckTestRecord  VARCHAR(255),
    Notice           VARCHAR(255)
);

-- 电子签名（图片字节）
CREATE TABLE ESignature (
    SignatureID    VARCHAR(100) PRIMARY KEY,
    TypeCode       VARCHAR(20),
    TypeName       VARCHAR(50),
    Name           VARCHAR(50),
    SignatureImage BLOB
);

-- 工程设置，只有一行。程序按文本 "true" 判断，所以用 BOOLEAN（读出为 True/False）
CREATE TABLE EngineerSet (
    AutoNumber           BOOLEAN,
    AutoReportCheckTable BOOLEAN
);
INSERT INTO EngineerSet VALUES (1, 0);

-- 表格中插入的 CAD 图片
CREATE TABLE TableCADImage (
    ImageID    VARCHAR(100) PRIMARY KEY,
    LibraryID  INT,
    TableNO    VARCHAR(50),
    SheetIndex INT,
    CellTAG    VARCHAR(100),
    CADImage   BLOB
);

-- 工程文件的版本（程序打开时若没有此表会建表并给 UserTableInfo 加 IsGroupDirectory）
CREATE TABLE NewSystemSet (
    NewID       VARCHAR,
    SoftwartVer VARCHAR
);
INSERT INTO NewSystemSet VALUES ('1', '2018.03.14');
