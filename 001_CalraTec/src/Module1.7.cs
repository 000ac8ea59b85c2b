internal partial class Module1
{
	/// <summary>
	/// Frees the GCHandle whose value is kept as an int in the first word of self, the slot that
	/// pkz fills. The slot is then set to zero so that it reads as empty afterwards.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void pky(arb* self)
	{
		System.IntPtr value = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
		handle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Allocates a GCHandle with no target object and stores its value as an int in the first word
	/// of self. Self is returned so the call can be chained, and pky is the matching release.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal unsafe static arb* pkz(arb* self)
	{
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)self = (int)handle;
		return self;
	}

	/// <summary>
	/// Clears both words of the two-word object, then overwrites the first word with the pointer
	/// returned by pma, so the word at offset 4 stays zero. ple, plh and pwx follow the same steps
	/// for their own types.
	/// </summary>
	internal unsafe static std.ara* plb(std.ara* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)pma((std.ari*)self);
		return self;
	}

	internal unsafe static void plc(std.ari* self)
	{
		// Reads the node pointer from the first word of self and passes it to pnc, which deletes
		// it with the fixed 156-byte size. After this call the pointer left in the first word must
		// not be used again.
		pnc((std.arp*)self, (std.arl*)(*(int*)self));
	}

	internal unsafe static std.ard* ple(std.ard* self, std.arj* _Parg)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)pma((std.ari*)self);
		return self;
	}

	/// <summary>
	/// plf, pll, plm, pls, plv and the other one-line casts below only reinterpret the same address
	/// as another type, so no data is read or moved.
	/// </summary>
	internal unsafe static std.ark* plf(std.ari* self)
	{
		return (std.ark*)self;
	}

	internal unsafe static void plg(std.ari* self, std.arl* _Pnode)
	{
		// Releases _Pnode through pnc, the same path that plc uses for the node held in the first
		// word.
		pnc((std.arp*)self, _Pnode);
	}

	internal unsafe static std.ari* plh(std.ari* self, std.arj* _Parg)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)pma(self);
		return self;
	}

	/// <summary>
	/// Copies the first word of self into destination, giving a one-word value that refers to the
	/// same node.
	/// </summary>
	internal unsafe static std.arm* plj(std.ard* self, std.arm* destination)
	{
		*(int*)destination = *(int*)self;
		return destination;
	}

	internal unsafe static std.aro* pll(std.arn* self)
	{
		return (std.aro*)self;
	}

	internal unsafe static std.ark* plm(std.aro* self)
	{
		return (std.ark*)self;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool pln(std.aqu* self, std.aqu* _Right)
	{
		// Tests for inequality by comparing only the first word of each operand, and plo below
		// returns the exact opposite.
		return (*(int*)self == *(int*)_Right) ? false : true;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool plo(std.aqu* self, std.aqu* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Stores only the node pointer, so _Plist is accepted but not kept. plw and pmd behave the
	/// same way.
	/// </summary>
	internal unsafe static std.arm* plq(std.arm* self, std.arl* _Pnode, std.ark* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// plr, plz and ply read the node pointer from the first word of self and return the address of
	/// that node's field at offset 0, 4 and 8. A write through the result changes the node itself.
	/// </summary>
	internal unsafe static std.arl** plr(std.ark* self)
	{
		return (std.arl**)(*(int*)self);
	}

	internal unsafe static std.arp* pls(std.ari* self)
	{
		return (std.arp*)self;
	}

	/// <summary>
	/// Calls pma again and overwrites the first word with its result. Unlike plh, it leaves the
	/// second word as it was.
	/// </summary>
	internal unsafe static void plt(std.ari* self)
	{
		*(int*)self = (int)pma(self);
	}

	internal unsafe static std.arp* plv(std.aro* self)
	{
		return (std.arp*)self;
	}

	internal unsafe static std.aqu* plp(std.aqu* self)
	{
		pmc((std.arq*)self);
		return self;
	}

	internal unsafe static std.aqu* plw(std.aqu* self, std.arl* _Pnode, std.ark* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static std.arl** ply(std.ark* self)
	{
		return (std.arl**)(*(int*)self + 8);
	}

	internal unsafe static std.arl** plz(std.ark* self)
	{
		return (std.arl**)(*(int*)self + 4);
	}

	internal unsafe static std.arq* pmd(std.arq* self, std.arl* _Pnode, std.ark* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static std.arl* pmi(std.arp* self, uint _Count)
	{
		uint size = _Count * 156u;
		if (27531841u < _Count)
		{
			size = uint.MaxValue;
		}
		void* result;
		if (size >= 4096u)
		{
			result = kfx(size);
		}
		else if (size != 0u)
		{
			result = @new(size);
		}
		else
		{
			result = null;
		}
		return (std.arl*)result;
	}

	internal unsafe static std.xw* ksp(std.xw* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Returns the pointer to the smaller of the two ints. On a tie it returns _Left, because the
	/// test is _Right &gt;= _Left.
	/// </summary>
	internal unsafe static int* pnb(int* _Left, int* _Right)
	{
		int* result;
		if (*(int*)_Right >= *(int*)_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// Releases one node with the same 156-byte element size that pmi and pnj use.
	/// </summary>
	internal unsafe static void pnc(std.arp* _Al, std.arl* _Ptr)
	{
		void* ptr;
		uint size = 156u;
		ptr = (void*)_Ptr;
		delete(ptr, size);
	}

	/// <summary>
	/// Both words start at zero, and neither the tag, _Val1 nor the copied args affect the result.
	/// </summary>
	internal unsafe static std.arn* pnd(std.arn* self, std._One_then_variadic_args_t tag, std.arj* _Val1, std._Zero_then_variadic_args_t* args)
	{
		std._Zero_then_variadic_args_t copy = *args;
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.ark* pne(std.ark* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ars* pnf(std.ars* _Val)
	{
		return _Val;
	}

	internal unsafe static std.arl** pnh(std.arl** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Stores the pointer value into the slot at _Ptr, and the allocator argument is not used.
	/// </summary>
	internal unsafe static void pni(std.arp* allocator, std.arl** _Ptr, std.arl** value)
	{
		*(int*)_Ptr = *(int*)value;
	}

	/// <summary>
	/// Computes the byte size for _Count elements of 156 bytes, using the same clamp as pmi. For
	/// example, a count of 10 gives 1560, while 27531842 or more gives uint.MaxValue.
	/// </summary>
	internal static uint pnj(uint _Count)
	{
		uint size = _Count * 156u;
		uint result;
		if (27531841u >= _Count)
		{
			result = size;
		}
		else
		{
			result = uint.MaxValue;
		}
		size = result;
		return size;
	}

	internal unsafe static void pnn(std.arp* allocator, std.arl** _Ptr)
	{
	}

	internal unsafe static std.arj* pno(std.arj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.aro* pnp(std.aro* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.arl** pnq(std.arl** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ark* pnr(std.ark* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.arp* pns(std.arp* self)
	{
		return self;
	}

	internal unsafe static void pnu(CWinAppEx* self)
	{
	}

	internal unsafe static void pnv(CWinAppEx* self)
	{
	}

	internal unsafe static void pnw(CWinAppEx* self)
	{
	}

	internal unsafe static void pnx(CWinAppEx* self)
	{
	}

	internal unsafe static int pny(CWinAppEx* self, CWnd* window)
	{
		return 0;
	}

	/// <summary>
	/// Returns a fixed 5000 without reading self.
	/// </summary>
	internal unsafe static uint pnz(CWinApp* self)
	{
		return 5000u;
	}

	internal unsafe static void* poa(CWinApp* self)
	{
		return null;
	}

	internal unsafe static uint pob(CWinApp* self)
	{
		return 0u;
	}

	/// <summary>
	/// poc through poh each test one bit of the flag word at offset 172 (32, 16, 8, 4, 2 and 1).
	/// Each returns the masked value itself rather than 0 or 1, so poc returns 32 when its bit is
	/// set, and callers must test for non-zero.
	/// </summary>
	internal unsafe static int poc(CWinApp* self)
	{
		return *(int*)((byte*)self + 172) & 32;
	}

	internal unsafe static int pod(CWinApp* self)
	{
		return *(int*)((byte*)self + 172) & 16;
	}

	internal unsafe static int poe(CWinApp* self)
	{
		return *(int*)((byte*)self + 172) & 8;
	}

	internal unsafe static int pof(CWinApp* self)
	{
		return *(int*)((byte*)self + 172) & 4;
	}

	internal unsafe static int pog(CWinApp* self)
	{
		return *(int*)((byte*)self + 172) & 2;
	}

	internal unsafe static int poh(CWinApp* self)
	{
		return *(int*)((byte*)self + 172) & 1;
	}

	/// <summary>
	/// Reads the device-context handle from offset 4 of self and the brush handle from offset 4 of
	/// pBrush. A null pBrush passes a null brush handle to FillRect.
	/// </summary>
	internal unsafe static void poi(CDC* self, tagRECT* lpRect, CBrush* pBrush)
	{
		void* value;
		if (pBrush == null)
		{
			value = null;
		}
		else
		{
			value = (void*)(*(int*)((byte*)pBrush + 4));
		}
		FillRect((HDC__*)(*(int*)((byte*)self + 4)), lpRect, (HBRUSH__*)value);
	}

	/// <summary>
	/// Looks up the handle the same way poi does, from offset 4 of the brush, and returns null when
	/// self is null.
	/// </summary>
	internal unsafe static HBRUSH__* poj(CBrush* self)
	{
		int result;
		if (self != null)
		{
			result = *(int*)((byte*)self + 4);
		}
		else
		{
			result = 0;
		}
		return (HBRUSH__*)result;
	}

	/// <summary>
	/// Reads the window handle from offset 32 of self and the font handle from offset 4 of pFont,
	/// using null when pFont is null. The font handle is sent as wParam and bRedraw as lParam.
	/// </summary>
	internal unsafe static void pok(CWnd* self, CFont* pFont, int bRedraw)
	{
		void* fontHandle;
		if (pFont == null)
		{
			fontHandle = null;
		}
		else
		{
			fontHandle = (void*)(*(int*)((byte*)pFont + 4));
		}
		SendMessageW((HWND__*)(*(int*)((byte*)self + 32)), 48u, (uint)fontHandle, bRedraw);
	}

	/// <summary>
	/// Creates a font from lpLogFont, attaches the new handle to self through uzv and returns uzv's
	/// result.
	/// </summary>
	internal unsafe static int pol(CFont* self, tagLOGFONTW* lpLogFont)
	{
		int result = uzv((CGdiObject*)self, (void*)CreateFontIndirectW(lpLogFont));
		return result;
	}

	internal unsafe static int GetObject(void* h, int c, void* pv)
	{
		return GetObjectW(h, c, pv);
	}

	/// <summary>
	/// Fills pLogFont from the font handle at offset 4 of self, asking GetObjectW for 92 bytes, and
	/// returns GetObjectW's result.
	/// </summary>
	internal unsafe static int pom(CFont* self, tagLOGFONTW* pLogFont)
	{
		return GetObjectW((void*)(*(int*)((byte*)self + 4)), 92, pLogFont);
	}

	/// <summary>
	/// Creates a solid brush of crColor and attaches it through uzv, in the same way pol does for
	/// fonts.
	/// </summary>
	internal unsafe static int pon(CBrush* self, uint crColor)
	{
		int result = uzv((CGdiObject*)self, (void*)CreateSolidBrush(crColor));
		return result;
	}

	internal unsafe static int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
	{
		return MessageBoxW(hWnd, lpText, lpCaption, uType);
	}

	internal unsafe static char* wcsstr(char* _String, char* _SubStr)
	{
		return vqs(_String, _SubStr);
	}

	/// <summary>
	/// Writes the handle into the field at offset 12 of the structure returned by
	/// AfxGetModuleState.
	/// </summary>
	internal unsafe static void AfxSetResourceHandle(HINSTANCE__* hInstResource)
	{
		*(int*)((byte*)AfxGetModuleState() + 12) = (int)hInstResource;
	}

	/// <summary>
	/// Returns the address of the member at offset 36 inside the document, not a copy of it.
	/// </summary>
	internal unsafe static ATL.dj* ppe(CDocument* self)
	{
		return (ATL.dj*)((byte*)self + 36);
	}

	/// <summary>
	/// Returns the pointer to the larger int. On a tie it returns _Left, because the test is _Left
	/// &gt;= _Right.
	/// </summary>
	internal unsafe static int* pur(int* _Left, int* _Right)
	{
		int* result;
		if (*(int*)_Left >= *(int*)_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool put(ToolType* self)
	{
		// Returns true only for tool type values 9 through 12 inclusive, so 8 and 13 give false.
		int toolType = *(int*)self;
		return toolType >= 9 && toolType <= 12;
	}

	internal unsafe static CuttingPathType.Type puu(CuttingPathType* self)
	{
		return (CuttingPathType.Type)(*(int*)self);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool puv(CommonBevelType* self, CommonBevelType.Type value)
	{
		bool result;
		if (*(int*)self != (int)value)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Copies the int that value points to into self.
	/// </summary>
	internal unsafe static CommonBevelType* puw(CommonBevelType* self, int* value)
	{
		*(int*)self = *(int*)value;
		return self;
	}

	/// <summary>
	/// Reads one of five doubles stored from offset 80, so index 2, for instance, reads offset 96.
	/// Any index outside 0 to 4, including negative ones, returns 0.0 without reading memory.
	/// </summary>
	internal unsafe static double puy(CuttingPath* self, int index)
	{
		double result;
		if (index >= 0 && (uint)index < 5u)
		{
			result = *(double*)((byte*)self + 80 + index * 8);
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	/// <summary>
	/// The count of 5 matches the bound that puy checks.
	/// </summary>
	internal unsafe static int puz(CuttingPath* self)
	{
		return 5;
	}

	/// <summary>
	/// Returns the smaller int, and __a on a tie.
	/// </summary>
	internal static int pva(int __a, int __b)
	{
		int result;
		if (__b >= __a)
		{
			result = __a;
		}
		else
		{
			result = __b;
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool pve(std.avt* self, std.avt* _Right)
	{
		return (*(int*)self == *(int*)_Right) ? false : true;
	}

	/// <summary>
	/// Returns the address 16 bytes into the node whose pointer is stored in self.
	/// </summary>
	internal unsafe static InsideCOM.fq* pvg(std.avt* self)
	{
		return (InsideCOM.fq*)(*(int*)self + 16);
	}

	internal unsafe static std.avt* pvh(std.awb* self, std.avt* destination)
	{
		*(int*)destination = *(int*)self;
		return destination;
	}

	/// <summary>
	/// Turns a bit index into a position: the word pointer moves four bytes for each full 32 bits,
	/// and the remainder becomes the bit field. For _Off = 70, 70 &gt;&gt; 5 = 2 moves the pointer
	/// 8 bytes, and 70 &amp; 31 = 6 is the bit.
	/// </summary>
	internal unsafe static std.awc* pvm(std.awd* self, std.awc* destination, uint _Off)
	{
		int data = *(int*)self;
		*(int*)destination = (int)(_Off >> 5) * 4 + data;
		*(int*)((byte*)destination + 4) = (int)_Off & 0x1F;
		return destination;
	}

	internal unsafe static void pvn(std.awd* self)
	{
		pxw((std.gx*)self);
	}

	internal unsafe static double* pvp(std.avr* self)
	{
		return (double*)(*(int*)self);
	}

	internal unsafe static std.wj* pvq(std.wj* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)pyb((std.awk*)self);
		return self;
	}

	internal unsafe static std.avq* pvr(std.avq* self, ATL.dj* _First_arg, ATL.dj* _Last_arg)
	{
		*(int*)self = (int)_First_arg;
		*(int*)((byte*)self + 4) = (int)_Last_arg;
		return self;
	}

	/// <summary>
	/// Elements are 120 bytes apart, so _Pos 3 addresses base + 360. _Pos is not checked against
	/// any size.
	/// </summary>
	internal unsafe static CuttingPath* pvs(std.hv* self, uint _Pos)
	{
		return (CuttingPath*)((int)(_Pos * 120u) + *(int*)self);
	}

	/// <summary>
	/// pvt copies the word at offset 4 of self and pvu copies the word at offset 0, each into a
	/// one-word position value.
	/// </summary>
	internal unsafe static std.avr* pvt(std.hf* self, std.avr* destination)
	{
		*(int*)destination = *(int*)((byte*)self + 4);
		return destination;
	}

	internal unsafe static std.avr* pvu(std.hf* self, std.avr* destination)
	{
		*(int*)destination = *(int*)self;
		return destination;
	}

	internal unsafe static void vku(std.hf* self, double* _Val)
	{
		pvv(self, _Val);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool pvx(std.avt* self, std.avt* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static std.avt* pvf(std.avt* self)
	{
		pwu((std.awr*)self);
		return self;
	}

	internal unsafe static std.avt* pvy(std.avt* self, std.awi* _Pnode, std.awj* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static std.awi** pvz(std.awj* self)
	{
		return (std.awi**)(*(int*)self);
	}

	internal unsafe static std.awj* pwa(std.awk* self)
	{
		return (std.awj*)self;
	}

	/// <summary>
	/// Frees the node held in the first word through qad, which deletes it with a size of 20 bytes.
	/// </summary>
	internal unsafe static void pwb(std.awk* self)
	{
		qad((std.aws*)self, (std.awi*)(*(int*)self));
	}

	internal unsafe static std.awb* pwd(std.awb* self, std.awl* _Parg)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)pyb((std.awk*)self);
		return self;
	}

	/// <summary>
	/// Adds _Off to the current bit index, moves the pointer forward by the whole words this
	/// carries, and keeps the remainder as the new bit index. With a bit index of 30 and _Off of 5,
	/// the offset is 35, so the pointer moves 4 bytes and the bit index becomes 3.
	/// </summary>
	internal unsafe static void pwe(std.awm* self, uint _Off)
	{
		uint offset = (uint)(*(int*)((byte*)self + 4)) + _Off;
		*(int*)self = *(int*)self + ((int)(offset >> 5) << 2);
		*(int*)((byte*)self + 4) = (int)offset & 0x1F;
	}

	internal unsafe static std.awc* pwf(std.avu* self, std.awc* destination)
	{
		*(int*)destination = *(int*)self;
		*(int*)((byte*)destination + 4) = *(int*)((byte*)self + 4);
		return destination;
	}

	/// <summary>
	/// Returns the mask for the current bit, such as 8 for bit index 3. It only gives a valid mask
	/// for bit indexes 0 to 31.
	/// </summary>
	internal unsafe static uint pwg(std.awc* self)
	{
		return 1u << *(int*)((byte*)self + 4);
	}

	internal unsafe static uint* pwh(std.awc* self)
	{
		return (uint*)(*(int*)self);
	}

	internal unsafe static void pwi(std.awn* self)
	{
		pxw((std.gx*)self);
	}

	/// <summary>
	/// Inserts one copy of *_Val at _Where through pxe, which writes the resulting position into
	/// destination.
	/// </summary>
	internal unsafe static std.avu* pwk(std.awd* self, std.avu* destination, std.avs _Where, bool* _Val)
	{
		pxe(self, destination, _Where, 1u, _Val);
		return destination;
	}

	/// <summary>
	/// Produces the position of the first bit, using the word pointer from self and bit index 0.
	/// </summary>
	internal unsafe static std.avu* pwm(std.awd* self, std.avu* destination)
	{
		*(int*)destination = *(int*)self;
		*(int*)((byte*)destination + 4) = 0;
		return destination;
	}

	internal unsafe static double* pwn(std.awo* self)
	{
		return (double*)(*(int*)self);
	}

	internal unsafe static std.avr* pwo(std.avr* self, double* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal unsafe static uint** pwp(std.jw* self)
	{
		return (uint**)self;
	}

	internal unsafe static ATL.dj* pwq(std.avq* self)
	{
		return (ATL.dj*)(*(int*)((byte*)self + 4));
	}

	internal unsafe static ATL.dj* pwr(std.avq* self)
	{
		return (ATL.dj*)(*(int*)self);
	}

	internal unsafe static std.awq* pws(std.awp* self)
	{
		return (std.awq*)self;
	}

	internal unsafe static std.awj* pwt(std.awq* self)
	{
		return (std.awj*)self;
	}

	internal unsafe static std.awr* pwv(std.awr* self, std.awi* _Pnode, std.awj* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static void pww(std.awk* self, std.awi* _Pnode)
	{
		qad((std.aws*)self, _Pnode);
	}

	internal unsafe static std.awk* pwx(std.awk* self, std.awl* _Parg)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)pyb(self);
		return self;
	}

	/// <summary>
	/// Sets the position to bit 0 of _Ptr, and _Mypvbool is not stored.
	/// </summary>
	internal unsafe static std.avu* pxa(std.avu* self, uint* _Ptr, std._Container_base0* _Mypvbool)
	{
		*(int*)self = (int)_Ptr;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.awc* pxb(std.awc* self, std.awm* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		return self;
	}

	internal unsafe static void pxc(std.awn* self)
	{
	}

	internal unsafe static void pxd(std.awn* self)
	{
	}

	internal unsafe static std.awo* pxf(std.awo* self, double* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal unsafe static std.mo* pxg(std.jw* self)
	{
		return (std.mo*)self;
	}

	internal unsafe static std.mp* pxh(std.jw* self)
	{
		return (std.mp*)self;
	}

	internal unsafe static uint* pxi(std.gx* self)
	{
		return (uint*)(*(int*)self);
	}

	internal unsafe static void pxj(std.gx* self)
	{
		pxw(self);
	}

	/// <summary>
	/// Zeroes the three words at offsets 0, 4 and 8. qay measures offset 4 minus offset 0, while
	/// pyo and qaw measure offset 8 minus offset 0, all in 4-byte units.
	/// </summary>
	internal unsafe static std.gx* pxk(std.gx* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.aws* pxm(std.awk* self)
	{
		return (std.aws*)self;
	}

	internal unsafe static void pxn(std.awk* self)
	{
		*(int*)self = (int)pyb(self);
	}

	internal unsafe static std.awm* pxp(std.awm* self, uint* _Ptr, uint _Off, std._Container_base0* _Mypvbool)
	{
		*(int*)self = (int)_Ptr;
		*(int*)((byte*)self + 4) = (int)_Off;
		return self;
	}

	internal unsafe static std.avs* pxq(std.avs* self, uint* _Ptr, std._Container_base0* _Mypvbool)
	{
		*(int*)self = (int)_Ptr;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.avu* pxr(std.avu* self, int _Off)
	{
		pye((std.avs*)self, _Off);
		return self;
	}

	internal unsafe static std.mo* pxt(std.oq* self)
	{
		return (std.mo*)self;
	}

	internal unsafe static std.mp* pxu(std.oq* self)
	{
		return (std.mp*)self;
	}

	internal unsafe static std.jw* pxv(std.jw* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.aws* pxx(std.awq* self)
	{
		return (std.aws*)self;
	}

	internal unsafe static std.awi** pxz(std.awj* self)
	{
		return (std.awi**)(*(int*)self + 8);
	}

	internal unsafe static std.awi** pya(std.awj* self)
	{
		return (std.awi**)(*(int*)self + 4);
	}

	/// <summary>
	/// Gives the signed distance in bits from _Right to self: whole words between the pointers
	/// times 32, minus _Right's bit index, plus self's bit index. With self at word 2 bit 5 and
	/// _Right at word 0 bit 30, (8 &gt;&gt; 2) * 32 - 30 + 5 = 39. qak and qbr compute the same
	/// distance from _First to _Last.
	/// </summary>
	internal unsafe static int pyd(std.avs* self, std.avs* _Right)
	{
		return (*(int*)self - *(int*)_Right >> 2) * 32 - *(int*)((byte*)_Right + 4) + *(int*)((byte*)self + 4);
	}

	/// <summary>
	/// Moves the position by _Off bits in either direction while keeping the bit index between 0
	/// and 31.
	/// </summary>
	internal unsafe static std.avs* pye(std.avs* self, int _Off)
	{
		uint bitOffset = (uint)(*(int*)((byte*)self + 4));
		int offset;
		// Handles steps that go back past the start of the current word. With bit index 3 and _Off
		// = -5, offset is -2 and (-1 - -2) >> 5 << 2 is 0, so the pointer moves back 4 bytes and
		// the bit becomes -2 & 31 = 30. With bit index 0 and _Off = -33, the pointer moves back 8
		// bytes and the bit becomes 31.
		if (_Off < 0 && bitOffset < (uint)(-_Off))
		{
			offset = _Off + (int)bitOffset;
			*(int*)self = *(int*)self + (-4 - ((-1 - offset) >> 5 << 2));
			*(int*)((byte*)self + 4) = offset & 0x1F;
		}
		else
		{
			// Handles forward moves and backward moves that stay inside the current word, letting
			// the shift and mask carry whole words. For example, bit 20 plus 15 gives offset 35,
			// which is one word forward at bit 3.
			offset = _Off + *(int*)((byte*)self + 4);
			*(int*)self = *(int*)self + (offset >> 5 << 2);
			*(int*)((byte*)self + 4) = offset & 0x1F;
		}
		return self;
	}

	/// <summary>
	/// Returns how many 32-bit words are needed to hold _Count bits, rounding up, so 32 bits need 1
	/// word and 33 bits need 2.
	/// </summary>
	internal static uint pyf(uint _Count)
	{
		return _Count + 31u >> 5;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool pyh(std.awd* self)
	{
		// Reports empty when the count at offset 12 is zero, the same count that pyj returns.
		return *(int*)((byte*)self + 12) == 0;
	}

	internal unsafe static uint pyi(std.awd* self)
	{
		// Returns a fixed upper limit without reading self.
		return 2147483647u;
	}

	internal unsafe static uint pyj(std.awd* self)
	{
		return (uint)(*(int*)((byte*)self + 12));
	}

	internal unsafe static uint** pyk(std.jw* self)
	{
		return (uint**)((byte*)self + 8);
	}

	internal unsafe static uint** pyl(std.jw* self)
	{
		return (uint**)((byte*)self + 4);
	}

	internal unsafe static void pym(std.jw* self)
	{
	}

	internal unsafe static void pyn(std.gx* self, uint* _First, uint* _Last)
	{
	}

	/// <summary>
	/// Counts the 4-byte slots between the pointer at offset 0 and the pointer at offset 8.
	/// </summary>
	internal unsafe static uint pyo(std.gx* self)
	{
		return (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
	}

	internal unsafe static std.aw.__l2.avv* pyr(std.aw.__l2.avv* self, std.gx* _This, uint* value)
	{
		*(int*)self = (int)_This;
		*(int*)((byte*)self + 4) = (int)value;
		return self;
	}

	/// <summary>
	/// Uses the same scheme as pmi for 20-byte elements. 214748364 is the largest count whose size
	/// fits in 32 bits, so larger counts request uint.MaxValue, while 4096 bytes or more go through
	/// kfx and zero gives null.
	/// </summary>
	internal unsafe static std.awi* pyw(std.aws* self, uint _Count)
	{
		uint size = _Count * 20u;
		if (214748364u < _Count)
		{
			size = uint.MaxValue;
		}
		void* result;
		if (size >= 4096u)
		{
			result = kfx(size);
		}
		else if (size != 0u)
		{
			result = @new(size);
		}
		else
		{
			result = null;
		}
		return (std.awi*)result;
	}

	internal unsafe static void pyy(std.avs* self, std.avs* _Right)
	{
	}

	internal unsafe static uint** vqy(std.jw* self)
	{
		return (uint**)((byte*)self + 8);
	}

	internal unsafe static uint** vqt(std.jw* self)
	{
		return (uint**)self;
	}

	internal unsafe static uint pza(std.gx* self)
	{
		return 1073741823u;
	}

	internal unsafe static uint pzb(std.mp* allocator)
	{
		return 1073741823u;
	}

	internal unsafe static std.mo* vqu(std.jw* self)
	{
		return (std.mo*)self;
	}

	internal unsafe static std.mp* vqv(std.jw* self)
	{
		return (std.mp*)self;
	}

	internal unsafe static std.mo* vqw(std.oq* self)
	{
		return (std.mo*)self;
	}

	internal unsafe static std.mp* vqx(std.oq* self)
	{
		return (std.mp*)self;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool pzt(InsideCOM.fq* self, InsideCOM.fq* p)
	{
		// Counts the two as equal if their pointers are identical, or otherwise if qcb returns
		// zero. This method returns the opposite, meaning "not equal", while qbb and qbd return
		// equality directly.
		IGeoBlock* ptr = (IGeoBlock*)(*(int*)p);
		bool equal;
		if (*(int*)self == (int)ptr)
		{
			equal = true;
		}
		else
		{
			equal = qcb(self, ptr) == 0;
		}
		return !equal;
	}

	/// <summary>
	/// Passes a default std.wv tag along with the range to qbe, and pzv does the same through qbg.
	/// </summary>
	internal unsafe static std.avr* pzu(std.avr* self, std.avr _First, std.avr _Last)
	{
		std.wv tag = default(std.wv);
		qbe(self, _First, _Last, tag);
		return self;
	}

	internal unsafe static std.avr* pzv(std.avr* self, std.avr _First, std.avr _Last)
	{
		std.wv tag = default(std.wv);
		qbg(self, _First, _Last, tag);
		return self;
	}

	internal unsafe static std.awj* pzw(std.awj* _Val)
	{
		return _Val;
	}

	internal unsafe static std.mm* pzx(std.mm* _Val)
	{
		return _Val;
	}

	internal unsafe static double* pzy(double* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one double from value into the slot at _Ptr.
	/// </summary>
	internal unsafe static void pzz(std.ju* allocator, double* _Ptr, double* value)
	{
		*(double*)_Ptr = *(double*)value;
	}

	internal unsafe static std.jz* qab(std.jz* self, std.nf* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Deletes a 20-byte node, matching the element size that pyw allocates.
	/// </summary>
	internal unsafe static void qad(std.aws* _Al, std.awi* _Ptr)
	{
		void* ptr;
		uint size = 20u;
		ptr = (void*)_Ptr;
		delete(ptr, size);
	}

	internal unsafe static std.awp* qae(std.awp* self, std._One_then_variadic_args_t tag, std.awl* _Val1, std._Zero_then_variadic_args_t* args)
	{
		std._Zero_then_variadic_args_t copy = *args;
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static void qaf(std.avu _First, std.avu _Last, bool* _Val)
	{
		qbq(_First, _Last, _Val);
	}

	internal unsafe static uint* qag(uint* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static InsideCOM.fq* qah(InsideCOM.fq* _Val)
	{
		return _Val;
	}

	internal unsafe static int qak(std.avu* _First, std.avu* _Last)
	{
		return (*(int*)_Last - *(int*)_First >> 2) * 32 - *(int*)((byte*)_First + 4) + *(int*)((byte*)_Last + 4);
	}

	internal unsafe static std.oq* qal(std.oq* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.awi** qam(std.awi** _Val)
	{
		return _Val;
	}

	internal unsafe static void qan(std.aws* allocator, std.awi** _Ptr, std.awi** value)
	{
		*(int*)_Ptr = *(int*)value;
	}

	internal unsafe static void qao(uint* _First, uint* _Last, std.mp* _Al)
	{
	}

	internal unsafe static std.mo* qas(std.mo* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static void qat(std.gx* self, uint* first, uint* last)
	{
	}

	/// <summary>
	/// Proposes a new capacity of one and a half times the current one, measured as offset 8 minus
	/// offset 0 in 4-byte units, but never less than _Newsize. With a capacity of 10 the grown
	/// value is 15, so _Newsize 12 gives 15 and _Newsize 20 gives 20.
	/// </summary>
	internal unsafe static uint qaw(std.gx* self, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
		uint grown;
		uint half = capacity >> 1;
		// Skips growth and returns exactly _Newsize if adding half would pass 1073741823, the same
		// limit pza returns.
		if (capacity > 1073741823u - half)
		{
			return _Newsize;
		}
		grown = half + capacity;
		uint result;
		if (grown >= _Newsize)
		{
			result = grown;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// qax and qbc both move the range through qbz, passing self as the allocator.
	/// </summary>
	internal unsafe static void qax(std.gx* self, uint* _First, uint* _Last, uint* _Dest)
	{
		qbz(_First, _Last, _Dest, (std.mp*)self);
	}

	internal unsafe static uint qay(std.gx* self)
	{
		return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
	}

	/// <summary>
	/// Allocates _Count elements of 4 bytes each. Counts above 1073741823 would overflow the shift,
	/// so they request uint.MaxValue instead, and the 4096-byte split and zero case work as in pmi.
	/// </summary>
	internal unsafe static uint* qaz(std.mp* self, uint _Count)
	{
		uint size = _Count << 2;
		if (1073741823u < _Count)
		{
			size = uint.MaxValue;
		}
		void* result;
		if (size >= 4096u)
		{
			result = kfx(size);
		}
		else if (size != 0u)
		{
			result = @new(size);
		}
		else
		{
			result = null;
		}
		return (uint*)result;
	}

	internal unsafe static std.mp* qba(std.mp* self)
	{
		return self;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool qbb(InsideCOM.fq* self, InsideCOM.fq* p)
	{
		IGeoBlock* ptr = (IGeoBlock*)(*(int*)p);
		bool result;
		if (*(int*)self == (int)ptr)
		{
			result = true;
		}
		else
		{
			result = qcb(self, ptr) == 0;
		}
		return result;
	}

	internal unsafe static uint** vqz(std.jw* self)
	{
		return (uint**)((byte*)self + 4);
	}

	internal unsafe static void qbc(std.gx* self, uint* _First, uint* _Last, uint* _Dest, std.cl tag)
	{
		qbz(_First, _Last, _Dest, (std.mp*)self);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool qbd(InsideCOM.fq* self, IGeoBlock* p)
	{
		bool result;
		if (*(int*)self == (int)p)
		{
			result = true;
		}
		else
		{
			result = qcb(self, p) == 0;
		}
		return result;
	}

	internal unsafe static double* qbf(std.avr* _It)
	{
		return (double*)(*(int*)_It);
	}

	internal unsafe static std.nf* qbh(std.nf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.oy* qbi(std.oy* self, std._One_then_variadic_args_t tag, std.nf* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static int qbj(ATL.dj* _First, ATL.dj* _Last)
	{
		// Counts the 4-byte items between the two pointers, and gives a negative result when _Last
		// comes before _First.
		return (int)(((byte*)_Last - (byte*)_First) >> 2);
	}

	/// <summary>
	/// Copies the range through qcu, passing self as the allocator, and returns whatever qcu
	/// returns.
	/// </summary>
	internal unsafe static ATL.dj* qbk(std.il* self, ATL.dj* _First, ATL.dj* _Last, ATL.dj* _Dest)
	{
		return qcu(_First, _Last, _Dest, (std.nf*)self);
	}

	internal unsafe static void qbl(std.aws* allocator, std.awi** _Ptr)
	{
	}

	internal unsafe static std.awl* qbm(std.awl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.awq* qbn(std.awq* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static void qbo(std.avu* _First, std.avu* _Last)
	{
	}

	internal unsafe static std.avu* qbp(std.avu* _It)
	{
		return _It;
	}

	internal unsafe static int qbr(std.avu* _First, std.avu* _Last, std.random_access_iterator_tag tag)
	{
		return (*(int*)_Last - *(int*)_First >> 2) * 32 - *(int*)((byte*)_First + 4) + *(int*)((byte*)_Last + 4);
	}

	internal unsafe static std.avu* qbs(std.avu* _It, int offset)
	{
		return _It;
	}

	internal unsafe static std.awi** qbw(std.awi** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void qbx(uint* first, uint* last, std.mp* allocator, std.cl tag)
	{
	}

	/// <summary>
	/// Copies the bytes from _First up to _Last to _Dest with memmove, which also handles
	/// overlapping ranges. It returns the address just past the last byte written.
	/// </summary>
	internal unsafe static uint* qbz(uint* _First, uint* _Last, uint* _Dest, std.mp* _Al)
	{
		uint size = (uint)((byte*)_Last - (byte*)_First);
		memmove(_Dest, _First, size);
		uint* result = (uint*)((byte*)_Dest + size);
		return result;
	}

	internal unsafe static int qca(uint** _First, uint** _Last)
	{
		// Reads the pointer stored in each argument and returns their difference in 4-byte
		// elements.
		return (int)(*(int*)_Last - *(int*)_First) >> 2;
	}

	/// <summary>
	/// Copies the word at offset 4 into offset 0 and returns that value as a pointer.
	/// </summary>
	internal unsafe static uint* qcc(std.awu* self)
	{
		int value = *(int*)((byte*)self + 4);
		*(int*)self = value;
		return (uint*)value;
	}

	internal unsafe static void qcd(std.awu* self)
	{
	}
}
