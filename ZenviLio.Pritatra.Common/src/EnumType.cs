namespace ZenviLio.Pritatra.Common
{
    /// <summary>
    /// 单元格数据源枚举
    /// </summary>
    public enum CellBindType
    {
        /// <summary>
        /// 列表的基本选项、费率、取费费用名称、金额、费用代码、分解节点组成
        /// </summary>
        Node=0,
        /// <summary>
        /// 列表的工程信息
        /// </summary>
        EngneerInfo=1,
        /// <summary>
        /// 列表/转自定义工作量的工程量
        /// </summary>
        GDAQ_Number=2,
        /// <summary>
        /// 清单子清单的工程量
        /// </summary>
        GD_Number=3,
        /// <summary>
        /// 列表系统信息
        /// </summary>
        SystemInfo=4,
        /// <summary>
        /// 列表的公用信息，含人材机、清单、列表的组成
        /// </summary>
        CommonInfo=5,
        /// <summary>
        /// 日期时间
        /// </summary>
        Datetime=6,
        /// <summary>
        /// CAD图片
        /// </summary>
        CADImage=7,
        /// <summary>
        /// 砼/砂浆强度等级（15种）
        /// </summary>
        ConcreteData15 = 8,
        /// <summary>
        /// 检查项
        /// </summary>
        Checkout =9,
        /// <summary>
        /// 施工方常用信息（公用信息项，单元格标记 "5,编码"）
        /// </summary>
        fpTempConstructing = CommonInfo,
        /// <summary>
        /// 监理方结论（系统信息项，单元格标记 "4,编码"）
        /// </summary>
        fpTempSupervision = SystemInfo,
        /// <summary>
        /// 日期
        /// </summary>
        fpTempDate = Datetime,
        /// <summary>
        /// 原始记录：审查人、检查人、日期
        /// </summary>
        EnginnerInfoExaminerName = CommonInfo,
        EnginnerInfoInspectorName = SystemInfo,
        EnginnerInfoSpreadTime = Datetime,
    }
    /// <summary>
    /// 按钮事件
    /// </summary>
    public enum ButtonClick
    {
        /// <summary>
        /// 空
        /// </summary>
        None = 0,
        /// <summary>
        /// 新建工程
        /// </summary>
        NewEngineering=1,
        /// <summary>
        /// 合并工程
        /// </summary>
        MergeEngineer=2,
        /// <summary>
        /// 打开工程
        /// </summary>
        OpenEngineering=3,
        /// <summary>
        /// 保存工程
        /// </summary>
        SaveEngineering = 4,
        /// <summary>
        /// 工程信息
        /// </summary>
        EngineeringInfo = 5,
        /// <summary>
        /// 系统设置
        /// </summary>
        SystemSet = 6,
        /// <summary>
        /// 电子签章
        /// </summary>
        ESignature = 7,
        /// <summary>
        /// 模板管理
        /// </summary>
        TempletManage = 8,
        /// <summary>
        /// 查找表格
        /// </summary>
        FindTable = 9,
        /// <summary>
        /// 锁定客户端
        /// </summary>
        LockUser = 10,
        /// <summary>
        /// 注销
        /// </summary>
        Logout = 11,
        /// <summary>
        /// 插入图文
        /// </summary>
        InsertImageText = 12,
        /// <summary>
        /// 计算机绘图
        /// </summary>
        DrawCAD = 13,
        /// <summary>
        /// 批量打印
        /// </summary>
        BatchPrint = 14,
        /// <summary>
        /// 打印
        /// </summary>
        Print = 15,
        /// <summary>
        /// 打印预览
        /// </summary>
        Preview = 16,
        /// <summary>
        /// 撤销
        /// </summary>
        Undo = 17,
        /// <summary>
        /// 重做
        /// </summary>
        Redo = 18,
        /// <summary>
        /// 关于
        /// </summary>
        About = 19,
        /// <summary>
        /// 更新
        /// </summary>
        Update = 20,
        /// <summary>
        /// 加入QQ群
        /// </summary>
        AddQQGroup = 21,
        /// <summary>
        /// 客户服务中心
        /// </summary>
        ClientService = 22,
        /// <summary>
        /// 官网
        /// </summary>
        Website = 23,
        /// <summary>
        /// 功能区按钮使用的名称
        /// </summary>
        New = NewEngineering,
        Open = OpenEngineering,
        Save = SaveEngineering,
        Project = EngineeringInfo,
        LogoOut = Logout,
        AddImageTex = InsertImageText,
        DrawSketch = DrawCAD,
        PrintPreview = Preview,
        AboutSoftware = About,
        UpdateSoftware = Update,
        AddQqGroup = AddQQGroup,
    }
    /// <summary>
    /// 对象绑定类型
    /// </summary>
    public enum BindType
    {
        /// <summary>
        /// 未绑定
        /// </summary>
        None = 0,
        /// <summary>
        /// 手动绑定
        /// </summary>
        ManualBind =1,
        /// <summary>
        /// 取消自动绑定
        /// </summary>
        CancelAutoBind =2
    }
    /// <summary>
    /// 统计方式
    /// </summary>
    public enum StatWay
    {
        /// <summary>
        /// 无
        /// </summary>
        None=0,
        /// <summary>
        /// 按等级统计
        /// </summary>
        Grade=1,
        /// <summary>
        /// 按部位及等级统计
        /// </summary>
        PartGrade=2,
        StatGrade = Grade,
        StatPartGrade = PartGrade,
    }
    /// <summary>
    /// 汇总类型
    /// </summary>
    public enum SummaryType
    {
        /// <summary>
        /// 单位工程
        /// </summary>
        All=0,
        /// <summary>
        /// 分部工程
        /// </summary>
        Part=1,
        /// <summary>
        /// 分项工程
        /// </summary>
        Subpart=2,
        /// <summary>
        /// 工期汇总表
        /// </summary>
        Term=3
    }
    /// <summary>
    /// 界面展示时间窗口状态枚举
    /// </summary>
    public enum WindowState
    {
        /// <summary>
        /// None is the default for an unset field, so code reading this value should treat zero as
        /// no state given rather than Normal.
        /// </summary>
        None = 0,
        Normal = 1,
        Minimized = 2,
        Maximized = 3,
        /// <summary>
        /// Close is listed as a state here, unlike the Windows Forms FormWindowState enumeration,
        /// so values cannot be cast directly between the two types.
        /// </summary>
        Close = 4,
        Maxmized = Maximized,
    }
    /// <summary>
    /// 输出纸张类型
    /// </summary>
    public enum PaperSizeType
    {
        /// <summary>
        /// Zero means no paper size chosen; only A4 and A3 name real sizes.
        /// </summary>
        None = 0,
        A4 = 1,
        A3 = 2
    }
    /// <summary>
    /// 数据连接字符串
    /// </summary>
    public enum DataBaseType
    {
        /// <summary>
        /// 试验资源文件
        /// </summary>
        LibraryFile = 0,
        /// <summary>
        /// 数据文件
        /// </summary>
        DataFile = 1,
        /// <summary>
        /// No comment describes these two members; their numeric values may be stored or compared,
        /// so existing numbers should not be reordered.
        /// </summary>
        LocalFile = 2,
        EngineeringSounceDB=3,
        /// <summary>
        /// 数据层与主窗体使用的名称
        /// </summary>
        Library = LibraryFile,
        LIBDB = LibraryFile,
        Datafile = DataFile,
        PROJECT = DataFile,
        SQLite = DataFile,
        LocalDB = LocalFile,
        LOCDB = LocalFile,
        NewDB = EngineeringSounceDB,
        NEWDB = EngineeringSounceDB,
    }
    /// <summary>
    /// 子表单对象文件类型
    /// </summary>
    public enum TableObjectFileType
    {
        /// <summary>
        /// Member names match file extensions in lowercase, so ToString() yields the extension text
        /// without a dot; renaming a member changes that text.
        /// </summary>
        None = 0,
        xls = 1,
        xlsx = 2,
        xml = 3,
        dwg = 4,
        /// <summary>
        /// Only jpeg is listed for JPEG images, so a ".jpg" extension does not match a member name
        /// directly.
        /// </summary>
        jpeg = 5,
        bmp = 6,
        wmf = 7,
        /// <summary>
        /// 表格控件自身的 XML 格式（用 Open 打开）
        /// </summary>
        XML = xml,
        Spread = xml,
        SpreadSheet = xml,
        Sfc = xml,
        Tables = xml,
        ST = xml,
        FarPointJRTable = xml,
        EpoSPD = xml,
        SXJSON = xml,
        /// <summary>
        /// Excel 文件（用 OpenExcel 打开）
        /// </summary>
        Excel = xls,
        /// <summary>
        /// 临时文件
        /// </summary>
        TEMP_CAD = dwg,
        TEMP_BMP = bmp,
        TEMP_CAD_WMF = wmf,
        /// <summary>
        /// 模板库中的目录节点，没有表格内容
        /// </summary>
        db3 = 8,
        Default = None,
    }
    /// <summary>
    /// 信息类型
    /// </summary>
    public enum Infotype
    {
        /// <summary>
        /// 无
        /// </summary>
        None=0,
        /// <summary>
        /// 公用信息项
        /// </summary>
        Common=1,
        /// <summary>
        /// 系统信息项
        /// </summary>
        System=2,
        /// <summary>
        /// 公用信息项（LocalCommonInfo）
        /// </summary>
        OrgCommmonInfo = Common,
        Construction = Common,
        Examiner = Common,
        /// <summary>
        /// 系统信息项（LocalSystemInfo）
        /// </summary>
        Supervision = System,
        Inspector = System,
    }
    /// <summary>
    /// 用户登录类型
    /// </summary>
    public enum UserLoginType
    {
        /// <summary>
        /// 无
        /// </summary>
        None=0,
        /// <summary>
        /// 登录web服务器
        /// </summary>
        Web=1,
        /// <summary>
        /// 已经锁定状态登录
        /// </summary>
        Lock=2,
        LoginOnlione = Web,
        LoginByLock = Lock,
    }
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OperateType
    {
        /// <summary>
        /// 无
        /// </summary>
        None=0,
        /// <summary>
        /// Values one to five are plain data operations; ReadOnly at six is a mode rather than an
        /// action, so range checks over operations must account for it.
        /// </summary>
        Add=1,
        Modify=2,
        Query=3,
        Delete=4,
        Select=5,
        /// <summary>
        /// 只读
        /// </summary>
        ReadOnly=6
    }
    /// <summary>
    /// 用户权限类型
    /// </summary>
    public enum UserRightType
    {
        /// <summary>
        /// Zero is the default and grants neither full nor limited rights; callers should not read
        /// it as either.
        /// </summary>
        None=0,
        /// <summary>
        /// 无限制
        /// </summary>
        RightFull=1,
        /// <summary>
        /// 有限制
        /// </summary>
        RightLimit=2,
        /// <summary>
        /// 未设置
        /// </summary>
        Default = None,
        /// <summary>
        /// 注册用户（管理员）
        /// </summary>
        Admin = 3,
        /// <summary>
        /// 试用
        /// </summary>
        Test = 4,
        /// <summary>
        /// 临时使用
        /// </summary>
        TempUse = 5,
        /// <summary>
        /// 在线登录的注册用户
        /// </summary>
        RegisterburglarUse = 6,
        /// <summary>
        /// 子用户
        /// </summary>
        ChildUser = 7,
    }
    /// <summary>
    /// 模板表格类型
    /// </summary>
    public enum TempletTableType
    {
        /// <summary>
        /// Zero is the unset default; Normal and Checkout are the only real table kinds.
        /// </summary>
        None = 0,
        /// <summary>
        /// 普通表格
        /// </summary>
        Normal=1,
        /// <summary>
        /// 检查项表格
        /// </summary>
        Checkout=2
    }
    /// <summary>
    /// 登录结果
    /// </summary>
    public enum LoginResult
    {
        /// <summary>
        /// Zero means no attempt finished; only Success indicates a completed login, so checks
        /// should test for Success rather than for not Fail.
        /// </summary>
        None=0,
        /// <summary>
        /// 登录失败
        /// </summary>
        Fail=1,
        /// <summary>
        /// 登录成功
        /// </summary>
        Success=2
    }
    /// <summary>
    /// 用户表格类型
    /// </summary>
    public enum UserTableType
    {
        /// <summary>
        /// Zero is the unset default, distinct from both user table kinds.
        /// </summary>
        None=0,
        /// <summary>
        /// 普通用户表格
        /// </summary>
        NormalUserTable = 1,
        /// <summary>
        /// 用户模板
        /// </summary>
        UserTemplet=2,
        /// <summary>
        /// 自制表格
        /// </summary>
        自制 = NormalUserTable,
        /// <summary>
        /// 导入的用户模板
        /// </summary>
        UserInputTable = UserTemplet,
        /// <summary>
        /// 组卷用表格
        /// </summary>
        Assignment = 3,
        AssignmentTableCheckout = 4,
        NotAssignment = 5,
        DispatchTemple = 6,
    }
}
