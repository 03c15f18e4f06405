#pragma warning disable 1591

namespace ElviTia {
    
    
    /// <summary>
    /// Interop view of an entity. A ComImport interface gets no vtable slots from the interface it
    /// extends, so the first three members are restated here and the entity members follow them.
    /// Declaration order is the order in which early-bound calls index the server's vtable. Moving
    /// or inserting a member would send those calls to the wrong method, while late-bound IDispatch
    /// calls, which go by DispId, would be unaffected. FNonExtensible marks the dispatch surface as
    /// fixed to the listed members.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D5BDB52A-82B4-4432-AEB3-0A4D613C1A9D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITorteTiaEntity : ITorteTiaMcDbObject {
        
        /// <summary>
        /// Restated so it takes the first slot after the runtime-supplied IUnknown and IDispatch
        /// methods. DispId 1610809348 is used for Close on every interface in this file that
        /// declares it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void Close();
        
        /// <summary>
        /// Second slot; it takes no argument and returns nothing, so a server-side failure shows up
        /// only as a COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        void Erase();
        
        /// <summary>
        /// MarshalAs Interface hands back the typed TorteTiaDictionary pointer instead of a bare
        /// IDispatch, so callers need no cast; a null pointer from the server arrives as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        
        /// <summary>
        /// With no MarshalAs, a bool on a COM interface method is marshaled as VARIANT_BOOL, so
        /// true and false reach the server as -1 and 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
        void Highlight([System.Runtime.InteropServices.InAttribute()] bool isHighlight);
        
        /// <summary>
        /// The result is returned as IDispatch and typed object in C#. Casting it to an interface
        /// such as ITorteTiaEntity performs a QueryInterface and throws InvalidCastException if the
        /// object does not support that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874895)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Copy();
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter passes it as a VARIANT, so fromPoint and
        /// toPoint can be any value the runtime can wrap in one. Which shapes the server accepts is
        /// not fixed by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
        void Move([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object fromPoint, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object toPoint);
        
        /// <summary>
        /// The point travels as a VARIANT, like Move's. The angle is a plain double passed by
        /// value, with no range check or normalisation on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874897)]
        void Rotate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, [System.Runtime.InteropServices.InAttribute()] double dRotationAngle);
        
        /// <summary>
        /// Both points go as VARIANTs in declaration order, point1 then point2. Nothing here
        /// reorders or compares them, so equal or swapped points reach the server exactly as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
        void Mirror([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2);
        
        /// <summary>
        /// dScaleFactor reaches the server unchanged, including zero, negative or NaN values.
        /// Whatever the server does with them comes back either as a normal return or as a
        /// COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874899)]
        void ScaleEntity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, [System.Runtime.InteropServices.InAttribute()] double dScaleFactor);
        
