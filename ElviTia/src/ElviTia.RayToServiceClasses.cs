/*
 * Declares four COM coclass wrappers: the ray, result-buffer, selection-set and service classes.
 * Their GUIDs let the runtime activate the matching COM object when managed code writes new on one
 * of them. No member has a managed body; each extern InternalCall method is forwarded by the
 * runtime through the object's COM interfaces, with arguments converted as the MarshalAs
 * attributes say. Object parameters marked Struct cross as VARIANTs, strings as BSTRs, and the
 * library's own types as interface pointers. Data moves between the classes only through those
 * types: a result buffer from the ray's GetXData can go back into SetXData or serve as a
 * selection-set filter.
 */
namespace ElviTia;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// FCanCreate marks the coclass as creatable, and the GUID is the class identifier used for
/// activation, so changing it breaks construction. ClassInterfaceType.None means no class interface
/// is generated, so callers reach members only through the implemented interfaces.
/// </summary>
[ComImport]
[Guid("5A73D2BA-D928-4BF5-A077-487D987F1851")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
public class TorteTiaRayClass : ITorteTiaRay, TorteTiaRay
{
	/// <summary>
	/// Late-bound callers invoke members by these DispId numbers, so each must keep matching the
	/// dispatch ID in the COM type library. The virtual extern InternalCall pairing leaves the
	/// whole call to the runtime's COM forwarding.
	/// </summary>
	[DispId(1610809348)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Close();

	[DispId(1610809349)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Erase();

	/// <summary>
	/// The returned interface pointer is wrapped in a runtime callable wrapper typed as the
	/// dictionary interface.
	/// </summary>
	[DispId(1610809350)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern TorteTiaDictionary GetExtensionDictionary();

	[DispId(1610874894)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Highlight([In] bool isHighlight);

	/// <summary>
	/// The copy comes back as a bare IDispatch typed as object. The caller must cast it to a
	/// concrete interface, and that cast becomes a QueryInterface on the COM object.
	/// </summary>
	[DispId(1610874895)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	public virtual extern object Copy();

	/// <summary>
	/// Points go in as object and are marshaled as VARIANTs. The compiler checks nothing about
	/// their shape, so only the COM side decides what it accepts.
	/// </summary>
	[DispId(1610874896)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Move([In][MarshalAs(UnmanagedType.Struct)] object fromPoint, [In][MarshalAs(UnmanagedType.Struct)] object toPoint);

	[DispId(1610874897)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Rotate([In][MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);

	[DispId(1610874898)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Mirror([In][MarshalAs(UnmanagedType.Struct)] object point1, [In][MarshalAs(UnmanagedType.Struct)] object point2);

	[DispId(1610874899)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ScaleEntity([In][MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);

	[DispId(1610874900)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void TransformBy([In][MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

	/// <summary>
	/// Both corners come back as VARIANT contents converted to managed objects, so the caller has
	/// to test their runtime type before using them.
	/// </summary>
	[DispId(1610874901)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);

	/// <summary>
	/// The intersection result is a VARIANT converted to object. The extend option crosses as the
	/// enum type named in the ComAliasName attribute.
	/// </summary>
	[DispId(1610874902)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object IntersectWith([In][MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In][ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);

	/// <summary>
	/// The application name crosses as a BSTR, and the returned result buffer is the same interface
	/// type that SetXData accepts.
	/// </summary>
	[DispId(1610874903)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern TorteTiaResbuf GetXData([In][MarshalAs(UnmanagedType.BStr)] string pAppName);

	[DispId(1610874904)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void SetXData([In][MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);

	/// <summary>
	/// The curve queries from here on mostly return a bool and deliver their value through an out
	/// parameter. The marshaler fills that parameter from whatever the COM method wrote, so the
	/// bool should be checked before the value is used.
	/// </summary>
	[DispId(1610940416)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool IsClosed();

	[DispId(1610940417)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern double GetStartParam();

	[DispId(1610940418)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern double GetEndParam();

	[DispId(1610940419)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object GetStartPoint();

	[DispId(1610940420)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object GetEndPoint();

	[DispId(1610940421)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetPointAtParam([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pPoint);

	[DispId(1610940422)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetParamAtPoint([In][MarshalAs(UnmanagedType.Struct)] object point, out double pParam);

	[DispId(1610940423)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetDistAtParam([In] double dParam, out double pDis);

	[DispId(1610940424)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetParamAtDist([In] double dDis, out double pParam);

	[DispId(1610940425)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetDistAtPoint([In][MarshalAs(UnmanagedType.Struct)] object point, out double pDis);

	[DispId(1610940426)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetFirstDeriv([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);

	/// <summary>
	/// COM interfaces have no overloading, so the variant that takes a point instead of a parameter
	/// needs its own name and DispId; GetSecondDeriv2 follows the same pattern.
	/// </summary>
	[DispId(1610940427)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetFirstDeriv2([In][MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);

	[DispId(1610940428)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetSecondDeriv([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);

	[DispId(1610940429)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetSecondDeriv2([In][MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);

	[DispId(1610940430)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetClosestPointTo([In][MarshalAs(UnmanagedType.Struct)] object givenPnt, [In] bool isExtend, [MarshalAs(UnmanagedType.Struct)] out object pPointOnCurve);

	[DispId(1610940431)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetPointAtDist([In] double dDis, [MarshalAs(UnmanagedType.Struct)] out object pPoint);

	/// <summary>
	/// The offset distance is a double and the reference point a VARIANT. The new identifiers
	/// arrive as one out VARIANT whose element type the caller must inspect.
	/// </summary>
	[DispId(1610940432)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool OffsetCurves([In] double dOffsetDist, [In][MarshalAs(UnmanagedType.Struct)] object ptOffsetRef, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);

	/// <summary>
	/// The split parameters are passed as a single VARIANT, so building the array in the layout the
	/// COM side expects is up to the caller.
	/// </summary>
	[DispId(1610940433)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool SplitCurves([In][MarshalAs(UnmanagedType.Struct)] object aryParam, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);

	[DispId(1610940434)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool GetArea(out double pArea);

	/// <summary>
	/// The approximation tolerance is a plain double, and the sample points come back as a points
	/// collection interface.
	/// </summary>
	[DispId(1610940435)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern TorteTiaPoints GetSamplePoints([In] double dApproxEps);
}

/// <summary>
/// Creatable result-buffer coclass. Its items are read and written by index, and other classes in
/// this namespace take and return it as an interface.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("3F031194-E751-4DA8-91F4-40CFD66E6520")]
[ClassInterface(ClassInterfaceType.None)]
public class TorteTiaResbufClass : ITorteTiaResbuf, TorteTiaResbuf
{
	/// <summary>
	/// The At methods read the item at index lItem with a fixed return type. ItemDataType reports
	/// an item's stored type code, which tells a caller which accessor to use.
	/// </summary>
	[DispId(1610743809)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern double AtDouble([In] int lItem);

	[DispId(1610743810)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern int AtLong([In] int lItem);

	[DispId(1610743811)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	public virtual extern string AtString([In] int lItem);

	[DispId(1610743812)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern TorteTiaPoint AtPoint([In] int lItem);

	/// <summary>
	/// When a C# caller omits lDataType, the compiler inserts -10 from DefaultParameterValue, so a
	/// call written as AddDouble(1.5) sends 1.5 and -10. The other Add methods follow the same
	/// pattern.
	/// </summary>
	[DispId(1610743813)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddDouble([In] double dVal, [In][Optional][DefaultParameterValue(-10)] int lDataType);

	[DispId(1610743814)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddLong([In] int lVal, [In][Optional][DefaultParameterValue(-10)] int lDataType);

	[DispId(1610743815)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddString([In][MarshalAs(UnmanagedType.BStr)] string pszVal, [In][Optional][DefaultParameterValue(-10)] int lDataType);

	[DispId(1610743816)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddPoint([In][MarshalAs(UnmanagedType.Interface)] TorteTiaPoint pVal, [In][Optional][DefaultParameterValue(-10)] int lDataType);

	[DispId(1610743817)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void RemoveAll();

	[DispId(1610743818)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Remove([In] int lItem);

	[DispId(1610743819)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern int ItemDataType([In] int lItem);

	[DispId(1610743820)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void PrintData();

	/// <summary>
	/// The application name crosses as a BSTR, in the same way as the name that GetXData takes.
	/// </summary>
	[DispId(1610743821)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddAppName([In][MarshalAs(UnmanagedType.BStr)] string pszAppName);
}

/// <summary>
/// Creatable selection-set coclass. Its Select methods fill the set, and Item reads entries back by
/// index as entity interfaces.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("48358AE5-F40E-441D-93D3-4CEF112B2FF5")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class TorteTiaSelectionSetClass : ITorteTiaSelectionSet, TorteTiaSelectionSet
{
	[DispId(1610743809)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern TorteTiaEntity Item([In] int index);

	/// <summary>
	/// When point or filter arguments are omitted, C# passes Type.Missing for these optional object
	/// parameters, and the marshaler sends that as a missing VARIANT.
	/// </summary>
	[DispId(1610743810)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Select([In][ComAliasName("ElviTia.MCAD_McSelect")] MCAD_McSelect mode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object point1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object point2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object filterType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object filterData);

	/// <summary>
	/// Unlike Select, this method has no optional parameters, so both filter arguments must always
	/// be supplied, even if empty.
	/// </summary>
	[DispId(1610743811)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void SelectAtPoint([In][MarshalAs(UnmanagedType.Struct)] object point, [In][MarshalAs(UnmanagedType.Struct)] object filterType, [In][MarshalAs(UnmanagedType.Struct)] object filterData);

	[DispId(1610743812)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void SelectByPolygon([In][ComAliasName("ElviTia.MCAD_McSelect")] MCAD_McSelect mode, [In][MarshalAs(UnmanagedType.Interface)] TorteTiaPoints points, [In][Optional][MarshalAs(UnmanagedType.Struct)] object filterType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object filterData);

	/// <summary>
	/// The Select2, SelectAtPoint2 and SelectByPolygon2 variants take the filter as a result buffer
	/// defaulting to null, which crosses as a null interface pointer.
	/// </summary>
	[DispId(1610743813)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Select2([In][ComAliasName("ElviTia.MCAD_McSelect")] MCAD_McSelect mode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object point1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object point2, [In][MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf filterData = null);

	[DispId(1610743814)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void SelectAtPoint2([In][MarshalAs(UnmanagedType.Struct)] object point, [In][MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf filterData = null);

	[DispId(1610743815)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void SelectByPolygon2([In][ComAliasName("ElviTia.MCAD_McSelect")] MCAD_McSelect mode, [In][MarshalAs(UnmanagedType.Interface)] TorteTiaPoints points, [In][MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf filterData = null);
}

/// <summary>
/// Creatable service coclass. It opens a file by path, exposes its database, renders or saves
/// output, and manages the current layout.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("387141DB-ABFC-4DB3-A227-6713E1222EC4")]
[ClassInterface(ClassInterfaceType.None)]
public class TorteTiaServiceClass : ITorteTiaService, TorteTiaService
{
	/// <summary>
	/// The file name crosses as a BSTR, and success comes back as the bool return.
	/// </summary>
	[DispId(1610743808)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool Open([In][MarshalAs(UnmanagedType.BStr)] string pszFileName);

	[DispId(1610743809)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Close();

	[DispId(1610743810)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern TorteTiaDatabase GetDatabase();

	[DispId(1610743811)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void MakeCurrent();

	/// <summary>
	/// The output size is given as two ints, width then height, alongside the target path.
	/// </summary>
	[DispId(1610743812)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool WriteJpg([In][MarshalAs(UnmanagedType.BStr)] string pszFileName, [In] int lWidth, [In] int lHeight);

	/// <summary>
	/// Position, scale and angle cross as doubles and the image path as a BSTR. The result is an
	/// int produced by the COM side.
	/// </summary>
	[DispId(1610743813)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern int DrawImage([In] double dPosX, [In] double dPosY, [In] double dScale, [In] double dAng, [In][MarshalAs(UnmanagedType.BStr)] string pszFilePath);

	[DispId(1610743814)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool SaveDwgFile([In][MarshalAs(UnmanagedType.BStr)] string pFileName);

	/// <summary>
	/// Each colour channel is a byte, so values are limited to 0 through 255.
	/// </summary>
	[DispId(1610743815)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void SetViewColor([In] byte red, [In] byte green, [In] byte blue);

	/// <summary>
	/// SetCurrentLayout selects a layout by name and reports success as a bool, while
	/// GetCurrentLayout below returns the current layout's name as a BSTR.
	/// </summary>
	[DispId(1610743816)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern bool SetCurrentLayout([In][MarshalAs(UnmanagedType.BStr)] string pszLayoutName);

	[DispId(1610743817)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	public virtual extern string GetCurrentLayout();
}
