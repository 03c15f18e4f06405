namespace ElviTia {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Description of ITorteTiaText.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("93E55E48-56B1-4609-8408-6116796C80FA")]
    [ComImport()]
    public interface ITorteTiaText : ITorteTiaEntity {
        
        /// <summary>
        /// Description of Close.
        /// </summary>
        [DispId(0x60030004)]
        void Close();
        
        /// <summary>
        /// Description of Erase.
        /// </summary>
        [DispId(0x60030005)]
        void Erase();
        
        /// <summary>
        /// Description of GetExtensionDictionary.
        /// </summary>
        [DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        
        /// <summary>
        /// Description of Highlight.
        /// </summary>
        [DispId(0x6004000E)]
        void Highlight([In()] bool isHighlight);
        
        /// <summary>
        /// Description of Copy.
        /// </summary>
        [DispId(0x6004000F)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();
        
        /// <summary>
        /// Description of Move.
        /// </summary>
        [DispId(0x60040010)]
        void Move([In()] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In()] [MarshalAs(UnmanagedType.Struct)] object toPoint);
        
        /// <summary>
        /// Description of Rotate.
        /// </summary>
        [DispId(0x60040011)]
        void Rotate([In()] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double dRotationAngle);
        
        /// <summary>
        /// Description of Mirror.
        /// </summary>
        [DispId(0x60040012)]
        void Mirror([In()] [MarshalAs(UnmanagedType.Struct)] object point1, [In()] [MarshalAs(UnmanagedType.Struct)] object point2);
        
        /// <summary>
        /// Description of ScaleEntity.
        /// </summary>
        [DispId(0x60040013)]
        void ScaleEntity([In()] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double dScaleFactor);
        
        /// <summary>
        /// Description of TransformBy.
        /// </summary>
        [DispId(0x60040014)]
        void TransformBy([In()] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        
        /// <summary>
        /// Description of GetBoundingBox.
        /// </summary>
        [DispId(0x60040015)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        
        /// <summary>
        /// Description of IntersectWith.
        /// </summary>
        [DispId(0x60040016)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In()] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In()] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        
        /// <summary>
        /// Description of GetXData.
        /// </summary>
        [DispId(0x60040017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([In()] [MarshalAs(UnmanagedType.BStr)] string pAppName);
        
        /// <summary>
        /// Description of SetXData.
        /// </summary>
        [DispId(0x60040018)]
        void SetXData([In()] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }

    /// <summary>
    /// Description of ITorteTiaTextStyleTable.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("12944433-C1E9-464F-98F7-9CBBF007FD67")]
    [ComImport()]
    public interface ITorteTiaTextStyleTable : ITorteTiaSymbolTable {
        
        /// <summary>
        /// Description of Close.
        /// </summary>
        [DispId(0x60030004)]
        void Close();
        
        /// <summary>
        /// Description of Erase.
        /// </summary>
        [DispId(0x60030005)]
        void Erase();
        
        /// <summary>
        /// Description of GetExtensionDictionary.
        /// </summary>
        [DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        
        /// <summary>
        /// Description of Add.
        /// </summary>
        [DispId(0x60050000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaTextStyleTableRecord Add([In()] [MarshalAs(UnmanagedType.BStr)] string pszName);
        
        /// <summary>
        /// Description of NewIterator.
        /// </summary>
        [DispId(0x60050001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaTextStyleTableIterator NewIterator();
        
        /// <summary>
        /// Description of GetAt.
        /// </summary>
        [DispId(0x60050002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaTextStyleTableRecord GetAt([In()] [MarshalAs(UnmanagedType.BStr)] string pName, [In()] bool isGetErased = false);
        
        /// <summary>
        /// Description of Has.
        /// </summary>
        [DispId(0x60050003)]
        bool Has([In()] [MarshalAs(UnmanagedType.BStr)] string pName);
    }

    /// <summary>
    /// Description of ITorteTiaTextStyleTableIterator.
    /// </summary>
    [Guid("F179D411-6B93-4FDC-854A-829376968976")]
    [TypeLibType(4288)]
    [ComImport()]
    public interface ITorteTiaTextStyleTableIterator {
        
        /// <summary>
        /// Description of Start.
        /// </summary>
        [DispId(0x60020000)]
        void Start([In()] bool atBeginning = true, [In()] bool skipDeleted = true);
        
        /// <summary>
        /// Description of Done.
        /// </summary>
        [DispId(0x60020001)]
        bool Done();
        
        /// <summary>
        /// Description of Step.
        /// </summary>
        [DispId(0x60020002)]
        void Step([In()] bool forward = true, [In()] bool skipDeleted = true);
        
        /// <summary>
        /// Description of GetRecord.
        /// </summary>
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaTextStyleTableRecord GetRecord();
    }

    /// <summary>
    /// Description of ITorteTiaTextStyleTableRecord.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("8647BA64-6C50-46F6-BF7C-71959B61893E")]
    [ComImport()]
    public interface ITorteTiaTextStyleTableRecord : ITorteTiaSymbolTableRecord {
        
        /// <summary>
        /// Description of Close.
        /// </summary>
        [DispId(0x60030004)]
        void Close();
        
        /// <summary>
        /// Description of Erase.
        /// </summary>
        [DispId(0x60030005)]
        void Erase();
        
        /// <summary>
        /// Description of GetExtensionDictionary.
        /// </summary>
        [DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        
        /// <summary>
        /// Description of SetFont.
        /// </summary>
        [DispId(0x60050012)]
        void SetFont([In()] [MarshalAs(UnmanagedType.BStr)] string pTypeface, [In()] bool bold, [In()] bool italic, [In()] int charset, [In()] int pitchAndFamily);
        
        /// <summary>
        /// Description of Font.
        /// </summary>
        [DispId(0x60050013)]
        void Font([MarshalAs(UnmanagedType.BStr)] out string pTypeface, out bool bold, out bool italic, out int charset, out int pitchAndFamily);
    }

    /// <summary>
    /// Description of ITorteTiaTolerance.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("43F39B67-C11F-4BD2-9FB2-5B9A7BA04E5B")]
    [ComImport()]
    public interface ITorteTiaTolerance : ITorteTiaEntity {
        
        /// <summary>
        /// Description of Close.
        /// </summary>
        [DispId(0x60030004)]
        void Close();
        
        /// <summary>
        /// Description of Erase.
        /// </summary>
        [DispId(0x60030005)]
        void Erase();
        
        /// <summary>
        /// Description of GetExtensionDictionary.
        /// </summary>
        [DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        
        /// <summary>
        /// Description of Highlight.
        /// </summary>
        [DispId(0x6004000E)]
        void Highlight([In()] bool isHighlight);
        
        /// <summary>
        /// Description of Copy.
        /// </summary>
        [DispId(0x6004000F)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();
        
        /// <summary>
        /// Description of Move.
        /// </summary>
        [DispId(0x60040010)]
        void Move([In()] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In()] [MarshalAs(UnmanagedType.Struct)] object toPoint);
        
        /// <summary>
        /// Description of Rotate.
        /// </summary>
        [DispId(0x60040011)]
        void Rotate([In()] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double dRotationAngle);
        
        /// <summary>
        /// Description of Mirror.
        /// </summary>
        [DispId(0x60040012)]
        void Mirror([In()] [MarshalAs(UnmanagedType.Struct)] object point1, [In()] [MarshalAs(UnmanagedType.Struct)] object point2);
        
        /// <summary>
        /// Description of ScaleEntity.
        /// </summary>
        [DispId(0x60040013)]
        void ScaleEntity([In()] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double dScaleFactor);
        
        /// <summary>
        /// Description of TransformBy.
        /// </summary>
        [DispId(0x60040014)]
        void TransformBy([In()] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        
        /// <summary>
        /// Description of GetBoundingBox.
        /// </summary>
        [DispId(0x60040015)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        
        /// <summary>
        /// Description of IntersectWith.
        /// </summary>
        [DispId(0x60040016)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In()] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In()] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        
        /// <summary>
        /// Description of GetXData.
        /// </summary>
        [DispId(0x60040017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([In()] [MarshalAs(UnmanagedType.BStr)] string pAppName);
        
        /// <summary>
        /// Description of SetXData.
        /// </summary>
        [DispId(0x60040018)]
        void SetXData([In()] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }

    /// <summary>
    /// Description of ITorteTiaTrace.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("7E78CC92-DEEB-4B13-886C-29AAB971824C")]
    [ComImport()]
    public interface ITorteTiaTrace : ITorteTiaEntity {
        
        /// <summary>
        /// Description of Close.
        /// </summary>
        [DispId(0x60030004)]
        void Close();
        
        /// <summary>
        /// Description of Erase.
        /// </summary>
        [DispId(0x60030005)]
        void Erase();
        
        /// <summary>
        /// Description of GetExtensionDictionary.
        /// </summary>
        [DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        
        /// <summary>
        /// Description of Highlight.
        /// </summary>
        [DispId(0x6004000E)]
        void Highlight([In()] bool isHighlight);
        
        /// <summary>
        /// Description of Copy.
        /// </summary>
        [DispId(0x6004000F)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();
        
        /// <summary>
        /// Description of Move.
        /// </summary>
        [DispId(0x60040010)]
        void Move([In()] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In()] [MarshalAs(UnmanagedType.Struct)] object toPoint);
        
        /// <summary>
        /// Description of Rotate.
        /// </summary>
        [DispId(0x60040011)]
        void Rotate([In()] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double dRotationAngle);
        
        /// <summary>
        /// Description of Mirror.
        /// </summary>
        [DispId(0x60040012)]
        void Mirror([In()] [MarshalAs(UnmanagedType.Struct)] object point1, [In()] [MarshalAs(UnmanagedType.Struct)] object point2);
        
        /// <summary>
        /// Description of ScaleEntity.
        /// </summary>
        [DispId(0x60040013)]
        void ScaleEntity([In()] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double dScaleFactor);
        
        /// <summary>
        /// Description of TransformBy.
        /// </summary>
        [DispId(0x60040014)]
        void TransformBy([In()] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        
        /// <summary>
        /// Description of GetBoundingBox.
        /// </summary>
        [DispId(0x60040015)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        
        /// <summary>
        /// Description of IntersectWith.
        /// </summary>
        [DispId(0x60040016)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In()] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In()] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        
        /// <summary>
        /// Description of GetXData.
        /// </summary>
        [DispId(0x60040017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([In()] [MarshalAs(UnmanagedType.BStr)] string pAppName);
        
        /// <summary>
        /// Description of SetXData.
        /// </summary>
        [DispId(0x60040018)]
        void SetXData([In()] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
        
        /// <summary>
        /// Description of GetPointAt.
        /// </summary>
        [DispId(0x60050000)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPointAt([In()] int index);
        
        /// <summary>
        /// Description of SetPointAt.
        /// </summary>
        [DispId(0x60050001)]
        void SetPointAt([In()] int index, [In()] [MarshalAs(UnmanagedType.Struct)] object point);
    }

    /// <summary>
    /// Description of ITorteTiaUiPrPoint.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("5C0FF194-E947-4264-AE3B-48663C916172")]
    [ComImport()]
    public interface ITorteTiaUiPrPoint {
        
        /// <summary>
        /// Description of keyWordPicked.
        /// </summary>
        [DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string keyWordPicked();
        
        /// <summary>
        /// Description of isKeyWordPicked.
        /// </summary>
        [DispId(0x60020009)]
        bool isKeyWordPicked([In()] [MarshalAs(UnmanagedType.BStr)] string pszKeyWord);
        
        /// <summary>
        /// Description of go.
        /// </summary>
        [DispId(0x6002000A)]
        [return: ComAliasName("ElviTia.MCAD_McUiPrStatus")]
        MCAD_McUiPrStatus go();
        
        /// <summary>
        /// Description of value.
        /// </summary>
        [DispId(0x6002000B)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaPoint value();
        
        /// <summary>
        /// Description of setUseBasePt.
        /// </summary>
        [DispId(0x6002000C)]
        void setUseBasePt([In()] bool isUse);
    }

    /// <summary>
    /// Description of ITorteTiaUiPrString.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("E70811A9-18D0-499E-80DE-98FE49F2B72D")]
    [ComImport()]
    public interface ITorteTiaUiPrString {
        
        /// <summary>
        /// Description of keyWordPicked.
        /// </summary>
        [DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string keyWordPicked();
        
        /// <summary>
        /// Description of isKeyWordPicked.
        /// </summary>
        [DispId(0x60020007)]
        bool isKeyWordPicked([In()] [MarshalAs(UnmanagedType.BStr)] string pszKeyWord);
        
        /// <summary>
        /// Description of go.
        /// </summary>
        [DispId(0x60020008)]
        [return: ComAliasName("ElviTia.MCAD_McUiPrStatus")]
        MCAD_McUiPrStatus go();
        
        /// <summary>
        /// Description of value.
        /// </summary>
        [DispId(0x60020009)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string value();
    }
}
