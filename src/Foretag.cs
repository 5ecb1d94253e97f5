/*
 * Binds a native table, period and amount library, plus a few Kernel32, Gdi32 and oleaut32
 * exports, through P/Invoke, and hand-writes ATL, MFC, GDI+ and STL helper routines that work on
 * raw object memory at fixed byte offsets. Three admin objects, for company properties, the
 * fiscal-year list and fiscal-year properties, keep table pointers at fixed offsets that their
 * Construct methods set. Their numbered Kommando methods forward to an operation and write its
 * one-byte answer through the caller's pointer. Those operations read record fields by index
 * through TA_les_felt, update or revert the record, then call Admin_Omrita to redraw the view.
 * Three static fields hold the budget table and two counts, and forleng_ar_del2 needs all three
 * set before it runs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// UIntMult, DWordMult, UIntAdd, DWordAdd and IntAdd return this when the exact result does not
	/// fit, and leave their output untouched on that path; on success they return 0. The hex
	/// literal is above int.MaxValue, so the unchecked cast is needed to store it as a negative
	/// int.
	/// </summary>
	private const int IntsafeArithmeticOverflow = unchecked((int)0x80070216);

	/// <summary>
	/// Number of amounts forleng_ar_del2 writes, and also the amount it subtracts when it places
	/// the first target field; it must be set before that method runs.
	/// </summary>
	internal static int g_skillnad;

	/// <summary>
	/// Added to 7 in forleng_ar_del2 to place the run of written fields; together with g_skillnad
	/// it fixes the last field of that run at 6 + ny_lengd1.
	/// </summary>
	internal static int ny_lengd1;

	/// <summary>
	/// Table that forleng_ar_del2 writes into and then hands to TA_uppdatera_felkoll; it must refer
	/// to an open table before that method is called.
	/// </summary>
	internal static unsafe tabell_str* g_budget;

	/// <summary>
	/// OperatorNew and OperatorDelete below only forward to this native allocation pair, which is
	/// bound with the Cdecl convention.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* pointer);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(uint size);

	/// <summary>
	/// SetLastError = true on this and the later imports makes the runtime store the native
	/// last-error value after each call, where Marshal.GetLastWin32Error can read it.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TA_steng(tabell_str* ta);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TA_sett_cursor(tabell_str* ta, ushort n);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tabell_str* TA_skapa_urval(tabell_str* ta, TA_VILLKOR* villkoret, ushort index);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* TI_delat_reg(sbyte* sokvag);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tabell_str* TA_oppna(sbyte* namn, ushort lage);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DA_subtrahera_period(ushort period1, ushort period2);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int abs(int _X);

	/// <summary>
	/// VerifikationerInom calls this with direction 1 in a loop that ends when TA_STATUS.A_EOF
	/// comes back.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_les_post(tabell_str* tab, ushort direc);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TA_aterstell_cursor(TA_CURSOR* savepos);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SR_jemfor_tecken(void* p, void* @string, ushort antal);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_sok_post(tabell_str* tab, ushort index, ushort villkor, ushort n, void* pek);

	/// <summary>
	/// Rekenskapsarsegenskaper_Valj pairs this with TA_aterstell_cursor to keep the table position
	/// across its VeljRekar call.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_CURSOR* TA_spara_cursor(tabell_str* tab);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_uppdatera_felkoll(tabell_str* tab);

	/// <summary>
	/// forleng_ar_del2 stores an amount in its field only when this returns nonzero, and passes
	/// null for that field otherwise.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DA_jemfor_noll(INTERN_BELOPP* @in);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TA_skriv_felt(tabell_str* tab, ushort i, void* buf);

	/// <summary>
	/// The result is untyped. Callers in this class cast it by field: one byte for field 3 of the
	/// company record and field 7 of a year record, a ushort for year ids, status and dates, and a
	/// C string for fields 1 and 4 of the company record.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* TA_les_felt(tabell_str* tab, ushort i);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _assert_numerisk(sbyte* rutinnamn, ushort index, sbyte* filnamn, int rad);

	/// <summary>
	/// addera_verden treats any nonzero return as overflow for the slot it has just summed.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte DA_overflow(INTERN_BELOPP* belopp);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DA_addera_belopp(INTERN_BELOPP* ny, INTERN_BELOPP* belopp, INTERN_BELOPP* uppdaterat);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DA_nollstell_belopp(INTERN_BELOPP* @in);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memset(void* _Dst, int _Val, uint _Size);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* TI_rekar_reg(ushort rekar, sbyte* sokvag);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TA_byt_ordning(tabell_str* tab, ushort index);

	/// <summary>
	/// A zero return means failure; CComCriticalSection_Init and CInitGDIPlus_Construct turn that
	/// case into an HRESULT through GetLastError.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* section, uint spinCount, uint flags);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CAtlComModule* CAtlComModule_Construct(ATL.CAtlComModule* module);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CAtlComModule_Destruct(ATL.CAtlComModule* module);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CAtlComModule_Term(ATL.CAtlComModule* module);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CAtlStringMgr_InitializeStatic();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CInitGDIPlus_InitializeStatic();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CDCCache_InitializeStatic();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CList_AddTailElement(CList* list, uint* newElement);

	/// <summary>
	/// With CallingConvention.ThisCall the first argument is passed as the object pointer, so each
	/// ThisCall import in this class takes the native object first, followed by the method's own
	/// arguments.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CString_Destruct(ATL.CStringT* str);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringT* CString_Construct(ATL.CStringT* str, ATL.CStringT* src);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringT* CString_Construct(ATL.CStringT* str);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VariantInit(tagVARIANT* variant);

	/// <summary>
	/// This import and the other Kernel32, Gdi32 and oleaut32 imports name their export through
	/// EntryPoint, so the binding does not depend on the C# method name.
	/// </summary>
	[DllImport("Kernel32.dll", EntryPoint = "GetProcessHeap", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* GetProcessHeap();

	[DllImport("Kernel32.dll", EntryPoint = "DeleteCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* section);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void free(void* pointer);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* LocalFree(void* memory);

	[DllImport("Kernel32.dll", EntryPoint = "HeapDestroy", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int HeapDestroy(void* heap);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* HeapAlloc(void* heap, uint flags, uint bytes);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AfxThrowArchiveException(int cause, sbyte* archiveName);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RaiseException(uint exceptionCode, uint exceptionFlags, uint numberOfArguments, uint* arguments);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowMemoryException();

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* HeapReAlloc(void* heap, uint flags, void* memory, uint bytes);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint SysStringByteLen(char* bstr);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowOleException(int hr);

	/// <summary>
	/// CComBSTR_Copy pairs this with SysStringByteLen, so a copy is made by byte count rather than
	/// by scanning for a terminator.
	/// </summary>
	[DllImport("oleaut32.dll", EntryPoint = "SysAllocStringByteLen", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* SysAllocStringByteLen(sbyte* psz, uint len);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowInvalidArgException();

	[DllImport("Kernel32.dll", EntryPoint = "GetLastError", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetLastError();

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrDestroy(void* _Ptr);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int VariantCopy(tagVARIANT* dest, tagVARIANT* src);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* pointer, uint size);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint HeapSize(void* heap, uint flags, void* memory);

	[DllImport("Gdi32.dll", EntryPoint = "DeleteDC", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DeleteDC(HDC__* hdc);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* from, __std_exception_data* to);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GdiplusShutdown(uint token);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Gdiplus.Status GdipCloneStringFormat(Gdiplus.GpStringFormat* format, Gdiplus.GpStringFormat** newFormat);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Gdiplus.Status GdipClonePath(Gdiplus.GpPath* path, Gdiplus.GpPath** clonePath);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint CArchive_Read(CArchive* archive, void* lpBuf, uint nMax);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CArchive_Write(CArchive* archive, void* lpBuf, uint nCount);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint CArchive_GetObjectSchema(CArchive* archive);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CArchive_SetObjectSchema(CArchive* archive, uint nSchema);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrCopy(void* _Ptr, void* _Src);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* section);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _com_issue_error(int hr);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int UnregisterClassA(sbyte* className, HINSTANCE__* instance);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CPlex* CPlex_Create(CPlex** head, uint nMax, uint cbElement);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CPlex_FreeDataChain(CPlex* plex);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* section);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int HeapFree(void* heap, uint flags, void* memory);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeBlock(void* pointer, uint size);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* data);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CString_Compare(ATL.CStringT* str, sbyte* psz);

	/// <summary>
	/// Rekenskapsarsegenskaper_Spara uses the three anchor imports in this order: TA_fast_ankare
	/// fixes an anchor, the save runs, then TA_sok_ankare returns to the anchor and
	/// TA_ta_bort_ankare drops it.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_ta_bort_ankare(tabell_str* tab, ushort ia);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_sok_ankare(tabell_str* tab, ushort ia);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort TA_fast_ankare(tabell_str* tab);

	/// <summary>
	/// fraDBA is marshalled as a single byte; Foretagsegenskaper_Oppna always passes false.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte OppnaForetagKortnamn(sbyte* kortnamn, [MarshalAs(UnmanagedType.U1)] bool fraDBA);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte Admin_KontrolleraTabell(CPBAdmin* admin, tabell_str* tab);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte Admin_KontrollAktiv(CPBAdmin* admin, uint id);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Admin_SattKontrollText(CPBAdmin* admin, uint id, sbyte* text);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TI_ORGNR_STATUS TI_kolla_orgnr_2(sbyte* orgnr);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte Admin_HamtaKontrollVarde(CPBAdmin* admin, uint id, void* varde, ushort langd);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte Admin_SattKontrollLastyp(CPBAdmin* admin, uint id, CTRL_LASTYP lastyp);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte KanOppnaForetag(tabell_str* tab);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void TW_spara_anvendar_info();

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TA_sett_filkatalog(sbyte* grindir);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringT* CString_Assign(ATL.CStringT* str, ATL.CSimpleStringT* src);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DA_period_till_str(ushort period, sbyte* dst);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CPBmru* TW_hemta_mru();

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FI_rename(sbyte* gammalfil, sbyte* nyafil);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* TI_gemensamt_reg(sbyte* sokvag);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Admin_SattKontrollTextLangd(CPBAdmin* admin, uint id, sbyte* text, int langd);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Admin_UppdateraKontroll(CPBAdmin* admin, uint id);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint Admin_VisaMeddelande(CPBAdmin* admin, uint meddelandeId);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte Admin_LasKontrollVarde(CPBAdmin* admin, uint id, void* varde, ushort langd, ushort* negflag);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CTRL_LASTYP Admin_HamtaKontrollLastyp(CPBAdmin* admin, uint id);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ForetagNotifier_Notify(CForetagCallbackNotifier* notifier, FORETAG_EVENT handelse, ATL.CStringT* text1, ATL.CStringT* text2, ATL.CStringT* text3);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CForetagCallbackNotifier* GetForetagNotifier();

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Admin_Omrita(CPBAdmin* admin, tabell_str* tab, HINT_TYP hint, byte uppdatera);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte FI_rmdir_sub(sbyte* mot);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strcat(sbyte* p, sbyte* c);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strcpy(sbyte* dst, sbyte* src);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_las_upp_post(tabell_str* ta);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int strcmp(sbyte* str1, sbyte* str2);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DA_les_felt(tabell_str* tab, ushort index, DATATYPSTR* typ, sbyte* buf, ushort strl);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Admin_VisaTabellStatus(CPBAdmin* admin, tabell_str* tab, TA_STATUS status);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_las_post(tabell_str* tab, ushort dir);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* dll_resurs(sbyte* settvar, sbyte* str);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FM_felmeddelande(sbyte* txt, uint knappar);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* Admin_HamtaKontext(CPBAdmin* admin);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Admin_SattLage(CPBAdmin* admin, tabell_str* tab, MODE_TYP lage);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Admin_SattTabellNamn(CPBAdmin* admin, tabell_str* ta, sbyte* namn);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DATATYPSTR* DA_basdatatyp(BASDATATYP basdatatyp);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SYSTEMDATA* TI_hemta_systemdata();

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte DA_str_till_intern(DATATYPSTR* typ, sbyte* buf, void* insatt, ushort noggrannhet, ushort* negflag);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tabell_str* PotensTabell_HamtaTabell(CPotensTabell* tabell);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TA_GaTillUnikPostreferens(tabell_str* tab, uint postreferens);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ISequenceNavigation* Admin_HamtaNavigering(CPBAdmin* admin);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void PotensTabell_Destruct(CPotensTabell* tabell);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* TG_hemta_dataroot();

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringT* CString_Assign(ATL.CStringT* str, sbyte* psz);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringT* CString_Construct(ATL.CStringT* str, sbyte* lpszSrc);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringT* CString_Construct(ATL.CStringT* str, ATL.IAtlStringMgr* pStringMgr);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.IAtlStringMgr* CString_GetManager(ATL.CStringT* str);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StringBuffer_Copy(ATL.CSimpleStringT* buffer, sbyte* lpszStringBuffer, int nSize, sbyte* lpszStringRes, int nBufferMax);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StringLength(sbyte* psz);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StringBuffer_GetLength(ATL.CSimpleStringT* buffer);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StringBuffer_GetBuffer(ATL.CSimpleStringT* buffer);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CEdison_FORETAG* EdisonForetag_Construct(CEdison_FORETAG* foretag, ATL.CStringT* ForetagRegInst);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Admin_Destruct(CPBAdmin* admin);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CPBAdmin* Admin_Construct(CPBAdmin* admin, MSG_MAP_TYP* msgMap);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CRuntimeClass* Admin_GetThisClass();

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void MsgBox_Destruct(CEdisonMsgBox* msgBox);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RekarHanterare_Uppdatera(CPBRekarHanterare* hanterare, tabell_str* aktuell_rekar, byte avsluta, OMRITNINGSHINT hint);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte VeljRekar(tabell_str* pTab);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort RekarHanterare_KanTaBort(CPBRekarHanterare* hanterare, ushort rinr);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte AvslutaSkapaNytt(tabell_str* anvrek, tabell_str* nytt, byte spara);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern BokforAretsResultat_resultat BokforAretsResultat();

	/// <summary>
	/// U1 return marshalling reads the native result as one byte instead of a four-byte BOOL; the
	/// other bool imports in this class use the same attribute.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe bool CompanyLock_Lock(CCompanyLock* companyLock, ushort id);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CompanyLock_Unlock(CCompanyLock* companyLock);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CCompanyLock* CompanyLock_Construct(CCompanyLock* companyLock);

	/// <summary>
	/// When this returns true, Rekenskapsar_KanTaBort and Rekenskapsarsegenskaper_KanSpara answer
	/// 0, and Rekenskapsarsegenskaper_Spara shows message 1250 and saves nothing.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool BelrarenSkollicens();

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint MsgBox_Show(CEdisonMsgBox* msgBox, ATL.CStringT* rubrik, BUTTON_CONFIG config, DIALOG_TYPE dialog);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CEdisonMsgBox* MsgBox_Construct(CEdisonMsgBox* msgBox, CWnd* pParentWnd);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte TI_velj_rekar(tabell_str* lankat);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte RekarHanterare_BytRekar(CPBRekarHanterare* hanterare, ushort rekar, byte avsluta, OMRITNINGSHINT hint, byte meddela);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort RekarHanterare_AktuelltRekar(CPBRekarHanterare* hanterare, ushort index);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort RekarHanterare_AntalRekar(CPBRekarHanterare* hanterare);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* TI_klient_reg(sbyte* sokvag);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tabell_str* TI_hemta_foretagsreg();

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CPBRekarHanterare* HemtaRekarHanterare();

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StringBuffer_GetBufferSetLength(ATL.CSimpleStringT* buffer, int nLength);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memcpy(void* _Dst, void* _Src, uint _Size);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringT* CString_Assign(ATL.CStringT* str, ATL.CStringT* src);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort TA_felt_nr(tabell_str* tab, sbyte* palt);

	/// <summary>
	/// Rekenskapsar_Ikon passes IKON_REKAR with variant 0, 2, 16, 18 or 32, chosen from fields of
	/// the year record and the active year.
	/// </summary>
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint SidBereknaIkon(IKON_INDEX ikon, uint variant);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte SkapaNyttRekar(tabell_str* rekar, tabell_str* tab, byte fraga, byte spara);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte TabortRekarVill(tabell_str* rekar, tabell_str* tab);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort TabortRekarUtfor(tabell_str* rekar, tabell_str* tab);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Rekenskapsarsegenskaper_SattPerioder(CPBAdmin_rekenskapsarsegenskaper* admin, ushort period1, ushort period2, ushort period3, ushort period4);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ushort DA_foregaende_period(ushort period);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Redovisningsperioder_LaggTill(CRedovisningsperioder* perioder, Potens.Period period);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ARSFORHALLANDE TI_arsforhallande();

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Potens.Period* Period_Construct(Potens.Period* period, ushort start, ushort slut);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Redovisningsperioder_TaBort(CRedovisningsperioder* perioder, Potens.Period period);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CRedovisningsperioder* TI_hemta_redovisningsperioder();

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void fatalt_fel(FATFEL modul, sbyte* txt, int p1, int p2);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int MoveFileA(sbyte* lpExistingFileName, sbyte* lpNewFileName);

	[DllImport("Potens", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int OemToCharA(sbyte* src, sbyte* dst);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ushort DA_oka_period(ushort ar, ushort period);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ushort DA_period_slut(ushort period);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_las_tab(tabell_str* tab, ushort n);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TI_generera_filnamn(ushort dokasso, sbyte* settvar, sbyte* filnamn);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ushort DA_nesta_period(ushort period);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_uppdatera(tabell_str* tab);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TA_angra_post(tabell_str* ta);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort RekarHanterare_Index(CPBRekarHanterare* hanterare, ushort rekar);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte RekarHanterare_Flagga(CPBRekarHanterare* hanterare, ushort rekar, uint flagga);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte RekarBorttaget(tabell_str* rekar);

	[DllImport("Potens", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tabell_str* Admin_OppnaTabell(CPBAdmin* admin, sbyte* pel_sokvag);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tabell_str* TI_les_optioner_rekar_inst(ushort idrek);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TA_ta_bort_felkoll(tabell_str* tab);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Ta_reda_pa_valt_rekar(tabell_str* mru, ushort* rekpos);

	[return: MarshalAs(UnmanagedType.U1)]
	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool TI_superpriv();

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TA_STATUS TA_autolas(tabell_str* tab);

	[DllImport("Potens", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ushort TI_rekar_las();

	/// <summary>
	/// Forwards straight to the native delete import; no check of p happens on the managed side.
	/// </summary>
	internal static unsafe void OperatorDelete(void* p)
	{
		delete(p);
	}

	internal static unsafe void* OperatorNew(uint nSize)
	{
		return @new(nSize);
	}

	/// <summary>
	/// Treats verden as 18 consecutive amounts spaced 8 bytes apart, 144 bytes in all, and resets
	/// each one through DA_nollstell_belopp; the last slot, i = 17, begins 136 bytes in. The caller
	/// must supply at least that much memory.
	/// </summary>
	internal static unsafe void nollstell_verden(INTERN_BELOPP* verden)
	{
		for (int i = 0; i < 18; i++)
		{
			DA_nollstell_belopp((INTERN_BELOPP*)((byte*)verden + i * 8));
		}
	}

	/// <summary>
	/// Adds the 18 amounts of verden2 into verden1 slot by slot, so verden1 is both input and
	/// output and verden2 stays unchanged. *poverflow is only ever set to true here and never
	/// cleared, so callers set it to false first and can test it once after adding several arrays.
	/// </summary>
	internal static unsafe void addera_verden(INTERN_BELOPP* verden1, INTERN_BELOPP* verden2, bool* poverflow)
	{
		for (int i = 0; i < 18; i++)
		{
			INTERN_BELOPP* summa = (INTERN_BELOPP*)((byte*)verden1 + i * 8);
			// The sum is written back into the slot it was read from, so each step accumulates
			// into verden1.
			DA_addera_belopp(summa, (INTERN_BELOPP*)((byte*)verden2 + i * 8), summa);
			// The overflow test runs after every slot and does not stop the loop, so every slot is
			// still added after one overflows.
			if (DA_overflow(summa) != 0)
			{
				*poverflow = true;
			}
		}
	}

	/// <summary>
	/// Copies the first g_skillnad amounts of verden into consecutive fields of g_budget and
	/// commits the record once at the end. With g_skillnad at zero or below nothing is written, but
	/// TA_uppdatera_felkoll still runs.
	/// </summary>
	internal static unsafe void forleng_ar_del2(INTERN_BELOPP* verden)
	{
		for (int i = 0; i < g_skillnad; i++)
		{
			// Example: ny_lengd1 = 12 and g_skillnad = 3 give fields 16, 17 and 18 for i = 0, 1
			// and 2; whatever g_skillnad is, the last field written is 6 + ny_lengd1. The later
			// cast to ushort keeps only the low 16 bits of this number.
			int felt = i + 7 + ny_lengd1 - g_skillnad;
			INTERN_BELOPP* belopp = (INTERN_BELOPP*)((byte*)verden + i * 8);
			// A nonzero answer from DA_jemfor_noll stores the amount itself; otherwise the field
			// gets null instead of a pointer to the amount.
			if (DA_jemfor_noll(belopp) != 0)
			{
				TA_skriv_felt(g_budget, (ushort)felt, belopp);
			}
			else
			{
				TA_skriv_felt(g_budget, (ushort)felt, null);
			}
		}
		// A single update after the loop commits every field written above, and its status is not
		// looked at here.
		TA_uppdatera_felkoll(g_budget);
	}

	/// <summary>
	/// Zeroes the 6-byte account-number struct in place and returns the same pointer; as with the
	/// other Construct helpers, the caller provides the storage.
	/// </summary>
	internal static unsafe KONTONR* Kontonr_Construct(KONTONR* kontonr)
	{
		memset(kontonr, 0, 6u);
		return kontonr;
	}

	/// <summary>
	/// Placement-new form: nothing is allocated, and the caller's address is returned as the
	/// object's location whatever size is given.
	/// </summary>
	internal static unsafe void* @new(uint size, void* where, f.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// The matching placement delete does nothing, because the placement new above allocated
	/// nothing.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* where, f.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Two-argument placement form; it likewise returns _Where as the object address.
	/// </summary>
	internal static unsafe void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Builds an HRESULT from a Win32 error code. A value that is zero or negative when read as int
	/// is returned unchanged, so 0 stays 0 and a value already in HRESULT form is not wrapped
	/// again. Otherwise the low 16 bits are kept, 0x70000 fills the facility bits and the top bit
	/// is set: x = 5 gives 0x80070005, returned as -2147024891.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint num;
		if ((int)x <= 0)
		{
			num = x;
		}
		else
		{
			// Bits above the low 16 of x are dropped, so two codes that differ only there map to
			// the same HRESULT.
			num = (x & 0xFFFFu) | 0x70000u | 0x80000000u;
		}
		return (int)num;
	}

	/// <summary>
	/// Multiplies in 64 bits so the product cannot wrap, then rejects anything above uint.MaxValue.
	/// Example: 65536 * 65536 = 4294967296 is one more than uint.MaxValue, so
	/// IntsafeArithmeticOverflow comes back and *piResult keeps its old value; 65535 * 65537 =
	/// 4294967295 fits and gives 0.
	/// </summary>
	internal static unsafe int UIntMult(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = (ulong)iLeft * iRight;
		if (product > uint.MaxValue)
		{
			return IntsafeArithmeticOverflow;
		}
		*piResult = (uint)product;
		return 0;
	}

	/// <summary>
	/// Same check as UIntMult under the DWORD name; the two bodies are identical, so a change to
	/// the overflow rule belongs in both.
	/// </summary>
	internal static unsafe int DWordMult(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = (ulong)iLeft * iRight;
		if (product > uint.MaxValue)
		{
			return IntsafeArithmeticOverflow;
		}
		*piResult = (uint)product;
		return 0;
	}

	/// <summary>
	/// Raises a structured exception with no arguments; CSimpleArray_GetAt uses it with flags 1
	/// when an index is out of range.
	/// </summary>
	internal static unsafe void AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
	}

	/// <summary>
	/// Turns an HRESULT into an MFC exception: exactly one value, -2147024882, goes to
	/// AfxThrowMemoryException, and every other value goes to AfxThrowOleException. Callers in this
	/// class reach it only after hr &lt; 0 or after a failed BSTR copy.
	/// </summary>
	internal static void AtlThrowImpl(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		else
		{
			AfxThrowOleException(hr);
		}
	}

	/// <summary>
	/// Zeroes all 24 bytes so the object has a defined state before CComCriticalSection_Init runs;
	/// no operating-system lock exists until then.
	/// </summary>
	internal static unsafe ATL.CComCriticalSection* CComCriticalSection_Construct(ATL.CComCriticalSection* section)
	{
		memset(section, 0, 24u);
		return section;
	}

	/// <summary>
	/// The destructor does nothing, so the lock is released only by an explicit
	/// CComCriticalSection_Term, and each successful Init needs a matching Term.
	/// </summary>
	internal static unsafe void CComCriticalSection_Destruct(ATL.CComCriticalSection* section)
	{
	}

	/// <summary>
	/// Returns 0 on success. When InitializeCriticalSectionEx fails, the thread's last error goes
	/// through HRESULT_FROM_WIN32, which gives a negative value for any positive error code.
	/// </summary>
	internal static unsafe int CComCriticalSection_Init(ATL.CComCriticalSection* section)
	{
		int hr = 0;
		if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)section, 0u, 0u) == 0)
		{
			hr = HRESULT_FROM_WIN32(GetLastError());
		}
		return hr;
	}

	/// <summary>
	/// Deletes the lock and always reports 0; it must only be called on a section that Init set up
	/// successfully.
	/// </summary>
	internal static unsafe int CComCriticalSection_Term(ATL.CComCriticalSection* section)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
		return 0;
	}

	/// <summary>
	/// The module instance handle sits 4 bytes into the base-module object; the offset must match
	/// the native layout of that object.
	/// </summary>
	internal static unsafe HINSTANCE__* CAtlBaseModule_GetModuleInstance(ATL.CAtlBaseModule* module)
	{
		return *(HINSTANCE__**)((byte*)module + 4);
	}

	/// <summary>
	/// The three heap helpers read the heap handle 4 bytes into the CWin32Heap object and always
	/// pass flags 0.
	/// </summary>
	internal static unsafe void* CWin32Heap_Allocate(ATL.CWin32Heap* heap, uint nBytes)
	{
		return HeapAlloc(*(void**)((byte*)heap + 4), 0u, nBytes);
	}

	/// <summary>
	/// A null block is skipped, so freeing null is harmless; the HeapFree result is discarded.
	/// </summary>
	internal static unsafe void CWin32Heap_Free(ATL.CWin32Heap* heap, void* p)
	{
		if (p != null)
		{
			HeapFree(*(void**)((byte*)heap + 4), 0u, p);
		}
	}

	internal static unsafe uint CWin32Heap_GetSize(ATL.CWin32Heap* heap, void* p)
	{
		return HeapSize(*(void**)((byte*)heap + 4), 0u, p);
	}

	/// <summary>
	/// Copy constructor: the new pointer comes from CComBSTR_Copy. A null source gives a null copy
	/// with no error. A non-null source that still gives null counts as an allocation failure, and
	/// AtlThrowImpl is called with the value it sends to AfxThrowMemoryException.
	/// </summary>
	internal static unsafe ATL.CComBSTR* CComBSTR_CopyConstruct(ATL.CComBSTR* bstr, ATL.CComBSTR* src)
	{
		*(char**)bstr = CComBSTR_Copy(src);
		if (*(char**)src != null && *(char**)bstr == null)
		{
			AtlThrowImpl(-2147024882);
		}
		return bstr;
	}

	/// <summary>
	/// Copies by byte length rather than by characters, so the copy keeps the exact byte count of
	/// the source, embedded zero characters included. A null string comes back as null without any
	/// allocation.
	/// </summary>
	internal static unsafe char* CComBSTR_Copy(ATL.CComBSTR* bstr)
	{
		char* value = *(char**)bstr;
		if (value == null)
		{
			return null;
		}
		return SysAllocStringByteLen((sbyte*)value, SysStringByteLen(value));
	}

	/// <summary>
	/// Empty means a null string pointer; a non-null pointer to a zero-length string counts as not
	/// empty.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CComBSTR_IsEmpty(ATL.CComBSTR* bstr)
	{
		return *(char**)bstr == null;
	}

	/// <summary>
	/// Clears the leading 16-bit field before VariantCopy so the destination starts from a known
	/// type value rather than leftover bytes. On failure it stores 10 in that field and the HRESULT
	/// 8 bytes in, so the object holds the error, then throws through AtlThrowImpl.
	/// </summary>
	internal static unsafe ATL.CComVariant* CComVariant_CopyConstruct(ATL.CComVariant* variant, ATL.CComVariant* varSrc)
	{
		*(short*)variant = 0;
		int hr = VariantCopy((tagVARIANT*)variant, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			*(short*)variant = 10;
			*(int*)((byte*)variant + 8) = hr;
			AtlThrowImpl(hr);
		}
		return variant;
	}

	/// <summary>
	/// Unlike CComVariant_InternalCopy, this hands VariantCopy's HRESULT back and neither throws
	/// nor rewrites the object on failure.
	/// </summary>
	internal static unsafe int CComVariant_Copy(ATL.CComVariant* variant, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)variant, pSrc);
	}

	/// <summary>
	/// Same failure handling as CComVariant_CopyConstruct, but the type field is not cleared first,
	/// so the destination must already hold a valid variant when this runs.
	/// </summary>
	internal static unsafe void CComVariant_InternalCopy(ATL.CComVariant* variant, tagVARIANT* pSrc)
	{
		int hr = VariantCopy((tagVARIANT*)variant, pSrc);
		if (hr < 0)
		{
			*(short*)variant = 10;
			*(int*)((byte*)variant + 8) = hr;
			AtlThrowImpl(hr);
		}
	}

	/// <summary>
	/// Lays out the shared empty-string record: a null manager pointer at offset 0, 2 at offset 12,
	/// zeros at offsets 4 and 8, and two 16-bit zeros at offsets 16 and 18.
	/// CNilStringData_SetManager fills in the manager afterwards.
	/// </summary>
	internal static unsafe ATL.CNilStringData* CNilStringData_Construct(ATL.CNilStringData* data)
	{
		*(void**)data = null;
		*(int*)((byte*)data + 12) = 2;
		*(int*)((byte*)data + 4) = 0;
		*(int*)((byte*)data + 8) = 0;
		*(short*)((byte*)data + 16) = 0;
		*(short*)((byte*)data + 18) = 0;
		return data;
	}

	internal static unsafe void CNilStringData_SetManager(ATL.CNilStringData* data, ATL.IAtlStringMgr* pMgr)
	{
		*(ATL.IAtlStringMgr**)data = pMgr;
	}

	/// <summary>
	/// Copies the single 64-bit span value.
	/// </summary>
	internal static unsafe ATL.CFileTimeSpan* CFileTimeSpan_CopyConstruct(ATL.CFileTimeSpan* timeSpan, ATL.CFileTimeSpan* span)
	{
		*(long*)timeSpan = *(long*)span;
		return timeSpan;
	}

	/// <summary>
	/// Sets the four 32-bit coordinates, 16 bytes in all, to zero.
	/// </summary>
	internal static unsafe CRect* CRect_Construct(CRect* rect)
	{
		*(int*)rect = 0;
		*(int*)((byte*)rect + 4) = 0;
		*(int*)((byte*)rect + 8) = 0;
		*(int*)((byte*)rect + 12) = 0;
		return rect;
	}

	/// <summary>
	/// Always returns 0; nothing is set up here.
	/// </summary>
	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// The CObject members below either return their argument unchanged or have empty bodies, so
	/// construction, serialization, validation and dumping through them leave the object's memory
	/// as it was.
	/// </summary>
	internal static unsafe CObject* CObject_Construct(CObject* obj)
	{
		return obj;
	}

	internal static unsafe void CObject_Destruct(CObject* obj)
	{
	}

	internal static unsafe void CObject_Serialize(CObject* obj, CArchive* ar)
	{
	}

	internal static unsafe void CObject_AssertValid(CObject* obj)
	{
	}

	internal static unsafe void CObject_Dump(CObject* obj, CDumpContext* dc)
	{
	}

	/// <summary>
	/// Bit 0 of the flags word 24 bytes into the archive sets the direction: clear means storing
	/// and gives 1, set gives 0. Example: flags 0x2 yield 1 and flags 0x3 yield 0.
	/// SerializeElements branches on this result.
	/// </summary>
	internal static unsafe int CArchive_IsStoring(CArchive* archive)
	{
		return (*(int*)((byte*)archive + 24) & 1) == 0 ? 1 : 0;
	}

	/// <summary>
	/// Only the CString 20 bytes into the archive is constructed; the rest of the archive's bytes
	/// keep whatever the storage already held.
	/// </summary>
	internal static unsafe CArchive* CArchive_CopyConstruct(CArchive* archive, CArchive* arSrc)
	{
		CString_Construct((ATL.CStringT*)((byte*)archive + 20));
		return archive;
	}

	/// <summary>
	/// Any short read is an error: if fewer than nCount bytes come back, AfxThrowArchiveException
	/// is raised with cause 3 and no archive name.
	/// </summary>
	internal static unsafe void CArchive_EnsureRead(CArchive* archive, void* lpBuf, uint nCount)
	{
		if (CArchive_Read(archive, lpBuf, nCount) != nCount)
		{
			AfxThrowArchiveException(3, null);
		}
	}

	/// <summary>
	/// Returns dc as it is, with no fields set.
	/// </summary>
	internal static unsafe CDumpContext* CDumpContext_CopyConstruct(CDumpContext* dc, CDumpContext* dcSrc)
	{
		return dc;
	}

	/// <summary>
	/// Move-style copy: the handle is taken from other, and other is set to null, so afterwards
	/// only the new object holds it and other can be destroyed without touching it.
	/// </summary>
	internal static unsafe ATL.CHandle* CHandle_CopyConstruct(ATL.CHandle* handle, ATL.CHandle* other)
	{
		*(void**)handle = null;
		// The value is saved before other is cleared; swapping these two steps would lose the
		// handle.
		void* value = *(void**)other;
		*(void**)other = null;
		*(void**)handle = value;
		return handle;
	}

	/// <summary>
	/// Overwrites the stored handle without closing the one already there, so any earlier handle
	/// must be detached or closed first.
	/// </summary>
	internal static unsafe void CHandle_Attach(ATL.CHandle* handle, void* value)
	{
		*(void**)handle = value;
	}

	/// <summary>
	/// Gives ownership back to the caller and leaves the object holding null.
	/// </summary>
	internal static unsafe void* CHandle_Detach(ATL.CHandle* handle)
	{
		void* value = *(void**)handle;
		*(void**)handle = null;
		return value;
	}

	internal static unsafe ATL.CAtlReleaseManagedClassFactories* CAtlReleaseManagedClassFactories_Construct(ATL.CAtlReleaseManagedClassFactories* factories)
	{
		return factories;
	}

	/// <summary>
	/// Moves a registry key object, whose handle sits at offset 0, a 32-bit value at offset 4 and a
	/// transaction-manager pointer at offset 8. All three are saved from key, key is reset to null
	/// and zero, and regKey is first put in its detached form and then given the saved values.
	/// regKey ends up holding exactly what key held.
	/// </summary>
	internal static unsafe ATL.CRegKey* CRegKey_CopyConstruct(ATL.CRegKey* regKey, ATL.CRegKey* key)
	{
		*(HKEY__**)regKey = null;
		uint samWow64 = *(uint*)((byte*)key + 4);
		ATL.CAtlTransactionManager* transactionManager = *(ATL.CAtlTransactionManager**)((byte*)key + 8);
		HKEY__* hKey = *(HKEY__**)key;
		*(HKEY__**)key = null;
		*(uint*)((byte*)key + 4) = 0;
		*(ATL.CAtlTransactionManager**)((byte*)key + 8) = null;
		*(HKEY__**)regKey = hKey;
		*(uint*)((byte*)regKey + 4) = 0;
		*(ATL.CAtlTransactionManager**)((byte*)regKey + 8) = null;
		*(uint*)((byte*)regKey + 4) = samWow64;
		*(ATL.CAtlTransactionManager**)((byte*)regKey + 8) = transactionManager;
		return regKey;
	}

	/// <summary>
	/// Returns the handle and resets all three fields, so the object no longer refers to the key,
	/// its offset-4 value or its transaction manager.
	/// </summary>
	internal static unsafe HKEY__* CRegKey_Detach(ATL.CRegKey* regKey)
	{
		HKEY__* hKey = *(HKEY__**)regKey;
		*(HKEY__**)regKey = null;
		*(uint*)((byte*)regKey + 4) = 0;
		*(ATL.CAtlTransactionManager**)((byte*)regKey + 8) = null;
		return hKey;
	}

	/// <summary>
	/// Stores the handle and zeroes the other two fields; a handle already stored is replaced
	/// without being closed.
	/// </summary>
	internal static unsafe void CRegKey_Attach(ATL.CRegKey* regKey, HKEY__* hKey)
	{
		*(HKEY__**)regKey = hKey;
		*(uint*)((byte*)regKey + 4) = 0;
		*(ATL.CAtlTransactionManager**)((byte*)regKey + 8) = null;
	}

	/// <summary>
	/// Returns the same negative HRESULT when pWinModule is null or when its leading int is not 44,
	/// and in those cases writes nothing. Otherwise it zeroes the int at offset 28, sets up the
	/// lock at offset 4, and returns that result.
	/// </summary>
	internal static unsafe int AtlWinModuleInit(ATL._ATL_WIN_MODULE70* pWinModule)
	{
		if (pWinModule == null)
		{
			return -2147024809;
		}
		if (*(int*)pWinModule != 44)
		{
			return -2147024809;
		}
		*(int*)((byte*)pWinModule + 28) = 0;
		return CComCriticalSection_Init((ATL.CComCriticalSection*)((byte*)pWinModule + 4));
	}

	/// <summary>
	/// The manager and its interface share one address here, so the cast alone yields the interface
	/// pointer.
	/// </summary>
	internal static unsafe ATL.IAtlStringMgr* CAtlStringMgr_GetInterface(ATL.CAtlStringMgr* manager)
	{
		return (ATL.IAtlStringMgr*)manager;
	}

	/// <summary>
	/// Running this constructor triggers the static string-manager setup; the initializer object
	/// holds no state of its own.
	/// </summary>
	internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* CAtlStringMgrStaticInitializer_Construct(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* initializer)
	{
		CAtlStringMgr_InitializeStatic();
		return initializer;
	}

	internal static unsafe void* CAtlStringMgrStaticInitializer_Address(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* initializer)
	{
		return initializer;
	}

	/// <summary>
	/// Element storage begins 8 bytes past the start of each plex block, after its header.
	/// </summary>
	internal static unsafe void* CPlex_Data(CPlex* plex)
	{
		return (byte*)plex + 8;
	}

	/// <summary>
	/// The four GDI+ copy constructors below copy two 4-byte fields, width and height or x and y,
	/// as floats or ints according to the struct.
	/// </summary>
	internal static unsafe Gdiplus.SizeF* SizeF_CopyConstruct(Gdiplus.SizeF* target, Gdiplus.SizeF* size)
	{
		*(float*)target = *(float*)size;
		*(float*)((byte*)target + 4) = *(float*)((byte*)size + 4);
		return target;
	}

	internal static unsafe Gdiplus.Size* Size_CopyConstruct(Gdiplus.Size* target, Gdiplus.Size* size)
	{
		*(int*)target = *(int*)size;
		*(int*)((byte*)target + 4) = *(int*)((byte*)size + 4);
		return target;
	}

	internal static unsafe Gdiplus.PointF* PointF_CopyConstruct(Gdiplus.PointF* target, Gdiplus.PointF* point)
	{
		*(float*)target = *(float*)point;
		*(float*)((byte*)target + 4) = *(float*)((byte*)point + 4);
		return target;
	}

	internal static unsafe Gdiplus.Point* Point_CopyConstruct(Gdiplus.Point* target, Gdiplus.Point* point)
	{
		*(int*)target = *(int*)point;
		*(int*)((byte*)target + 4) = *(int*)((byte*)point + 4);
		return target;
	}

	/// <summary>
	/// Nulls the native pointer before cloning so the slot has a defined value while
	/// GdipCloneStringFormat writes to it. The status of the clone is kept 4 bytes in, so a failed
	/// clone is recorded in the object rather than thrown.
	/// </summary>
	internal static unsafe Gdiplus.StringFormat* StringFormat_CopyConstruct(Gdiplus.StringFormat* format, Gdiplus.StringFormat* source)
	{
		*(Gdiplus.GpStringFormat**)format = null;
		*(int*)((byte*)format + 4) = (int)GdipCloneStringFormat(*(Gdiplus.GpStringFormat**)source, (Gdiplus.GpStringFormat**)format);
		return format;
	}

	/// <summary>
	/// Replaces the native path pointer; the previous one is not released here.
	/// </summary>
	internal static unsafe void GraphicsPath_SetNativePath(Gdiplus.GraphicsPath* path, Gdiplus.GpPath* nativePathArg)
	{
		*(Gdiplus.GpPath**)path = nativePathArg;
	}

	/// <summary>
	/// Only failures are written: an Ok status is returned but not stored, so an earlier error kept
	/// 4 bytes into the path survives later successful calls. Example: InvalidParameter followed by
	/// Ok leaves InvalidParameter stored.
	/// </summary>
	internal static unsafe Gdiplus.Status GraphicsPath_SetStatus(Gdiplus.GraphicsPath* path, Gdiplus.Status status)
	{
		if (status != Gdiplus.Status.Ok)
		{
			*(int*)((byte*)path + 4) = (int)status;
		}
		return status;
	}

	/// <summary>
	/// Runs the GDI+ static setup before the DC cache setup, and returns the initializer unchanged.
	/// </summary>
	internal static unsafe ATL.ATLImplementationDetails.CImageStaticInitializer* CImageStaticInitializer_Construct(ATL.ATLImplementationDetails.CImageStaticInitializer* initializer)
	{
		CInitGDIPlus_InitializeStatic();
		CDCCache_InitializeStatic();
		return initializer;
	}

	/// <summary>
	/// Zeroes the GDI+ token at offset 0 and the ints at offsets 28 and 32, then creates the lock
	/// at offset 4. If that fails, the HRESULT built from GetLastError is kept at offset 32 and the
	/// constructor still returns normally.
	/// </summary>
	internal static unsafe ATL.CImage.CInitGDIPlus* CInitGDIPlus_Construct(ATL.CImage.CInitGDIPlus* init)
	{
		*(uint*)init = 0;
		*(int*)((byte*)init + 28) = 0;
		*(int*)((byte*)init + 32) = 0;
		if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)((byte*)init + 4), 0u, 0u) == 0)
		{
			*(int*)((byte*)init + 32) = HRESULT_FROM_WIN32(GetLastError());
		}
		return init;
	}

	/// <summary>
	/// Shuts GDI+ down first, then deletes the lock only when offset 32 still holds 0, which means
	/// construction created it.
	/// </summary>
	internal static unsafe void CInitGDIPlus_Destruct(ATL.CImage.CInitGDIPlus* init)
	{
		CInitGDIPlus_ReleaseGDIPlus(init);
		if (*(int*)((byte*)init + 32) == 0)
		{
			DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)init + 4));
		}
	}

	/// <summary>
	/// Inside the lock, GdiplusShutdown runs only for a nonzero token, and the token is then reset
	/// to 0, so a second call does no shutdown.
	/// </summary>
	internal static unsafe void CInitGDIPlus_ReleaseGDIPlus(ATL.CImage.CInitGDIPlus* init)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)init + 4));
		if (*(uint*)init != 0)
		{
			GdiplusShutdown(*(uint*)init);
		}
		*(uint*)init = 0;
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)init + 4));
	}

	/// <summary>
	/// Clears four cached device-context slots spaced 4 bytes apart; the stride assumes 4-byte
	/// pointers.
	/// </summary>
	internal static unsafe ATL.CImage.CDCCache* CDCCache_Construct(ATL.CImage.CDCCache* cache)
	{
		for (int i = 0; i < 4; i++)
		{
			*(HDC__**)((byte*)cache + i * 4) = null;
		}
		return cache;
	}

	/// <summary>
	/// Deletes each cached device context that is non-null and skips empty slots.
	/// </summary>
	internal static unsafe void CDCCache_Destruct(ATL.CImage.CDCCache* cache)
	{
		for (int i = 0; i < 4; i++)
		{
			HDC__* hdc = *(HDC__**)((byte*)cache + i * 4);
			if (hdc != null)
			{
				DeleteDC(hdc);
			}
		}
	}

	/// <summary>
	/// Only negative HRESULTs count as errors; 0 and positive success codes pass without a call.
	/// </summary>
	internal static void ComCheckError(int hr)
	{
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
	}

	/// <summary>
	/// The destination is initialised before the copy, so VariantCopy never works on uninitialised
	/// memory; a failure is reported through _com_issue_error.
	/// </summary>
	internal static unsafe _variant_t* Variant_CopyConstruct(_variant_t* variant, _variant_t* varSrc)
	{
		VariantInit((tagVARIANT*)variant);
		int hr = VariantCopy((tagVARIANT*)variant, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
		return variant;
	}

	/// <summary>
	/// Both exception_ptr wrappers forward to the native routines, which take care of the
	/// referenced exception.
	/// </summary>
	internal static unsafe void ExceptionPtr_Destruct(std.exception_ptr* exceptionPtr)
	{
		__ExceptionPtrDestroy(exceptionPtr);
	}

	internal static unsafe std.exception_ptr* ExceptionPtr_CopyConstruct(std.exception_ptr* exceptionPtr, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(exceptionPtr, _Rhs);
		return exceptionPtr;
	}

	/// <summary>
	/// Zeroes both pointer-sized words, then copies only the first from _Right, so the second word
	/// of the copy stays null.
	/// </summary>
	internal static unsafe std._Iterator_base12* IteratorBase_CopyConstruct(std._Iterator_base12* iterator, std._Iterator_base12* _Right)
	{
		*(void**)iterator = null;
		*(void**)((byte*)iterator + 4) = null;
		*(void**)iterator = *(void**)_Right;
		return iterator;
	}

	/// <summary>
	/// Assignment copies only the first word and leaves the second word as it was.
	/// </summary>
	internal static unsafe std._Iterator_base12* IteratorBase_Assign(std._Iterator_base12* iterator, std._Iterator_base12* _Right)
	{
		*(void**)iterator = *(void**)_Right;
		return iterator;
	}

	/// <summary>
	/// Returns target unchanged; no bytes are copied.
	/// </summary>
	internal static unsafe std.ey* StdObject_CopyConstruct(std.ey* target, std.ey* source)
	{
		return target;
	}

	/// <summary>
	/// The BlockLogger copy and assignment likewise copy nothing and return the left-hand object.
	/// </summary>
	internal static unsafe IBlockLogger* BlockLogger_CopyConstruct(IBlockLogger* logger, IBlockLogger* source)
	{
		return logger;
	}

	internal static unsafe IBlockLogger* BlockLogger_Assign(IBlockLogger* logger, IBlockLogger* source)
	{
		return logger;
	}

	/// <summary>
	/// From here through TabellRutiner_Assign no member reads or writes the table object. Void
	/// members have empty bodies. The rest return fixed values: A_OK for every TA_STATUS, 50 from
	/// Kapacitet, 1 or true from FastAnkare, AnkareFinns, ArOppen, GiltigPosition, AntalIndex and
	/// AktuelltIndex, 0 from every other numeric or flag member, and the left-hand pointer from
	/// Assign.
	/// </summary>
	internal static unsafe void TabellRutiner_BytOrdning(CTabellRutiner* rutiner, ushort index)
	{
	}

	internal static unsafe void TabellRutiner_SattVersion(CTabellRutiner* rutiner, int version)
	{
	}

	internal static unsafe void TabellRutiner_SattCursor(CTabellRutiner* rutiner, ushort pos)
	{
	}

	internal static unsafe TA_STATUS TabellRutiner_LasPost(CTabellRutiner* rutiner, ushort riktning) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_Uppdatera(CTabellRutiner* rutiner) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_LasUppPost(CTabellRutiner* rutiner) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_TaBortPost(CTabellRutiner* rutiner) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_SokPost(CTabellRutiner* rutiner, ushort index, ushort villk, ushort n, void* pek) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_Flytta(CTabellRutiner* rutiner, int relpos) => TA_STATUS.A_OK;

	internal static unsafe ushort TabellRutiner_FastAnkare(CTabellRutiner* rutiner) => 1;

	internal static unsafe TA_STATUS TabellRutiner_SokAnkare(CTabellRutiner* rutiner, ushort postref) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_TaBortAnkare(CTabellRutiner* rutiner, ushort postref) => TA_STATUS.A_OK;

	internal static unsafe byte TabellRutiner_AnkareFinns(CTabellRutiner* rutiner, ushort postref) => 1;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TabellRutiner_ArOppen(CTabellRutiner* rutiner) => true;

	/// <summary>
	/// A caller sizing storage from this always gets 50, whatever the table.
	/// </summary>
	internal static unsafe int TabellRutiner_Kapacitet(CTabellRutiner* rutiner) => 50;

	internal static unsafe byte TabellRutiner_GiltigPosition(CTabellRutiner* rutiner, ushort pos) => 1;

	internal static unsafe ushort TabellRutiner_AntalIndex(CTabellRutiner* rutiner) => 1;

	/// <summary>
	/// Together with ArOppen returning true, callers see a table that is open but has no records.
	/// </summary>
	internal static unsafe int TabellRutiner_AntalPoster(CTabellRutiner* rutiner) => 0;

	internal static unsafe ushort TabellRutiner_AktuelltIndex(CTabellRutiner* rutiner) => 1;

	internal static unsafe ushort TabellRutiner_AntalFelt(CTabellRutiner* rutiner) => 0;

	internal static unsafe ushort TabellRutiner_Cursor(CTabellRutiner* rutiner) => 0;

	internal static unsafe byte TabellRutiner_ArAndrad(CTabellRutiner* rutiner) => 0;

	internal static unsafe ushort TabellRutiner_Position(CTabellRutiner* rutiner) => 0;

	internal static unsafe ushort TabellRutiner_IndexLangd(CTabellRutiner* rutiner, ushort index) => 0;

	internal static unsafe ushort TabellRutiner_AntalIndexFelt(CTabellRutiner* rutiner, ushort index) => 0;

	internal static unsafe ushort TabellRutiner_IndexFelt(CTabellRutiner* rutiner, ushort index, ushort i) => 0;

	internal static unsafe ushort TabellRutiner_IndexFeltLangd(CTabellRutiner* rutiner, ushort index, ushort i) => 0;

	internal static unsafe byte TabellRutiner_IndexUnikt(CTabellRutiner* rutiner, ushort index) => 0;

	internal static unsafe TA_STATUS TabellRutiner_Las(CTabellRutiner* rutiner, ushort lastyp) => TA_STATUS.A_OK;

	internal static unsafe void TabellRutiner_SattOrigin(CTabellRutiner* rutiner, int origin)
	{
	}

	internal static unsafe TA_STATUS TabellRutiner_LasTab(CTabellRutiner* rutiner, ushort n) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_Autolas(CTabellRutiner* rutiner) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_Spara(CTabellRutiner* rutiner) => TA_STATUS.A_OK;

	internal static unsafe void TabellRutiner_Angra(CTabellRutiner* rutiner)
	{
	}

	internal static unsafe TA_STATUS TabellRutiner_NyPost(CTabellRutiner* rutiner) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_Kopiera(CTabellRutiner* rutiner) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_Infoga(CTabellRutiner* rutiner) => TA_STATUS.A_OK;

	internal static unsafe TA_STATUS TabellRutiner_Stang(CTabellRutiner* rutiner) => TA_STATUS.A_OK;

	internal static unsafe void TabellRutiner_Nollstall(CTabellRutiner* rutiner)
	{
	}

	internal static unsafe int TabellRutiner_Storlek(CTabellRutiner* rutiner) => 0;

	/// <summary>
	/// Neither output pointer is written, so callers must initialise both beforehand.
	/// </summary>
	internal static unsafe void TabellRutiner_HamtaPositioner(CTabellRutiner* rutiner, uint* posp1, uint* posp2)
	{
	}

	internal static unsafe void TabellRutiner_GaTillPostreferens(CTabellRutiner* rutiner, uint pos)
	{
	}

	internal static unsafe void TabellRutiner_Lasa(CTabellRutiner* rutiner)
	{
	}

	internal static unsafe void TabellRutiner_LasUpp(CTabellRutiner* rutiner)
	{
	}

	internal static unsafe void TabellRutiner_Spola(CTabellRutiner* rutiner, int origin)
	{
	}

	internal static unsafe void TabellRutiner_Tom(CTabellRutiner* rutiner)
	{
	}

	internal static unsafe void TabellRutiner_SkapaIndex(CTabellRutiner* rutiner, ushort indexnr)
	{
	}

	internal static unsafe void TabellRutiner_Sortera(CTabellRutiner* rutiner)
	{
	}

	/// <summary>
	/// buf is left exactly as the caller passed it.
	/// </summary>
	internal static unsafe void TabellRutiner_IndexNamn(CTabellRutiner* rutiner, ushort indexnr, sbyte* buf)
	{
	}

	internal static unsafe ushort TabellRutiner_Version(CTabellRutiner* rutiner) => 0;

	/// <summary>
	/// Returns the left-hand object with nothing copied from _Right.
	/// </summary>
	internal static unsafe CTabellRutiner* TabellRutiner_Assign(CTabellRutiner* rutiner, CTabellRutiner* _Right) => rutiner;

	/// <summary>
	/// Checks nIndex against the element count stored 4 bytes into the array: a negative index, or
	/// one equal to or above the count, raises a structured exception through AtlRaiseException.
	/// Example: with 3 elements, indexes 0 to 2 pass and 3 raises. The result is the data pointer
	/// at offset 0 plus nIndex ushort elements, so index 2 lies 4 bytes past the start.
	/// </summary>
	internal static unsafe ushort* CSimpleArray_GetAt(ATL.CSimpleArray* array, int nIndex)
	{
		if (nIndex < 0 || nIndex >= *(int*)((byte*)array + 4))
		{
			AtlRaiseException(3221225612u, 1u);
		}
		return *(ushort**)array + nIndex;
	}

	/// <summary>
	/// Frees the data block only when it is non-null and then nulls the pointer, so a second call
	/// does not free it twice; the ints at offsets 4 and 8 are always reset to 0.
	/// </summary>
	internal static unsafe void CSimpleArray_RemoveAll(ATL.CSimpleArray* array)
	{
		if (*(void**)array != null)
		{
			free(*(void**)array);
			*(void**)array = null;
		}
		*(int*)((byte*)array + 4) = 0;
		*(int*)((byte*)array + 8) = 0;
	}

	internal static unsafe int CSimpleArray_GetSize(ATL.CSimpleArray* array)
	{
		return *(int*)((byte*)array + 4);
	}

	/// <summary>
	/// Starts with no block and both ints at 0, the same state RemoveAll leaves behind.
	/// </summary>
	internal static unsafe ATL.CSimpleArray* CSimpleArray_Construct(ATL.CSimpleArray* array)
	{
		*(void**)array = null;
		*(int*)((byte*)array + 4) = 0;
		*(int*)((byte*)array + 8) = 0;
		return array;
	}

	/// <summary>
	/// Tests uint.MaxValue - tLeft &lt; tRight instead of adding first, because the sum itself
	/// could wrap. Example: tLeft = 4294967290 with tRight = 6 gives 5 &lt; 6, so overflow is
	/// reported and *ptResult is not written; tRight = 5 fits exactly.
	/// </summary>
	internal static unsafe int UIntAdd(uint* ptResult, uint tLeft, uint tRight)
	{
		if (uint.MaxValue - tLeft < tRight)
		{
			return IntsafeArithmeticOverflow;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	/// <summary>
	/// Each TraceCategory_Construct overload returns category as it was passed.
	/// </summary>
	internal static unsafe ATL.gy* TraceCategory_Construct(ATL.gy* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.ha* TraceCategory_Construct(ATL.ha* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.hc* TraceCategory_Construct(ATL.hc* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.he* TraceCategory_Construct(ATL.he* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.hg* TraceCategory_Construct(ATL.hg* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.hi* TraceCategory_Construct(ATL.hi* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.hk* TraceCategory_Construct(ATL.hk* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.hm* TraceCategory_Construct(ATL.hm* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.ho* TraceCategory_Construct(ATL.ho* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.hq* TraceCategory_Construct(ATL.hq* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.ht* TraceCategory_Construct(ATL.ht* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.hv* TraceCategory_Construct(ATL.hv* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.hx* TraceCategory_Construct(ATL.hx* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.hz* TraceCategory_Construct(ATL.hz* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.ib* TraceCategory_Construct(ATL.ib* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.id* TraceCategory_Construct(ATL.id* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.ig* TraceCategory_Construct(ATL.ig* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.ii* TraceCategory_Construct(ATL.ii* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.ik* TraceCategory_Construct(ATL.ik* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.im* TraceCategory_Construct(ATL.im* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.ip* TraceCategory_Construct(ATL.ip* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.ir* TraceCategory_Construct(ATL.ir* category, sbyte* pszCategoryName) => category;

	internal static unsafe ATL.iu* TraceCategory_Construct(ATL.iu* category, sbyte* pszCategoryName) => category;

	/// <summary>
	/// Same overflow test as UIntAdd under the DWORD name.
	/// </summary>
	internal static unsafe int DWordAdd(uint* ptResult, uint tLeft, uint tRight)
	{
		if (uint.MaxValue - tLeft < tRight)
		{
			return IntsafeArithmeticOverflow;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	/// <summary>
	/// Adds in 64 bits, where the sum of two ints cannot overflow, then checks both ends of the int
	/// range. Example: int.MaxValue + 1 gives 2147483648, which is above the range, so the error
	/// comes back; -5 + 3 gives -2, which is stored.
	/// </summary>
	internal static unsafe int IntAdd(int* ptResult, int tLeft, int tRight)
	{
		long sum = (long)tLeft + tRight;
		if (sum > int.MaxValue || sum < int.MinValue)
		{
			return IntsafeArithmeticOverflow;
		}
		*ptResult = (int)sum;
		return 0;
	}

	/// <summary>
	/// Destruction releases the storage through CSimpleArray_RemoveAll.
	/// </summary>
	internal static unsafe void CSimpleArray_Destruct(ATL.CSimpleArray* array)
	{
		CSimpleArray_RemoveAll(array);
	}

	/// <summary>
	/// Rounds n up to the next multiple of nAlign by adding nAlign - 1 and masking off the low
	/// bits; the mask yields a multiple only when nAlign is a power of two. Example: n = 13, nAlign
	/// = 8 gives (13 + 7) &amp; ~7 = 16, and n = 16 stays 16.
	/// </summary>
	internal static int AlignUp(int n, uint nAlign)
	{
		return (n + ((int)nAlign - 1)) & ~((int)nAlign - 1);
	}

	/// <summary>
	/// Appends each element of pNewList to list in order, starting from the head pointer 4 bytes
	/// into pNewList. A null pNewList goes to AfxThrowInvalidArgException before anything is read.
	/// </summary>
	internal static unsafe void CList_AddTail(CList* list, CList* pNewList)
	{
		if (pNewList == null)
		{
			AfxThrowInvalidArgException();
		}
		__POSITION* position = *(__POSITION**)((byte*)pNewList + 4);
		while (position != null)
		{
			CList.CNode* node = (CList.CNode*)position;
			// The next position comes from the node's first word and is read before the element is
			// appended, so the walk moves on from a saved link.
			position = *(__POSITION**)node;
			// Each node keeps its element 8 bytes past its start, after the link words.
			CList_AddTailElement(list, (uint*)((byte*)node + 8));
		}
	}

	/// <summary>
	/// Resets the count at offset 12 and the pointers at offsets 16, 8 and 4, then frees the block
	/// chain at offset 20 and nulls that pointer; elements are released together with their blocks,
	/// not one at a time.
	/// </summary>
	internal static unsafe void CList_RemoveAll(CList* list)
	{
		*(int*)((byte*)list + 12) = 0;
		*(void**)((byte*)list + 16) = null;
		*(void**)((byte*)list + 8) = null;
		*(void**)((byte*)list + 4) = null;
		CPlex_FreeDataChain(*(CPlex**)((byte*)list + 20));
		*(CPlex**)((byte*)list + 20) = null;
	}

	/// <summary>
	/// The restored tab info begins with a CString, so destroying that string at offset 0 is the
	/// whole teardown.
	/// </summary>
	internal static unsafe void CMFCRestoredTabInfo_Destruct(CMFCRestoredTabInfo* info)
	{
		CString_Destruct((ATL.CStringT*)info);
	}

	/// <summary>
	/// A null result means the list is empty, because CList_GetNext and CList_AddTail follow
	/// positions until they reach null.
	/// </summary>
	internal static unsafe __POSITION* CList_GetHeadPosition(CList* list)
	{
		return *(__POSITION**)((byte*)list + 4);
	}

	/// <summary>
	/// Returns the element of the current node and moves rPosition to the next node, read from the
	/// node's first word; at the last node rPosition becomes null. *rPosition must not be null on
	/// entry.
	/// </summary>
	internal static unsafe uint* CList_GetNext(CList* list, __POSITION** rPosition)
	{
		CList.CNode* node = (CList.CNode*)*rPosition;
		*rPosition = *(__POSITION**)node;
		return (uint*)((byte*)node + 8);
	}

	/// <summary>
	/// Stores or loads nCount 32-bit elements, in the direction CArchive_IsStoring reports. A
	/// nonzero count with a null buffer raises the invalid-argument exception; a count of zero does
	/// nothing, even with a null buffer.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, uint* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint remaining = (uint)nCount;
		uint* data = pElements;
		if (CArchive_IsStoring(ar) != 0)
		{
			while (remaining > 0u)
			{
				// A chunk holds at most 536870911 elements, so its byte count, at most 2147483644,
				// still fits in 32 bits. Example: 3 elements make one chunk of 12 bytes.
				uint chunk = remaining < 536870911u ? remaining : 536870911u;
				CArchive_Write(ar, data, chunk * 4u);
				remaining -= chunk;
				data += chunk;
			}
		}
		else
		{
			while (remaining > 0u)
			{
				uint chunk = remaining < 536870911u ? remaining : 536870911u;
				uint bytes = chunk * 4u;
				// Any short read raises archive exception cause 3, as CArchive_EnsureRead does,
				// and data advances only after a full chunk has been read.
				if (CArchive_Read(ar, data, bytes) != bytes)
				{
					AfxThrowArchiveException(3, null);
				}
				remaining -= chunk;
				data += chunk;
			}
		}
	}

	/// <summary>
	/// The company-properties admin keeps its company table 140 bytes in, where
	/// Foretagsegenskaper_Construct puts it; every operation below reads it from that offset.
	/// </summary>
	internal static unsafe void Foretagsegenskaper_HamtaTabell(CPBAdmin* adm, tabell_str** tab)
	{
		*tab = *(tabell_str**)((byte*)adm + 140);
	}

	/// <summary>
	/// The twelve Kommando methods are fixed dispatch slots: each casts the admin and writes its
	/// operation's one-byte answer through resultat. Slots 4, 5, 7 and 12 go to
	/// Foretagsegenskaper_Nekad and always write 0.
	/// </summary>
	internal static unsafe void Foretagsegenskaper_Kommando1(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_KanOppna((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando2(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_Verkstall((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando3(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_Angra((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando4(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_Nekad((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando5(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_Nekad((CPBAdmin_foretagsegenskaper*)adm);
	}

	/// <summary>
	/// Slot 6 writes the ArOlast answer, which depends only on field 3 of the company record.
	/// </summary>
	internal static unsafe void Foretagsegenskaper_Kommando6(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_ArOlast((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando7(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_Nekad((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando8(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_Oppna((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando9(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_Uppdatera((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando10(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_Godkann((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando11(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_KanVerkstalla((CPBAdmin_foretagsegenskaper*)adm);
	}

	internal static unsafe void Foretagsegenskaper_Kommando12(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Foretagsegenskaper_Nekad((CPBAdmin_foretagsegenskaper*)adm);
	}

	/// <summary>
	/// The three logging members give fixed answers: the company properties are always logged, as a
	/// COMPANY object in the PROPERTIES context.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Foretagsegenskaper_Loggas(CPBAdmin_foretagsegenskaper* admin)
	{
		return true;
	}

	internal static unsafe BehandlingsHistorik.LOG_OBJECT_TYPE Foretagsegenskaper_LoggObjektTyp(CPBAdmin_foretagsegenskaper* admin)
	{
		return BehandlingsHistorik.LOG_OBJECT_TYPE.COMPANY;
	}

	internal static unsafe BehandlingsHistorik.LOG_CONTEXT Foretagsegenskaper_LoggKontext(CPBAdmin_foretagsegenskaper* admin)
	{
		return BehandlingsHistorik.LOG_CONTEXT.PROPERTIES;
	}

	/// <summary>
	/// Only MSG_EGENSKAPER is handled; every other message gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Foretagsegenskaper_HanterarMeddelande(CPBAdmin_foretagsegenskaper* admin, MSG_TYP msg)
	{
		return msg == MSG_TYP.MSG_EGENSKAPER;
	}

	internal static unsafe CRuntimeClass* Foretagsegenskaper_GetBaseClass()
	{
		return Admin_GetThisClass();
	}

	/// <summary>
	/// Runs the shared admin constructor with no message map and only afterwards stores the company
	/// table at offset 140, so that pointer is not yet set while Admin_Construct runs.
	/// </summary>
	internal static unsafe CPBAdmin_foretagsegenskaper* Foretagsegenskaper_Construct(CPBAdmin_foretagsegenskaper* admin, tabell_str* foretag)
	{
		Admin_Construct((CPBAdmin*)admin, null);
		*(tabell_str**)((byte*)admin + 140) = foretag;
		return admin;
	}

	/// <summary>
	/// Tears down only the shared admin part; the company table is not closed here.
	/// </summary>
	internal static unsafe void Foretagsegenskaper_Destruct(CPBAdmin_foretagsegenskaper* admin)
	{
		Admin_Destruct((CPBAdmin*)admin);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Foretagsegenskaper_HarKontext(CPBAdmin_foretagsegenskaper* admin)
	{
		return Admin_HamtaKontext((CPBAdmin*)admin) != null;
	}

	/// <summary>
	/// With no context the record counts as editable; with one, editing is allowed only when its
	/// first byte is 1. KontextSparbar below applies the same test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Foretagsegenskaper_KontextRedigerbar(CPBAdmin_foretagsegenskaper* admin)
	{
		byte* kontext = (byte*)Admin_HamtaKontext((CPBAdmin*)admin);
		return kontext == null || *kontext == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Foretagsegenskaper_KontextSparbar(CPBAdmin_foretagsegenskaper* admin)
	{
		byte* kontext = (byte*)Admin_HamtaKontext((CPBAdmin*)admin);
		return kontext == null || *kontext == 1;
	}

	/// <summary>
	/// Gives 0 for every command slot routed here.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_Nekad(CPBAdmin_foretagsegenskaper* admin)
	{
		return 0;
	}

	/// <summary>
	/// Reads field 3 of the company record as one byte: 1 gives 0 and any other value gives 1.
	/// KanVerkstalla uses this after its context test.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_ArOlast(CPBAdmin_foretagsegenskaper* admin)
	{
		if (*(byte*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 3) == 1)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Applying the properties is the same operation as saving them.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_Verkstall(CPBAdmin_foretagsegenskaper* admin)
	{
		return Foretagsegenskaper_Spara(admin);
	}

	/// <summary>
	/// Reverts and redraws through LasOm, then always reports 1.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_Uppdatera(CPBAdmin_foretagsegenskaper* admin)
	{
		Foretagsegenskaper_LasOm(admin);
		return 1;
	}

	/// <summary>
	/// Copies the lock type of control idfolj onto control idsett unless idsett is already
	/// ALLTID_LAST, in which case idsett keeps its type. The source type is read before the target
	/// is tested.
	/// </summary>
	internal static unsafe void Foretagsegenskaper_FoljLastyp(CPBAdmin_foretagsegenskaper* admin, uint idsett, uint idfolj)
	{
		CTRL_LASTYP lastyp = Admin_HamtaKontrollLastyp((CPBAdmin*)admin, idfolj);
		if (Admin_HamtaKontrollLastyp((CPBAdmin*)admin, idsett) != CTRL_LASTYP.ALLTID_LAST)
		{
			Admin_SattKontrollLastyp((CPBAdmin*)admin, idsett, lastyp);
		}
	}

	/// <summary>
	/// KanOppnaForetag on the stored table decides, and its answer is passed on unchanged.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_KanOppna(CPBAdmin_foretagsegenskaper* admin)
	{
		return KanOppnaForetag(*(tabell_str**)((byte*)admin + 140));
	}

	/// <summary>
	/// Commits the record through TA_uppdatera_felkoll. Any status other than A_OK is shown to the
	/// user and gives 0 with no redraw; on success the view is redrawn with HINT_UPPDATERA and 1 is
	/// returned.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_Spara(CPBAdmin_foretagsegenskaper* admin)
	{
		TA_STATUS status = TA_uppdatera_felkoll(*(tabell_str**)((byte*)admin + 140));
		if (status != TA_STATUS.A_OK)
		{
			Admin_VisaTabellStatus((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 140), status);
			return 0;
		}
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 140), HINT_TYP.HINT_UPPDATERA, 1);
		return 1;
	}

	/// <summary>
	/// Reverts the pending edit, redraws, and only then calls TA_las_post with direction 1, whose
	/// status is not examined; the result is always 1.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_Angra(CPBAdmin_foretagsegenskaper* admin)
	{
		TA_angra_post(*(tabell_str**)((byte*)admin + 140));
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 140), HINT_TYP.HINT_UPPDATERA, 1);
		TA_las_post(*(tabell_str**)((byte*)admin + 140), 1);
		return 1;
	}

	/// <summary>
	/// Passes field 1 of the company record, used as a C string, to OppnaForetagKortnamn with
	/// fraDBA false, and returns its answer.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_Oppna(CPBAdmin_foretagsegenskaper* admin)
	{
		return OppnaForetagKortnamn((sbyte*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 1), false);
	}

	/// <summary>
	/// Does what Foretagsegenskaper_Angra does but without the TA_las_post call at the end.
	/// </summary>
	internal static unsafe void Foretagsegenskaper_LasOm(CPBAdmin_foretagsegenskaper* admin)
	{
		TA_angra_post(*(tabell_str**)((byte*)admin + 140));
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 140), HINT_TYP.HINT_UPPDATERA, 1);
	}

	/// <summary>
	/// Field 4 of the company record goes to TI_kolla_orgnr_2; only ORGNR_OK gives 1, and any other
	/// status gives 0.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_Godkann(CPBAdmin_foretagsegenskaper* admin)
	{
		if (TI_kolla_orgnr_2((sbyte*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 4)) == TI_ORGNR_STATUS.ORGNR_OK)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// The context must be savable first; only then does the field-3 test in ArOlast decide.
	/// </summary>
	internal static unsafe byte Foretagsegenskaper_KanVerkstalla(CPBAdmin_foretagsegenskaper* admin)
	{
		if (Foretagsegenskaper_KontextSparbar(admin))
		{
			return Foretagsegenskaper_ArOlast(admin);
		}
		return 0;
	}

	/// <summary>
	/// True when CString_Compare returns anything other than 0, so equal strings give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StrangSkiljer(ATL.CStringT* str1, sbyte* psz2)
	{
		return CString_Compare(str1, psz2) != 0;
	}

	/// <summary>
	/// The fiscal-year list admin keeps the year table 136 bytes in and the table passed as nytt
	/// 140 bytes in; Rekenskapsar_Construct sets both, and the operations below read them from
	/// there.
	/// </summary>
	internal static unsafe void Rekenskapsar_HamtaTabell(CPBAdmin* adm, tabell_str** tab)
	{
		*tab = *(tabell_str**)((byte*)adm + 136);
	}

	/// <summary>
	/// Eight dispatch slots, each writing one operation's answer through resultat: 1 and 2 check
	/// for and create a year, 3 to 5 check, confirm and carry out removal, 6 checks for changes, 7
	/// selects the year, and 8 approves.
	/// </summary>
	internal static unsafe void Rekenskapsar_Kommando1(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsar_KanSkapaNytt((CPBAdmin_rekenskapsar*)adm);
	}

	internal static unsafe void Rekenskapsar_Kommando2(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsar_SkapaNytt((CPBAdmin_rekenskapsar*)adm);
	}

	internal static unsafe void Rekenskapsar_Kommando3(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsar_KanTaBort((CPBAdmin_rekenskapsar*)adm);
	}

	internal static unsafe void Rekenskapsar_Kommando4(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsar_TaBortVill((CPBAdmin_rekenskapsar*)adm);
	}

	internal static unsafe void Rekenskapsar_Kommando5(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsar_TaBort((CPBAdmin_rekenskapsar*)adm);
	}

	internal static unsafe void Rekenskapsar_Kommando6(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsar_KanAndra((CPBAdmin_rekenskapsar*)adm);
	}

	internal static unsafe void Rekenskapsar_Kommando7(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsar_Valj((CPBAdmin_rekenskapsar*)adm);
	}

	internal static unsafe void Rekenskapsar_Kommando8(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsar_Godkann((CPBAdmin_rekenskapsar*)adm);
	}

	/// <summary>
	/// The year list is always logged, as a FISCAL_YEAR object in the LIST context.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Rekenskapsar_Loggas(CPBAdmin_rekenskapsar* admin)
	{
		return true;
	}

	internal static unsafe BehandlingsHistorik.LOG_OBJECT_TYPE Rekenskapsar_LoggObjektTyp(CPBAdmin_rekenskapsar* admin)
	{
		return BehandlingsHistorik.LOG_OBJECT_TYPE.FISCAL_YEAR;
	}

	internal static unsafe BehandlingsHistorik.LOG_CONTEXT Rekenskapsar_LoggKontext(CPBAdmin_rekenskapsar* admin)
	{
		return BehandlingsHistorik.LOG_CONTEXT.LIST;
	}

	internal static unsafe CRuntimeClass* Rekenskapsar_GetBaseClass()
	{
		return Admin_GetThisClass();
	}

	/// <summary>
	/// Calls the shared admin constructor with no message map before storing the two tables, so
	/// neither pointer is set while Admin_Construct runs.
	/// </summary>
	internal static unsafe CPBAdmin_rekenskapsar* Rekenskapsar_Construct(CPBAdmin_rekenskapsar* admin, tabell_str* rekar, tabell_str* nytt)
	{
		Admin_Construct((CPBAdmin*)admin, null);
		*(tabell_str**)((byte*)admin + 136) = rekar;
		*(tabell_str**)((byte*)admin + 140) = nytt;
		return admin;
	}

	internal static unsafe void Rekenskapsar_Destruct(CPBAdmin_rekenskapsar* admin)
	{
		Admin_Destruct((CPBAdmin*)admin);
	}

	/// <summary>
	/// Approval always succeeds, as does the create check below.
	/// </summary>
	internal static unsafe byte Rekenskapsar_Godkann(CPBAdmin_rekenskapsar* admin)
	{
		return 1;
	}

	internal static unsafe byte Rekenskapsar_KanSkapaNytt(CPBAdmin_rekenskapsar* admin)
	{
		return 1;
	}

	/// <summary>
	/// Creates the year through SkapaNyttRekar with both flags set to 1, redraws the year table
	/// whatever the outcome, and returns the SkapaNyttRekar result.
	/// </summary>
	internal static unsafe byte Rekenskapsar_SkapaNytt(CPBAdmin_rekenskapsar* admin)
	{
		byte resultat = SkapaNyttRekar(*(tabell_str**)((byte*)admin + 136), *(tabell_str**)((byte*)admin + 140), 1, 1);
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 136), HINT_TYP.HINT_UPPDATERA, 1);
		return resultat;
	}

	/// <summary>
	/// Picks the icon variant from the year record. Field 7 equal to 1 settles it at variant 2.
	/// Otherwise a year whose id in field 1 equals the active year gets 32 before its status is
	/// checked; then status 4 gives 16, status 5 gives 18, and any other status 0. Example: id 3,
	/// active year 3, status 5 gives 32, not 18.
	/// </summary>
	internal static unsafe uint Rekenskapsar_Ikon(CPBAdmin_rekenskapsar* admin)
	{
		SYSTEMDATA* systemdata = TI_hemta_systemdata();
		if (*(byte*)TA_les_felt(*(tabell_str**)((byte*)admin + 136), 7) == 1)
		{
			return SidBereknaIkon(IKON_INDEX.IKON_REKAR, 2u);
		}
		ushort status = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 136), 3);
		ushort rekarId = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 136), 1);
		ushort aktuelltRekar;
		// The active year id comes from SYSTEMDATA: the ushort at offset 46 when the byte at
		// offset 108 is nonzero, and the ushort at offset 42 otherwise.
		if (*((byte*)systemdata + 108) != 0)
		{
			aktuelltRekar = *(ushort*)((byte*)systemdata + 46);
		}
		else
		{
			aktuelltRekar = *(ushort*)((byte*)systemdata + 42);
		}
		if (rekarId == aktuelltRekar)
		{
			return SidBereknaIkon(IKON_INDEX.IKON_REKAR, 32u);
		}
		if (status == 4)
		{
			return SidBereknaIkon(IKON_INDEX.IKON_REKAR, 16u);
		}
		if (status == 5)
		{
			return SidBereknaIkon(IKON_INDEX.IKON_REKAR, 18u);
		}
		return SidBereknaIkon(IKON_INDEX.IKON_REKAR, 0u);
	}

	/// <summary>
	/// Closes the year table held at offset 136 but leaves the pointer in place, unlike StangRekar.
	/// </summary>
	internal static unsafe void Rekenskapsar_Stang(CPBAdmin_rekenskapsar* admin)
	{
		TA_steng(*(tabell_str**)((byte*)admin + 136));
	}

	/// <summary>
	/// Switches only when this year is not already the one at index 0 of the handler. After the
	/// switch, TI_velj_rekar runs on the year table, and a 0 answer sets the first byte of
	/// SYSTEMDATA to 0. The result is 1 in every case.
	/// </summary>
	internal static unsafe byte Rekenskapsar_Oppna(CPBAdmin_rekenskapsar* admin)
	{
		SYSTEMDATA* systemdata = TI_hemta_systemdata();
		CPBRekarHanterare* hanterare = HemtaRekarHanterare();
		ushort rekarId = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 136), 1);
		if (RekarHanterare_AktuelltRekar(hanterare, 0) != rekarId)
		{
			// avsluta 0 and meddela 1 go with HINT_BYTT_REKAR, and TI_velj_rekar is called
			// whatever this returns.
			RekarHanterare_BytRekar(hanterare, rekarId, 0, OMRITNINGSHINT.HINT_BYTT_REKAR, 1);
			if (TI_velj_rekar(*(tabell_str**)((byte*)admin + 136)) == 0)
			{
				*(sbyte*)systemdata = 0;
			}
		}
		return 1;
	}

	/// <summary>
	/// Asks TabortRekarVill whether to go ahead. Only for the answer 1 is the year table read in
	/// direction 2. If that read fails, the second table is re-read in direction 1, the status is
	/// shown, and 0 is returned. Any other answer from TabortRekarVill is passed back unchanged.
	/// </summary>
	internal static unsafe byte Rekenskapsar_TaBortVill(CPBAdmin_rekenskapsar* admin)
	{
		byte vill = TabortRekarVill(*(tabell_str**)((byte*)admin + 136), *(tabell_str**)((byte*)admin + 140));
		if (vill == 1)
		{
			TA_STATUS status = TA_las_post(*(tabell_str**)((byte*)admin + 136), 2);
			if (status != TA_STATUS.A_OK)
			{
				TA_las_post(*(tabell_str**)((byte*)admin + 140), 1);
				Admin_VisaTabellStatus((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 136), status);
				return 0;
			}
		}
		return vill;
	}

	/// <summary>
	/// Carries out the removal, redraws the year table, and shows message 632 when TabortRekarUtfor
	/// returns 2; the result is always 1.
	/// </summary>
	internal static unsafe byte Rekenskapsar_TaBort(CPBAdmin_rekenskapsar* admin)
	{
		ushort resultat = TabortRekarUtfor(*(tabell_str**)((byte*)admin + 136), *(tabell_str**)((byte*)admin + 140));
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 136), HINT_TYP.HINT_UPPDATERA, 1);
		if (resultat == 2)
		{
			Admin_VisaMeddelande((CPBAdmin*)admin, 632u);
		}
		return 1;
	}

	/// <summary>
	/// A year whose status field, field 3, is 5 or 6 cannot be changed; any other status allows it.
	/// </summary>
	internal static unsafe byte Rekenskapsar_KanAndra(CPBAdmin_rekenskapsar* admin)
	{
		ushort status = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 136), 3);
		if (status == 6 || status == 5)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Removal is refused when BelrarenSkollicens returns true and for status 4, 5 or 6. For any
	/// other status the handler's RekarHanterare_KanTaBort decides, and any nonzero answer from it
	/// becomes 1.
	/// </summary>
	internal static unsafe byte Rekenskapsar_KanTaBort(CPBAdmin_rekenskapsar* admin)
	{
		if (BelrarenSkollicens())
		{
			return 0;
		}
		CPBRekarHanterare* hanterare = HemtaRekarHanterare();
		ushort rekarId = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 136), 1);
		ushort status = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 136), 3);
		if (status == 4 || status == 6 || status == 5)
		{
			return 0;
		}
		return RekarHanterare_KanTaBort(hanterare, rekarId) != 0 ? (byte)1 : (byte)0;
	}

	/// <summary>
	/// The HINT_POSITION redraw and the handler update with avsluta 1 happen only when VeljRekar
	/// returns nonzero; 1 is returned either way.
	/// </summary>
	internal static unsafe byte Rekenskapsar_Valj(CPBAdmin_rekenskapsar* admin)
	{
		if (VeljRekar(*(tabell_str**)((byte*)admin + 136)) != 0)
		{
			Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 136), HINT_TYP.HINT_POSITION, 1);
			RekarHanterare_Uppdatera(HemtaRekarHanterare(), *(tabell_str**)((byte*)admin + 136), 1, OMRITNINGSHINT.HINT_NORMAL);
		}
		return 1;
	}

	/// <summary>
	/// The fiscal-year properties admin keeps a one-byte flag 136 bytes in, the year table at 140
	/// and a second table at 144, all set by Rekenskapsarsegenskaper_Construct; the flag decides
	/// whether Stang closes the year table.
	/// </summary>
	internal static unsafe void Rekenskapsarsegenskaper_HamtaTabell(CPBAdmin* adm, tabell_str** tab)
	{
		*tab = *(tabell_str**)((byte*)adm + 140);
	}

	/// <summary>
	/// Fourteen dispatch slots, each writing one operation's answer through resultat; slots 11 and
	/// 14 both go to Godkann and always write 1.
	/// </summary>
	internal static unsafe void Rekenskapsarsegenskaper_Kommando1(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_SkapaNytt((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando2(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_KanSpara((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando3(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_Angra((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando4(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_KanAndraPerioder((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando5(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_KanOppna((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando6(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_KanAndra((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando7(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_KanTaBort((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando8(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_Valj((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando9(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_Spara((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando10(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_Uppdatera((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando11(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_Godkann((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando12(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_TaBortVill((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando13(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_TaBort((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	internal static unsafe void Rekenskapsarsegenskaper_Kommando14(CPBAdmin* adm, byte* resultat)
	{
		*resultat = Rekenskapsarsegenskaper_Godkann((CPBAdmin_rekenskapsarsegenskaper*)adm);
	}

	/// <summary>
	/// The year properties are always logged, as a FISCAL_YEAR object in the PROPERTIES context.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Rekenskapsarsegenskaper_Loggas(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		return true;
	}

	internal static unsafe BehandlingsHistorik.LOG_OBJECT_TYPE Rekenskapsarsegenskaper_LoggObjektTyp(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		return BehandlingsHistorik.LOG_OBJECT_TYPE.FISCAL_YEAR;
	}

	internal static unsafe BehandlingsHistorik.LOG_CONTEXT Rekenskapsarsegenskaper_LoggKontext(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		return BehandlingsHistorik.LOG_CONTEXT.PROPERTIES;
	}

	/// <summary>
	/// Takes the year id from field 1 of the given year record and returns the options table
	/// TI_les_optioner_rekar_inst gives for that id.
	/// </summary>
	internal static unsafe tabell_str* TI_les_optioner_rekar_inst_tabell(tabell_str* rekar)
	{
		ushort rekarId = *(ushort*)TA_les_felt(rekar, 1);
		return TI_les_optioner_rekar_inst(rekarId);
	}

	internal static unsafe CRuntimeClass* Rekenskapsarsegenskaper_GetBaseClass()
	{
		return Admin_GetThisClass();
	}

	/// <summary>
	/// Calls the shared admin constructor first, then stores egen and both tables; a nonzero egen
	/// marks the year table as one that Stang has to close.
	/// </summary>
	internal static unsafe CPBAdmin_rekenskapsarsegenskaper* Rekenskapsarsegenskaper_Construct(CPBAdmin_rekenskapsarsegenskaper* admin, tabell_str* rekar, tabell_str* tab, byte egen)
	{
		Admin_Construct((CPBAdmin*)admin, null);
		*((byte*)admin + 136) = egen;
		*(tabell_str**)((byte*)admin + 140) = rekar;
		*(tabell_str**)((byte*)admin + 144) = tab;
		return admin;
	}

	internal static unsafe void Rekenskapsarsegenskaper_Destruct(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		Admin_Destruct((CPBAdmin*)admin);
	}

	/// <summary>
	/// Closes the year table only when egen was nonzero at construction, then always re-reads the
	/// second table in direction 1; the year-table pointer itself is left as it was.
	/// </summary>
	internal static unsafe void Rekenskapsarsegenskaper_Stang(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		if (*((byte*)admin + 136) != 0)
		{
			TA_steng(*(tabell_str**)((byte*)admin + 140));
		}
		TA_las_post(*(tabell_str**)((byte*)admin + 144), 1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Rekenskapsarsegenskaper_HarKontext(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		return Admin_HamtaKontext((CPBAdmin*)admin) != null;
	}

	/// <summary>
	/// With no context, both this test and KontextSparbar give true; with one, its first byte must
	/// be 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Rekenskapsarsegenskaper_KontextRedigerbar(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		byte* kontext = (byte*)Admin_HamtaKontext((CPBAdmin*)admin);
		return kontext == null || *kontext == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Rekenskapsarsegenskaper_KontextSparbar(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		byte* kontext = (byte*)Admin_HamtaKontext((CPBAdmin*)admin);
		return kontext == null || *kontext == 1;
	}

	/// <summary>
	/// Same status rule as Rekenskapsar_KanAndra, applied to the year table at offset 140: status 5
	/// or 6 blocks changes.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_KanAndra(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		ushort status = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 3);
		if (status == 6 || status == 5)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Same removal rule as Rekenskapsar_KanTaBort, except that BelrarenSkollicens is not consulted
	/// here.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_KanTaBort(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		CPBRekarHanterare* hanterare = HemtaRekarHanterare();
		ushort rekarId = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 1);
		ushort status = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 3);
		if (status == 4 || status == 6 || status == 5)
		{
			return 0;
		}
		return RekarHanterare_KanTaBort(hanterare, rekarId) != 0 ? (byte)1 : (byte)0;
	}

	/// <summary>
	/// The table position is saved before VeljRekar and restored after it, so selecting the year
	/// leaves the table where it was. The HINT_UPPDATERA redraw and the handler update with avsluta
	/// 1 follow whatever VeljRekar returns, and 1 is returned.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_Valj(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		TA_CURSOR* cursor = TA_spara_cursor(*(tabell_str**)((byte*)admin + 140));
		VeljRekar(*(tabell_str**)((byte*)admin + 140));
		TA_aterstell_cursor(cursor);
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 140), HINT_TYP.HINT_UPPDATERA, 1);
		CPBRekarHanterare* hanterare = HemtaRekarHanterare();
		RekarHanterare_Uppdatera(hanterare, *(tabell_str**)((byte*)admin + 140), 1, OMRITNINGSHINT.HINT_NORMAL);
		return 1;
	}

	/// <summary>
	/// Saving is refused, with message 1250, when BelrarenSkollicens returns true. Otherwise an
	/// anchor is fixed on the year table before AvslutaSkapaNytt runs, then the table is searched
	/// back to that anchor, so it ends on the record it started on. The view is redrawn and the
	/// AvslutaSkapaNytt result is returned.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_Spara(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		if (BelrarenSkollicens())
		{
			Admin_VisaMeddelande((CPBAdmin*)admin, 1250u);
			return 0;
		}
		ushort ankare = TA_fast_ankare(*(tabell_str**)((byte*)admin + 140));
		byte resultat = AvslutaSkapaNytt(*(tabell_str**)((byte*)admin + 140), *(tabell_str**)((byte*)admin + 144), 1);
		TA_sok_ankare(*(tabell_str**)((byte*)admin + 140), ankare);
		// The anchor is dropped right after the search back, so a save leaves no anchor behind on
		// the year table.
		TA_ta_bort_ankare(*(tabell_str**)((byte*)admin + 140), ankare);
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 140), HINT_TYP.HINT_UPPDATERA, 1);
		return resultat;
	}

	/// <summary>
	/// Reverts the pending record of the second table, redraws it, then re-reads it in direction 1;
	/// the result is always 1.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_Angra(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		TA_angra_post(*(tabell_str**)((byte*)admin + 144));
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 144), HINT_TYP.HINT_UPPDATERA, 1);
		TA_las_post(*(tabell_str**)((byte*)admin + 144), 1);
		return 1;
	}

	/// <summary>
	/// Periods can change only when the year's status is not 4, 5 or 6; after that, the records of
	/// the VER table are checked in KollaVerifikationer against field 1 as the start and field 2 as
	/// the new end.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_KanAndraPerioder(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		ushort rekarId = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 1);
		ushort rekarSlut = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 2);
		ushort status = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 3);
		if (status == 4 || status == 5 || status == 6)
		{
			return 0;
		}
		return Rekenskapsarsegenskaper_KollaVerifikationer(admin, rekarId, rekarSlut);
	}

	/// <summary>
	/// Walks the table at *ver from cursor position 0 in direction 1 until A_EOF. The first record
	/// whose ushort field 4 is above DA_period_slut(ny_slut) ends the walk with 0. If no record is,
	/// or the table gives A_EOF straight away, the result is 1. Example: with an end value of 500,
	/// records holding 120 and 480 pass, and a record holding 510 returns 0.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_VerifikationerInom(CPBAdmin_rekenskapsarsegenskaper* admin, tabell_str** ver, ushort rekar_start, ushort ny_slut)
	{
		ushort slutdatum = DA_period_slut(ny_slut);
		TA_sett_cursor(*ver, 0);
		TA_STATUS status = TA_les_post(*ver, 1);
		while (status != TA_STATUS.A_EOF)
		{
			ushort datum = *(ushort*)TA_les_felt(*ver, 4);
			if (datum > slutdatum)
			{
				return 0;
			}
			status = TA_les_post(*ver, 1);
		}
		return 1;
	}

	/// <summary>
	/// Always approves.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_Godkann(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		return 1;
	}

	/// <summary>
	/// Returns the TabortRekarVill answer as it is, without the follow-up read that
	/// Rekenskapsar_TaBortVill makes.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_TaBortVill(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		return TabortRekarVill(*(tabell_str**)((byte*)admin + 140), *(tabell_str**)((byte*)admin + 144));
	}

	/// <summary>
	/// Same as Rekenskapsar_TaBort except that message 864 is shown when TabortRekarUtfor returns
	/// 2.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_TaBort(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		ushort resultat = TabortRekarUtfor(*(tabell_str**)((byte*)admin + 140), *(tabell_str**)((byte*)admin + 144));
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 140), HINT_TYP.HINT_UPPDATERA, 1);
		if (resultat == 2)
		{
			Admin_VisaMeddelande((CPBAdmin*)admin, 864u);
		}
		return 1;
	}

	/// <summary>
	/// Same create-and-redraw as Rekenskapsar_SkapaNytt, using the tables at offsets 140 and 144.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_SkapaNytt(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		byte resultat = SkapaNyttRekar(*(tabell_str**)((byte*)admin + 140), *(tabell_str**)((byte*)admin + 144), 1, 1);
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 140), HINT_TYP.HINT_UPPDATERA, 1);
		return resultat;
	}

	/// <summary>
	/// Three tests in order: BelrarenSkollicens true gives 0, a context that cannot be saved gives
	/// 0, and otherwise the status rule in KanAndra decides.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_KanSpara(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		if (BelrarenSkollicens())
		{
			return 0;
		}
		if (Rekenskapsarsegenskaper_KontextSparbar(admin))
		{
			return Rekenskapsarsegenskaper_KanAndra(admin);
		}
		return 0;
	}

	/// <summary>
	/// Opening is offered only for a year other than the one at handler index 0: a different id
	/// gives 1, and the active year gives 0.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_KanOppna(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		ushort rekarId = *(ushort*)TA_les_felt(*(tabell_str**)((byte*)admin + 140), 1);
		if (rekarId != RekarHanterare_AktuelltRekar(HemtaRekarHanterare(), 0))
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Reverts and redraws the second table without re-reading it, then reports 1.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_Uppdatera(CPBAdmin_rekenskapsarsegenskaper* admin)
	{
		TA_angra_post(*(tabell_str**)((byte*)admin + 144));
		Admin_Omrita((CPBAdmin*)admin, *(tabell_str**)((byte*)admin + 144), HINT_TYP.HINT_UPPDATERA, 1);
		return 1;
	}

	/// <summary>
	/// Opens the table named VER in mode 0 from a NUL-terminated name on the stack, runs the date
	/// check, and closes it through StangRekar, which also nulls the local pointer. The table is
	/// opened and closed on every call, so nothing stays open between checks.
	/// </summary>
	internal static unsafe byte Rekenskapsarsegenskaper_KollaVerifikationer(CPBAdmin_rekenskapsarsegenskaper* admin, ushort rekar_start, ushort ny_slut)
	{
		sbyte* namn = stackalloc sbyte[] { (sbyte)'V', (sbyte)'E', (sbyte)'R', 0 };
		tabell_str* ver = TA_oppna(namn, 0);
		byte resultat = Rekenskapsarsegenskaper_VerifikationerInom(admin, &ver, rekar_start, ny_slut);
		StangRekar(&ver);
		return resultat;
	}

	/// <summary>
	/// Next year runs from the period after the ushort at offset 44 to the ushort at offset 92.
	/// </summary>
	internal static unsafe Potens.Period* Systemdata_NastaAr(SYSTEMDATA* systemdata, Potens.Period* period)
	{
		Period_Construct(period, DA_nesta_period(*(ushort*)((byte*)systemdata + 44)), *(ushort*)((byte*)systemdata + 92));
		return period;
	}

	/// <summary>
	/// Previous year runs from the ushort at offset 46 to the period before the ushort at offset
	/// 42.
	/// </summary>
	internal static unsafe Potens.Period* Systemdata_ForegaendeAr(SYSTEMDATA* systemdata, Potens.Period* period)
	{
		Period_Construct(period, *(ushort*)((byte*)systemdata + 46), DA_foregaende_period(*(ushort*)((byte*)systemdata + 42)));
		return period;
	}

	/// <summary>
	/// Current year runs from the ushort at offset 42 to the one at offset 44; NastaAr starts right
	/// after this end, and ForegaendeAr ends right before this start.
	/// </summary>
	internal static unsafe Potens.Period* Systemdata_AktuelltAr(SYSTEMDATA* systemdata, Potens.Period* period)
	{
		Period_Construct(period, *(ushort*)((byte*)systemdata + 42), *(ushort*)((byte*)systemdata + 44));
		return period;
	}

	/// <summary>
	/// Forwards to the ANSI MoveFileA import, with byte-string file names, and returns its result
	/// unchanged.
	/// </summary>
	internal static unsafe int MoveFile(sbyte* lpExistingFileName, sbyte* lpNewFileName)
	{
		return MoveFileA(lpExistingFileName, lpNewFileName);
	}

	/// <summary>
	/// Closes the table only when the pointer is non-null and then nulls it, so a second call on
	/// the same variable does nothing.
	/// </summary>
	internal static unsafe void StangRekar(tabell_str** rekar)
	{
		if (*rekar != null)
		{
			TA_steng(*rekar);
			*rekar = null;
		}
	}
}
