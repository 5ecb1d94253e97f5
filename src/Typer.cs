/*
 * Declares the opaque structs and small enums that the unsafe code names in its signatures. Most
 * structs have no fields, so they only serve as pointee types such as tabell_str* or SYSTEMDATA*;
 * code holds and passes these pointers but can read nothing through them without a cast. The
 * structs with content are INTERN_BELOPP, holding one long, KONTONR, a fixed six-byte block, and
 * Potens.Period, holding two ushort bounds named start and slut. The enums name the few values
 * that calling code compares against, such as TA_STATUS.A_OK.
 */
using System.Runtime.InteropServices;

/// <summary>
/// An empty C# struct still has a size of one byte, so pointer arithmetic or indexing on these
/// types would step one byte at a time; they are meant only to be pointed at.
/// </summary>
internal struct tabell_str { }
internal struct TA_VILLKOR { }
internal struct TA_CURSOR { }
internal struct CPBAdmin { }
internal struct CPBAdmin_foretagsegenskaper { }
internal struct CPBAdmin_rekenskapsar { }
internal struct CPBAdmin_rekenskapsarsegenskaper { }
internal struct CPBRekarHanterare { }
internal struct CPBmru { }
internal struct CPotensTabell { }
internal struct CTabellRutiner { }
internal struct CRedovisningsperioder { }
internal struct CForetagCallbackNotifier { }
internal struct CEdison_FORETAG { }
internal struct CEdisonMsgBox { }
internal struct CCompanyLock { }
internal struct CRuntimeClass { }
internal struct CObject { }
internal struct CArchive { }
internal struct CDumpContext { }
internal struct CPlex { }
internal struct CRect { }
internal struct CWnd { }
internal struct CMFCRestoredTabInfo { }
internal struct SYSTEMDATA { }
internal struct DATATYPSTR { }
internal struct MSG_MAP_TYP { }
internal struct ISequenceNavigation { }
internal struct IBlockLogger { }
internal struct tagVARIANT { }
internal struct _variant_t { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct __std_exception_data { }
internal struct __POSITION { }
internal struct HKEY__ { }
internal struct HINSTANCE__ { }
internal struct HDC__ { }
/// <summary>
/// CNode is nested, so code must refer to it as CList.CNode.
/// </summary>
internal struct CList { internal struct CNode { } }

/// <summary>
/// The single 64-bit field makes an array of these a contiguous run of longs, eight bytes apart,
/// which is what a stackalloc of INTERN_BELOPP[18] relies on.
/// </summary>
internal struct INTERN_BELOPP { internal long belopp; }
/// <summary>
/// With no fields and Size = 6, the struct reserves exactly six bytes; its contents can only be
/// reached by casting a pointer to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 6)] internal struct KONTONR { }

/// <summary>
/// A_OK is 0, so a loop that reads until the status is not A_OK stops on A_EOF or on any other
/// value that comes back.
/// </summary>
internal enum TA_STATUS { A_OK = 0, A_EOF = 1 }
internal enum TI_ORGNR_STATUS { ORGNR_OK = 0 }
/// <summary>
/// Numbering starts at 1, so default(HINT_TYP) is 0 and matches no named member.
/// </summary>
internal enum HINT_TYP { HINT_UPPDATERA = 1, HINT_POSITION = 2 }
internal enum OMRITNINGSHINT { HINT_NORMAL = 0, HINT_BYTT_REKAR = 1 }
internal enum IKON_INDEX { IKON_REKAR = 1 }
internal enum MSG_TYP { MSG_EGENSKAPER = 1 }
internal enum CTRL_LASTYP { ALLTID_LAST = 1 }
/// <summary>
/// These enums declare no members, but they still have int as their underlying type, so any int can
/// be cast to them, and their default is 0.
/// </summary>
internal enum MODE_TYP { }
internal enum BASDATATYP { }
internal enum FATFEL { }
internal enum FORETAG_EVENT { }
internal enum ARSFORHALLANDE { }
internal enum BUTTON_CONFIG { }
internal enum DIALOG_TYPE { }
internal enum BokforAretsResultat_resultat { }

namespace Potens { internal struct Period { internal ushort start; internal ushort slut; } }
namespace BehandlingsHistorik
{
	/// <summary>
	/// No explicit values are given, so COMPANY is 0 and FISCAL_YEAR is 1; the same applies to LIST
	/// and PROPERTIES below.
	/// </summary>
	internal enum LOG_OBJECT_TYPE { COMPANY, FISCAL_YEAR }
	internal enum LOG_CONTEXT { LIST, PROPERTIES }
}
namespace f { internal struct __clr_placement_new_t { } }
namespace std
{
	internal struct exception_ptr { }
	internal struct _Iterator_base12 { }
	internal struct ey { }
}
namespace Gdiplus
{
	/// <summary>
	/// Ok is fixed at 0, so a zero status converts directly to Ok.
	/// </summary>
	internal enum Status { Ok = 0 }
	internal struct GpPath { }
	internal struct GpStringFormat { }
	internal struct GraphicsPath { }
	internal struct StringFormat { }
	internal struct Point { }
	internal struct PointF { }
	internal struct Size { }
	internal struct SizeF { }
}
namespace ATL
{
	/// <summary>
	/// The nested structs must be named as CImage.CDCCache and CImage.CInitGDIPlus.
	/// </summary>
	internal struct CImage { internal struct CDCCache { } internal struct CInitGDIPlus { } }
	internal struct CAtlBaseModule { }
	internal struct CAtlComModule { }
	internal struct CAtlReleaseManagedClassFactories { }
	internal struct CAtlStringMgr { }
	internal struct CAtlTransactionManager { }
	internal struct CComBSTR { }
	internal struct CComCriticalSection { }
	internal struct CComVariant { }
	internal struct CFileTimeSpan { }
	internal struct CHandle { }
	internal struct CNilStringData { }
	internal struct CRegKey { }
	internal struct CWin32Heap { }
	internal struct IAtlStringMgr { }
	internal struct _ATL_WIN_MODULE70 { }
	internal struct CStringT { }
	internal struct CSimpleArray { }
	internal struct CSimpleStringT { }
	internal struct gy { }
	internal struct ha { }
	internal struct hc { }
	internal struct he { }
	internal struct hg { }
	internal struct hi { }
	internal struct hk { }
	internal struct hm { }
	internal struct ho { }
	internal struct hq { }
	internal struct ht { }
	internal struct hv { }
	internal struct hx { }
	internal struct hz { }
	internal struct ib { }
	internal struct id { }
	internal struct ig { }
	internal struct ii { }
	internal struct ik { }
	internal struct im { }
	internal struct ip { }
	internal struct ir { }
	internal struct iu { }
	namespace ATLImplementationDetails
	{
		/// <summary>
		/// These structs live in ATL.ATLImplementationDetails, not in ATL itself.
		/// </summary>
		internal struct CAtlStringMgrStaticInitializer { }
		internal struct CImageStaticInitializer { }
	}
}
