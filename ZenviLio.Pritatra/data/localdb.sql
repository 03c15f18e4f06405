-- 本机数据库 工程管理/localdb.jrzl：本机设置、最近打开的工程、常用信息等。
-- 结构为升级链 Update001…Update009 执行完后的样子（SoftwartVer = '0.09'），由 mkdata.py 生成。

-- 本机设置，只有一行（LocalSystemSet 类读第一行，更新语句没有 where）
-- 三个路径为空时程序首次运行会填入默认打印机、工程目录和桌面并保存
CREATE TABLE LocalSystemSet (
    EngineerOpenDefaultPath VARCHAR(300),
    SaveAsETCDefaultPath    VARCHAR(300),
    DefaultPrinter          VARCHAR(255),
    SoftwartVer             VARCHAR,
    EngineFileBackupCount   INT,
    LatelyZLCount           INT,
    ShowTMButton            INT,
    EngineAutoSave          INT
);
INSERT INTO LocalSystemSet VALUES ('', '', '', '0.09', 8, 8, 1, 20);

-- 本机建过的工程及其密码（Update008 由 LocalEngineerPW 改名并加三列）
CREATE TABLE LocalEngineer (
    EngineerID   VARCHAR(100),
    EngineerPW   VARCHAR(255),
    LibraryID    INT,
    EngineerNO   VARCHAR(255),
    EngineerName VARCHAR(255)
);

-- 最近打开的工程文件
CREATE TABLE LocalLatelyZL (
    Utilitytime VARCHAR(30),
    ZLLocation  VARCHAR(500)
);

-- 在线登录记录（UserRight 为 UserRightType 的整数值）。不放任何行：当天的记录会跳过登录
CREATE TABLE LocalUserInfo (
    LastLoginTime VARCHAR(30),
    UserRight     INT,
    PhoneNumber   VARCHAR(20)
);

-- 用户保存的表格范例（表格内容为 gzip 压缩的表格文件）
CREATE TABLE LocalExample (
    ExampleID                  VARCHAR(100) PRIMARY KEY,
    LibraryID                  INT,
    ExampleText                VARCHAR(255),
    TempletTableID             VARCHAR(100),
    ExampleTableObject         BLOB,
    ExampleTableObjectFileType INT
);

-- 新建检验批时的部位选择（Update002 建表并写入，按位置插入，列顺序不能变）
CREATE TABLE LocalConstruction (
    ConstructionID VARCHAR       PRIMARY KEY,
    Text           VARCHAR(250),
    Sort           INT
);
CREATE TABLE LocalBuilding (
    BuildingID VARCHAR       PRIMARY KEY,
    Text       VARCHAR(250),
    Sort       INT
);
CREATE TABLE LocalFloor (
    FloorID VARCHAR       PRIMARY KEY,
    Text    VARCHAR(250),
    Sort    INT
);
CREATE TABLE LocalPartStyle (
    PartStyleID VARCHAR       PRIMARY KEY,
    Text        VARCHAR(250),
    Sort        INT
);
INSERT INTO LocalPartStyle VALUES ('f3bbcd68-9ebc-4ed5-8fc2-5f2c1ca832b9', '楼层~施工段~构件', 1);
INSERT INTO LocalPartStyle VALUES ('2097f8fa-33b4-4e11-ae58-4e8476c8c9b1', '楼层~施工段~构件~分部分项', 1);
INSERT INTO LocalFloor VALUES ('e429515f-87ed-4b6e-b3e7-c963908c010c', '地下三层', 1);
INSERT INTO LocalFloor VALUES ('74f4e426-76c8-453c-83cf-58a18875618c', '地下二层', 2);
INSERT INTO LocalFloor VALUES ('b1fc601c-7976-473e-b77f-fa8592d79e86', '地下一层', 3);
INSERT INTO LocalFloor VALUES ('62c81c3d-6178-4851-bfb0-ab79baac9869', '第一层', 4);
INSERT INTO LocalFloor VALUES ('fbc9159d-294b-41ae-b7ae-909dcde23874', '第二层', 5);
INSERT INTO LocalFloor VALUES ('0fd7e0e2-9089-4fa9-b2c0-d3aedc6a7049', '第三层', 6);
INSERT INTO LocalBuilding VALUES ('83ec3517-2807-4621-8ade-e523b3aa2f8c', '第一段', 1);
INSERT INTO LocalBuilding VALUES ('95856f1f-df10-4887-b64f-f021853a58fd', '第二段', 2);
INSERT INTO LocalBuilding VALUES ('845e8dba-dc2b-4707-837c-e7121ad066c1', '第三段', 3);
INSERT INTO LocalBuilding VALUES ('ecd959ad-72a8-479f-a912-c08a733ec442', '第四段', 4);
INSERT INTO LocalBuilding VALUES ('be6d898e-8809-4eae-a64e-af724975f2c5', '第五段', 5);
INSERT INTO LocalBuilding VALUES ('82571b12-e1ec-439f-b58b-2803c4e08027', '第六段', 6);
INSERT INTO LocalBuilding VALUES ('97a55ad6-920d-4062-92f8-11aaa9e2fb0f', '第七段', 7);
INSERT INTO LocalBuilding VALUES ('6992377f-32f6-45fd-be99-71f2b4f499c7', '第八段', 8);
INSERT INTO LocalBuilding VALUES ('ba0a24b5-d166-4f0c-addb-b995a681f830', '第九段', 9);
INSERT INTO LocalBuilding VALUES ('87148eb7-bbcd-46de-b303-495675ea11bf', '第十段', 10);
INSERT INTO LocalConstruction VALUES ('05a31382-9e58-437d-a844-e4bd33c650e8', '墙', 1);
INSERT INTO LocalConstruction VALUES ('7ac20dc3-5a33-4028-9c1d-87583496e1dd', '梁', 2);
INSERT INTO LocalConstruction VALUES ('76c4aa58-2415-4ff6-a84a-6e4aa43406f7', '板', 3);
INSERT INTO LocalConstruction VALUES ('ab4eecb4-f5a3-454c-8d03-93a712b1678f', '柱', 4);