        /// <summary>
        /// The matrix is a single VARIANT, and the declaration imposes no size or element type on
        /// it. A value of the wrong shape can be rejected only by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
        void TransformBy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationMatrix);
        
        /// <summary>
        /// Both results come back through out VARIANT parameters rather than a return value. The
        /// runtime converts each VARIANT to a managed object, so callers must cast minPoint and
        /// maxPoint to whatever type the server stored in them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874901)]
        void GetBoundingBox([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object minPoint, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object maxPoint);
        
        /// <summary>
        /// The other object goes in as IDispatch and the result returns as a VARIANT. ComAliasName
        /// only records that exOption is the type library's MCAD_McExtendOption; it does not change
        /// how the enum value is marshaled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874902)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object IntersectWith([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pIntersectObject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        
        /// <summary>
        /// The name is marshaled as a BSTR, and a null string is sent as a null BSTR. The result is
        /// the typed TorteTiaResbuf pointer, or null if the server returns none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874903)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pAppName);
        
        /// <summary>
        /// Takes the same TorteTiaResbuf interface that GetXData returns, passed in as an interface
        /// pointer. A buffer obtained from GetXData therefore needs no managed conversion before it
        /// is passed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874904)]
        void SetXData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }

    /// <summary>
    /// This interface repeats the full ITorteTiaEntity member list with the same DispIds, for the
    /// same vtable reason given on ITorteTiaEntity. Its own slots add nothing beyond that list.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("98A45D4F-7663-4C29-AA17-8D7643812A06")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITorteTiaEntityImp : ITorteTiaEntity {
        
        /// <summary>
        /// ComImport gives this interface no slots from ITorteTiaEntity, so this restated list
        /// alone fixes ITorteTiaEntityImp's vtable. Reordering it would shift every early-bound
        /// call made through this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void Close();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        void Erase();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
        void Highlight([System.Runtime.InteropServices.InAttribute()] bool isHighlight);
        
        /// <summary>
        /// As on ITorteTiaEntity, the result arrives as a late-bound object; holding the source
        /// through this interface does not type the returned value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874895)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Copy();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
        void Move([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object fromPoint, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object toPoint);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874897)]
        void Rotate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, [System.Runtime.InteropServices.InAttribute()] double dRotationAngle);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
        void Mirror([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874899)]
        void ScaleEntity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, [System.Runtime.InteropServices.InAttribute()] double dScaleFactor);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
        void TransformBy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationMatrix);
        
        /// <summary>
        /// Same out-VARIANT pair as on ITorteTiaEntity, so the same casting applies to minPoint and
        /// maxPoint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874901)]
        void GetBoundingBox([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object minPoint, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object maxPoint);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874902)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object IntersectWith([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pIntersectObject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874903)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pAppName);
        
        /// <summary>
        /// Last declared slot, so the list ends exactly where ITorteTiaEntity's does and the
        /// DispIds match it one for one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874904)]
        void SetXData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }

    /// <summary>
    /// Interop view of a hatch. It restates the three base-object members, then every
    /// ITorteTiaEntity member in the same order and with the same DispIds, and only after those
    /// adds its two pattern members. It extends ITorteTiaEntity rather than ITorteTiaEntityImp, so
    /// no Imp slots sit between the entity members and the hatch members.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7C63D32C-A0FD-410B-A64A-26DEBC4FC05C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITorteTiaHatch : ITorteTiaEntity {
        
        /// <summary>
        /// Slot one of the restated base block, with the same DispId as Close on every other
        /// interface here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void Close();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        void Erase();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        
        /// <summary>
        /// The entity block starts here at DispId 1610874894, the same ids these members carry on
        /// ITorteTiaEntity, so a late-bound caller sees identical ids whichever of the two
        /// interfaces it reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
        void Highlight([System.Runtime.InteropServices.InAttribute()] bool isHighlight);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874895)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Copy();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
        void Move([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object fromPoint, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object toPoint);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874897)]
        void Rotate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, [System.Runtime.InteropServices.InAttribute()] double dRotationAngle);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
        void Mirror([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874899)]
        void ScaleEntity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, [System.Runtime.InteropServices.InAttribute()] double dScaleFactor);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
        void TransformBy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationMatrix);
        
        /// <summary>
        /// Like the entity version, both corners come back as out VARIANTs, and the caller casts
        /// them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874901)]
        void GetBoundingBox([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object minPoint, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object maxPoint);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874902)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object IntersectWith([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pIntersectObject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874903)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pAppName);
        
        /// <summary>
        /// Last of the restated entity slots; the hatch's own members must stay after it, or every
        /// entity slot above would no longer line up with the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874904)]
        void SetXData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorteTiaResbuf pXData);
        
        /// <summary>
        /// The definition text goes as a BSTR and the scale as a plain double, and neither is
        /// checked here. The bool result is a VARIANT_BOOL converted to true or false.
        /// ITorteTiaLayerTable.Has also uses DispId 1610940419, which causes no collision because
        /// DispIds only need to be unique within one interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940419)]
        bool AddPatternDefinition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszDefinitionData, [System.Runtime.InteropServices.InAttribute()] double dScale);
        
        /// <summary>
        /// Takes and returns nothing. Early-bound calls go by slot, not by name, so renaming this
        /// lower-case member in C# would not change which server method runs; managed callers must
        /// still spell it exactly, because C# is case-sensitive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940420)]
        void clearPatternDefinition();
    }

    /// <summary>
    /// Standalone interface with no base, so after the IDispatch methods its vtable holds just
    /// Item, then Find. ITorteTiaLayerTableIterator reuses its DispIds 1610743809 and 1610743810
    /// without conflict, since each interface has its own id space.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D2EACF56-14CE-45CE-B07E-0FC0526C3158")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITorteTiaIdMapping {
        
        /// <summary>
        /// Each call yields two ints: one as the return value and one through lId1. index is not
        /// range-checked here, so how an out-of-range value is handled is left to the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        int Item([System.Runtime.InteropServices.InAttribute()] int index, out int lId1);
        
        /// <summary>
        /// Takes one int key and returns one int. Nothing on the managed side translates the
        /// result, so what it holds for a key with no entry is decided by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        int Find([System.Runtime.InteropServices.InAttribute()] int lKeyId);
    }

    /// <summary>
    /// Interop view of the layer table. Like the other derived interfaces here, it restates the
    /// three base-object members first, then declares its own table members from DispId 1610940416
    /// onward.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("190FB639-BAC3-456D-911E-BD8DB7B6E725")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITorteTiaLayerTable : ITorteTiaSymbolTable {
        
        /// <summary>
        /// Restated base slot with the shared Close DispId; it must stay ahead of Add so that Add
        /// keeps its slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void Close();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        void Erase();
        
        /// <summary>
        /// Third restated base slot. Add, NewIterator, GetAt and Has follow it in that fixed order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        
        /// <summary>
        /// The name goes as a BSTR, and the record comes back as the typed TorteTiaLayerTableRecord
        /// pointer. Empty, null or duplicate names are not screened here, so their outcome is the
        /// server's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940416)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaLayerTableRecord Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszName);
        
        /// <summary>
        /// Returns a TorteTiaLayerTableIterator interface pointer. Any iteration position is kept
        /// inside that COM object, since the managed interface holds no state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940417)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaLayerTableIterator NewIterator();
        
        /// <summary>
        /// isGetErased defaults to true, so GetAt(name) sends true. As with any C# optional
        /// parameter, the default is compiled into each calling site, so changing it here affects a
        /// caller only after that caller is rebuilt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940418)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaLayerTableRecord GetAt([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName, [System.Runtime.InteropServices.InAttribute()] bool isGetErased = true);
        
        /// <summary>
        /// Returns a VARIANT_BOOL converted to bool. The name is sent as given, with no trimming or
        /// case folding on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940419)]
        bool Has([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName);
    }

    /// <summary>
    /// Standalone interface with no base and no managed state; whatever position Start sets and
    /// Step changes is held by the COM object between calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("934192F6-9986-4293-AB9D-130D6D231B90")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITorteTiaLayerTableIterator {
        
        /// <summary>
        /// Both flags default to true, so Start() sends true for each, and these defaults are also
        /// compiled into each call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        void Start([System.Runtime.InteropServices.InAttribute()] bool atBeginning = true, [System.Runtime.InteropServices.InAttribute()] bool skipDeleted = true);
        
        /// <summary>
        /// Parameterless query. With no PreserveSig, the bool is the marshaled result of the
        /// method, and a failing HRESULT throws instead of yielding false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        bool Done();
        
        /// <summary>
        /// Nothing on the managed side carries Start's skipDeleted value over to Step; each call
        /// sends only its own arguments, which default to true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        void Step([System.Runtime.InteropServices.InAttribute()] bool forward = true, [System.Runtime.InteropServices.InAttribute()] bool skipDeleted = true);
        
        /// <summary>
        /// Returns the typed TorteTiaLayerTableRecord pointer, the same type that
        /// ITorteTiaLayerTable.Add and GetAt return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaLayerTableRecord GetRecord();
    }

    /// <summary>
    /// Interop view of a layer table record. It declares nothing beyond the three restated
    /// base-object members, in the same order and with the same DispIds as elsewhere here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0BA8E5FB-ED7B-4FA2-88A0-8E3EB7C252F0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITorteTiaLayerTableRecord : ITorteTiaSymbolTableRecord {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void Close();
        
        /// <summary>
        /// Same DispId 1610809349 as Erase on the other interfaces; only the slot order within this
        /// interface matters for early binding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        void Erase();
        
        /// <summary>
        /// Returns the typed dictionary pointer, as on the other interfaces, or null if the server
        /// has none to give.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
    }

    /// <summary>
    /// The layout exposes only the redeclared base object members, in the same slot order as
    /// ITorteTiaMcDbObject.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A285B4C5-7DFE-47BF-81D1-05E3405B9A1F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITorteTiaLayout : ITorteTiaMcDbObject {
        
        /// <summary>
        /// DispId 1610809348 matches Close on every other interface here, so the id is the same
        /// whichever of these interfaces a late-bound caller reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void Close();
        
        /// <summary>
        /// Second restated slot. As with the other members, a server failure surfaces as a
        /// COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        void Erase();
        
        /// <summary>
        /// Final slot. The interface ends here, so nothing beyond these three members can be
        /// reached through a reference of this type's own declarations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
    }
}
#pragma warning restore 1591