-- 通用信息（施工方常用选项）。单元格标记 "5,<NodeCode>" 按编码取 NodeContent，
-- 每行一个选项。ParentNodeID 为 -1 的是顶层节点；父节点必须先于子节点插入（程序按读出顺序建树）
CREATE TABLE LocalCommonInfo (
    NodeID       VARCHAR(100) PRIMARY KEY,
    ParentNodeID VARCHAR(100),
    NodeText     VARCHAR(255),
    NodeContent  VARCHAR,
    NodeCode     VARCHAR(20)
);
INSERT INTO LocalCommonInfo VALUES ('910a6add-6e6c-482d-a9cc-c13fcfa492b8', '-1', '混凝土强度等级', 'C15
C20
C25
C30
C35
C40', 'c0101');
INSERT INTO LocalCommonInfo VALUES ('96a7d892-4224-4a6a-a859-73af720935f6', '-1', '混凝土密度', '普通混凝土
轻骨料混凝土
重混凝土', 'c0102');
INSERT INTO LocalCommonInfo VALUES ('098dade0-1717-4972-a62a-9a25ca5f8349', '-1', '砂浆强度等级', 'M5
M7.5
M10
M15
M20', 'c0201');
INSERT INTO LocalCommonInfo VALUES ('3b87ef63-e148-4124-bde1-9455abca8c92', '-1', '天气', '晴
多云
阴
小雨
中雨', 'c0300');
INSERT INTO LocalCommonInfo VALUES ('d8850001-7701-4016-b05c-516dc7cd5b55', '-1', '工种', '木工
钢筋工
混凝土工
砌筑工
抹灰工
电工', 'c0400');
INSERT INTO LocalCommonInfo VALUES ('5f0c1c4e-2b7a-4d55-9a51-0d7c3f1e8a26', '-1', '检查人员', '质量检查员
施工员
专业监理工程师', 'c0500');

-- 系统信息（验收结论等用语）。单元格标记 "4,<NodeCode>"；分组节点没有编码和内容。
-- 编码与 Update006 的规则一致（按 NodeText 或 NodeID），最后是 Update006 插入的“评定结果设置”
CREATE TABLE LocalSystemInfo (
    NodeID       VARCHAR(100) PRIMARY KEY,
    ParentNodeID VARCHAR(100),
    NodeText     VARCHAR(255),
    NodeContent  VARCHAR,
    NodeCode     VARCHAR(20)
);
INSERT INTO LocalSystemInfo VALUES ('81b14db8-21e2-4ec6-bf00-88fe26d6bdff', '-1', '检验批验收用语', '', '');
INSERT INTO LocalSystemInfo VALUES ('868e5a60-51fc-4b4c-91c0-0565dd863e35', '81b14db8-21e2-4ec6-bf00-88fe26d6bdff', '施工单位检查结果', ' 
符合要求
基本符合要求
不符合要求', 's0101');
INSERT INTO LocalSystemInfo VALUES ('065028f2-63c4-4195-b913-756d3bba6786', '81b14db8-21e2-4ec6-bf00-88fe26d6bdff', '监理单位验收结论', ' 
合格
同意验收
不同意验收', 's0102');
INSERT INTO LocalSystemInfo VALUES ('4282132c-596c-4a83-afd6-5717d35b6bdb', '81b14db8-21e2-4ec6-bf00-88fe26d6bdff', '施工单位检查评定记录', ' 
符合要求
不符合要求', 's0117');
INSERT INTO LocalSystemInfo VALUES ('3e544ec9-96c7-4c63-9169-8d458dece6e1', '81b14db8-21e2-4ec6-bf00-88fe26d6bdff', '监理（建设）单位验收记录', ' 
合格
不合格', 's0118');
INSERT INTO LocalSystemInfo VALUES ('c783c1de-efbd-4e1b-be67-f5416f1bb9e3', '-1', '分项工程验收用语', '', '');
INSERT INTO LocalSystemInfo VALUES ('b5df1ee4-4979-4053-b795-57241a778905', 'c783c1de-efbd-4e1b-be67-f5416f1bb9e3', '检查结论（监理建设单位）', ' 
合格
同意验收
不同意验收', 's0201');
INSERT INTO LocalSystemInfo VALUES ('0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '-1', '单位工程验收用语', '', '');
INSERT INTO LocalSystemInfo VALUES ('55947920-6d59-4f19-a4e6-c5fe190f3b50', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '验收结论（分部工程）', ' 
符合要求
同意验收', 's030101');
INSERT INTO LocalSystemInfo VALUES ('fcc963dd-732b-42b8-8854-b351b852be73', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '验收结论（控制资料核查）', ' 
资料齐全
符合要求
同意验收', 's030102');
INSERT INTO LocalSystemInfo VALUES ('9f1a711a-80f1-483f-b7f4-38b4c2fe2fdb', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '验收结论（安全和使用功能核查及抽查结果）', ' 
符合要求
同意验收', 's030103');
INSERT INTO LocalSystemInfo VALUES ('77fe10b4-6be2-4ddb-9fb7-526b714043e1', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '验收结论（观感质量验收）', ' 
好
一般
差', 's030104');
INSERT INTO LocalSystemInfo VALUES ('dbf10665-42c3-4f49-933a-6065b49ff2b7', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '验收结论（综合验收结论）', ' 
合格
同意验收', 's030105');
INSERT INTO LocalSystemInfo VALUES ('5d744776-a74a-4e40-a6c7-b3ed41ae3917', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '资料核查意见', ' 
资料齐全
资料基本齐全
资料不齐全', 's030201');
INSERT INTO LocalSystemInfo VALUES ('068a998d-2d5b-44fa-8e32-1cb51a15a44c', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '资料核查结论', ' 
同意
不同意', 's030202');
INSERT INTO LocalSystemInfo VALUES ('32e81cb0-9753-4b51-817e-35266417884c', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '功能抽查意见', ' 
符合要求
不符合要求', 's030301');
INSERT INTO LocalSystemInfo VALUES ('e4f2863d-a5b9-4b0d-b9ac-1f3985d6c90a', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '功能抽查结论', ' 
同意
不同意', 's030302');
INSERT INTO LocalSystemInfo VALUES ('accad5d2-d3c1-4a6e-a7b4-6f5fb33d0f4e', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '观感质量综合评价', ' 
好
一般
差', 's030401');
INSERT INTO LocalSystemInfo VALUES ('2cc53bb7-0d7d-40e5-a530-efbd390ad040', '0bdfff7b-ce06-43bc-b5ee-3cd5d7499dfc', '检查结论', ' 
合格
不合格', 's030402');
INSERT INTO LocalSystemInfo VALUES ('cb2c124f-dbef-4e06-ab7c-ef1ecaa46bf5', '-1', '分部工程验收用语', '', '');
INSERT INTO LocalSystemInfo VALUES ('8a0ed35f-03ad-4c82-8dc9-91d26c86ea3d', 'cb2c124f-dbef-4e06-ab7c-ef1ecaa46bf5', '监理建设单位验收结论', ' 
合格
同意验收
不同意验收', 's0401');
INSERT INTO LocalSystemInfo VALUES ('92399dc2-d8e9-4f9a-85c5-7775d0b0dd94', 'cb2c124f-dbef-4e06-ab7c-ef1ecaa46bf5', '检查结论（施工单位）', ' 
符合要求
不符合要求', 's0402');
INSERT INTO LocalSystemInfo VALUES ('5ddae828-ae6c-448c-8e32-f21bf6606d6e', 'cb2c124f-dbef-4e06-ab7c-ef1ecaa46bf5', '验收意见（监理单位）', ' 
同意验收
不同意验收', 's0403');
INSERT INTO LocalSystemInfo VALUES ('ffc0400d-0367-41f0-80f6-8d8945e71f7e', '-1', '子分部工程验收用语', '', '');
INSERT INTO LocalSystemInfo VALUES ('25323a83-d975-4643-976a-54e5b0e71641', 'ffc0400d-0367-41f0-80f6-8d8945e71f7e', '验收意见验收意见 （子分部（分项）工程）', ' 
合格
同意验收', 's0601');
INSERT INTO LocalSystemInfo VALUES ('50024f2d-188f-4436-9ad7-969555952638', 'ffc0400d-0367-41f0-80f6-8d8945e71f7e', '验收意见验收意见 （质量控制资料）', ' 
资料齐全
同意验收', 's0602');
INSERT INTO LocalSystemInfo VALUES ('3dc99338-b879-4745-bd68-a9610eb109b3', 'ffc0400d-0367-41f0-80f6-8d8945e71f7e', '验收意见验收意见 （检验报告安全和功能）', ' 
符合要求
同意验收', 's0603');
INSERT INTO LocalSystemInfo VALUES ('d18522a5-420a-415a-b8c8-d5304025a58e', 'ffc0400d-0367-41f0-80f6-8d8945e71f7e', '验收意见验收意见 （观感质量）', ' 
好
一般
差', 's0604');
INSERT INTO LocalSystemInfo VALUES ('0fcfd5f8-ab08-427f-94e3-ed9cbb3b6dcd', 'ffc0400d-0367-41f0-80f6-8d8945e71f7e', '验收意见（综合）', ' 
同意验收
不同意验收', 's0605');
INSERT INTO LocalSystemInfo VALUES ('0d436fd5-74a8-4611-91ad-6ea56e1c7d06', '-1', '评定结果设置', '', '');
INSERT INTO LocalSystemInfo VALUES ('55019dbc-1d42-41c5-b38c-e0c67b3bec4b', '0d436fd5-74a8-4611-91ad-6ea56e1c7d06', '施工单位检查评定结果', ' 
主控项目全部符合要求, 一般项目满足规范要求, 本检验符合要求。
所含检验批无遗漏，各检验批所覆盖的区段和所含内容无遗漏，所查检验批全部合格
不同意验收
同意验收
同意
不同意', 'sm_result');
INSERT INTO LocalSystemInfo VALUES ('a8347004-bc2d-41b2-bc59-4902d20fbb2e', '0d436fd5-74a8-4611-91ad-6ea56e1c7d06', '监理(建设)单位验收结论', ' 
主控项目全部合格，一般项目满足规范要求，本检验批合格。
不同意验收
同意验收
同意
不同意', 'stb_result');
INSERT INTO LocalSystemInfo VALUES ('3538d8dd-27f7-48e9-97fd-76d66c3bdf35', '0d436fd5-74a8-4611-91ad-6ea56e1c7d06', '建设单位评定结论', ' 
同意验收
不同意验收', 'js_result');
