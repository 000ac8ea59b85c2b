internal partial class Module1
{
	/// <summary>
	/// Resets a CuttingPath in place. The ints at offsets 0 and 56 and the thirteen doubles at 8–48
	/// and 64–112 all become zero, which covers 120 bytes. It returns the same pointer so the call
	/// can be chained after allocation.
	/// </summary>
	internal static unsafe CuttingPath* ldd(CuttingPath* self)
	{
		*(int*)self = 0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 16) = 0.0;
		*(double*)((nint)self + 24) = 0.0;
		*(double*)((nint)self + 32) = 0.0;
		*(double*)((nint)self + 40) = 0.0;
		*(double*)((nint)self + 48) = 0.0;
		*(int*)((nint)self + 56) = 0;
		*(double*)((nint)self + 64) = 0.0;
		*(double*)((nint)self + 72) = 0.0;
		*(double*)((nint)self + 80) = 0.0;
		*(double*)((nint)self + 88) = 0.0;
		*(double*)((nint)self + 96) = 0.0;
		*(double*)((nint)self + 104) = 0.0;
		*(double*)((nint)self + 112) = 0.0;
		return self;
	}

	/// <summary>
	/// Puts a CuttingEdge into its starting state: the int at offset 0 becomes 6, the int at offset
	/// 4 becomes -1, and the five doubles at 8–40 become zero. The setters below overwrite these
	/// defaults one at a time.
	/// </summary>
	internal static unsafe CuttingEdge* lde(CuttingEdge* self)
	{
		*(int*)self = 6;
		*(int*)((nint)self + 4) = -1;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 16) = 0.0;
		*(double*)((nint)self + 24) = 0.0;
		*(double*)((nint)self + 32) = 0.0;
		*(double*)((nint)self + 40) = 0.0;
		return self;
	}

	/// <summary>
	/// Overwrites the int at offset 4, the one lde starts at -1.
	/// </summary>
	internal static unsafe void ldh(CuttingEdge* self, int value)
	{
		*(int*)((nint)self + 4) = value;
	}

	/// <summary>
	/// Each getter/setter pair below addresses one double of CuttingEdge, but the names do not
	/// follow offset order: ldm/ldn use offset 40, ldo/ldp use 24 and ldq/ldr use 32. Check the
	/// offset, not the name sequence, when wiring a field.
	/// </summary>
	internal static unsafe double ldi(CuttingEdge* self)
	{
		return *(double*)((nint)self + 8);
	}

	internal static unsafe void ldj(CuttingEdge* self, double value)
	{
		*(double*)((nint)self + 8) = value;
	}

	internal static unsafe double ldk(CuttingEdge* self)
	{
		return *(double*)((nint)self + 16);
	}

	internal static unsafe void ldl(CuttingEdge* self, double value)
	{
		*(double*)((nint)self + 16) = value;
	}

	internal static unsafe double ldm(CuttingEdge* self)
	{
		return *(double*)((nint)self + 40);
	}

	internal static unsafe void ldn(CuttingEdge* self, double value)
	{
		*(double*)((nint)self + 40) = value;
	}

	internal static unsafe double ldo(CuttingEdge* self)
	{
		return *(double*)((nint)self + 24);
	}

	internal static unsafe void ldp(CuttingEdge* self, double value)
	{
		*(double*)((nint)self + 24) = value;
	}

	internal static unsafe double ldq(CuttingEdge* self)
	{
		return *(double*)((nint)self + 32);
	}

	internal static unsafe void ldr(CuttingEdge* self, double value)
	{
		*(double*)((nint)self + 32) = value;
	}

	/// <summary>
	/// SingleHead is read as an int at offset 0 and a double at offset 8, which fits the 16-byte
	/// stride that lnd and leb use to step through these entries.
	/// </summary>
	internal static unsafe int ldw(CarriageInfo.SingleHead* self)
	{
		return *(int*)self;
	}

	internal static unsafe double ldx(CarriageInfo.SingleHead* self)
	{
		return *(double*)((nint)self + 8);
	}

	/// <summary>
	/// The std.fe vector sits at the very start of CarriageInfo, so the same address serves as
	/// both.
	/// </summary>
	internal static unsafe std.fe* lea(CarriageInfo* self)
	{
		return (std.fe*)(nint)self;
	}

	/// <summary>
	/// Assigns value's head list into self. Self's end is reset to its begin, which empties the
	/// list without releasing its buffer, and each 16-byte entry of value is then appended through
	/// lng.
	/// </summary>
	internal static unsafe CarriageInfo* leb(CarriageInfo* self, CarriageInfo* value)
	{
		int offset;
		*(int*)((nint)self + 4) = *(int*)self;
		var index = 0;
		int first = *(int*)value;
		// The byte span is masked to a multiple of 16, so the loop runs only when value holds at
		// least one whole entry. With 48 bytes the mask keeps 48 and the loop below runs 48>>4 = 3
		// times.
		if (0 < ((*(int*)((nint)value + 4) - first) & -16))
		{
			offset = 0;
			do
			{
				lng((std.fe*)(nint)self, (CarriageInfo.SingleHead*)(offset + first));
				index++;
				offset += 16;
				// Value's begin pointer is read again after every append, and the next entry
				// address is rebuilt from it plus the running offset.
				first = *(int*)value;
			}
			while (index < (uint)((*(int*)((nint)value + 4) - first) >> 4));
		}
		return self;
	}

	/// <summary>
	/// Both this and ihz clear the single int at offset 0 and return the pointer; nothing else is
	/// initialised.
	/// </summary>
	internal static unsafe algebra.detail.lightweight_mutex* lec(algebra.detail.lightweight_mutex* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe algebra.detail.shared_count* ihz(algebra.detail.shared_count* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Does nothing with any of its three arguments.
	/// </summary>
	internal static unsafe void leh(void* pointer, void* storage, algebra.detail.shared_count* sharedCount)
	{
	}

	/// <summary>
	/// Builds a Vector2 from one scalar: *t is copied into elements 0 and 1, and elements 2 and 3
	/// are zeroed, so t = 2.5 gives {2.5, 2.5, 0, 0}. The object is therefore four doubles, 32
	/// bytes.
	/// </summary>
	internal static unsafe Mathematica.Vector2* iic(Mathematica.Vector2* self, double* t)
	{
		int index;
		// *t is read once before any write, so t may point into self without the second store
		// seeing a changed value.
		double value = *t;
		*(double*)(nint)self = value;
		*(double*)((nint)self + 8) = value;
		index = 2;
		do
		{
			*(double*)((nint)index * 8 + (nint)self) = 0.0;
			index++;
		}
		while (index < 4);
		return self;
	}

	/// <summary>
	/// Lel and lem return pointers into the Rect itself, at offsets 64 and 96, which are 32 bytes
	/// apart as one four-double Vector2 needs. The result is valid only as long as the Rect is.
	/// </summary>
	internal static unsafe Mathematica.Vector2* lel(Mathematica.Rect* self)
	{
		return (Mathematica.Vector2*)((nint)self + 64);
	}

	internal static unsafe Mathematica.Vector2* lem(Mathematica.Rect* self)
	{
		return (Mathematica.Vector2*)((nint)self + 96);
	}

	/// <summary>
	/// Returns the pointer stored at offset 52, not an address inside the layer; leq below does the
	/// same at offset 252 of the document.
	/// </summary>
	internal static unsafe CGeoContainer* lep(CGeoLayer* self)
	{
		return *(CGeoContainer**)((nint)self + 52);
	}

	internal static unsafe Mathematica.COGL* leq(CCalraTecDoc* self)
	{
		return *(Mathematica.COGL**)((nint)self + 252);
	}

	/// <summary>
	/// The ID lives at offset 44 of the item and the flags at offset 48. Lev and lew write and read
	/// the ID, and ley writes the flags.
	/// </summary>
	internal static unsafe void lev(CPGPropertyGridItem* self, uint nID)
	{
		*(int*)((nint)self + 44) = (int)nID;
	}

	internal static unsafe uint lew(CPGPropertyGridItem* self)
	{
		return (uint)*(int*)((nint)self + 44);
	}

	internal static unsafe void ley(CPGPropertyGridItem* self, uint nFlags)
	{
		*(int*)((nint)self + 48) = (int)nFlags;
	}

	/// <summary>
	/// Lez, lfa and lfc each return a pointer held in the item (at offsets 80, 88 and 92), not a
	/// pointer into it.
	/// </summary>
	internal static unsafe CPGPropertyGridItem* lez(CPGPropertyGridItem* self)
	{
		return *(CPGPropertyGridItem**)((nint)self + 80);
	}

	internal static unsafe CPGPropertyGridItems* lfa(CPGPropertyGridItem* self)
	{
		return *(CPGPropertyGridItems**)((nint)self + 88);
	}

	internal static unsafe CPGItemConstraints* lfc(CPGPropertyGridItem* self)
	{
		return *(CPGItemConstraints**)((nint)self + 92);
	}

	/// <summary>
	/// Reads the int at offset 44 of the item collection.
	/// </summary>
	internal static unsafe int lfd(CPGPropertyGridItems* self)
	{
		return *(int*)((nint)self + 44);
	}

	/// <summary>
	/// Lookup by ID is delegated to utz, which receives the int stored at offset 352 of the grid
	/// together with nID. Whatever utz returns, including null, is passed back unchanged.
	/// </summary>
	internal static unsafe CPGPropertyGridItem* lfe(CPGPropertyGrid* self, uint nID)
	{
		return utz(*(int*)((nint)self + 352), nID);
	}

	/// <summary>
	/// The view is embedded at offset 144 of the grid, so the returned pointer is an address inside
	/// the grid rather than a separate object.
	/// </summary>
	internal static unsafe CPGPropertyGridView* lfg(CPGPropertyGrid* self)
	{
		return (CPGPropertyGridView*)((nint)self + 144);
	}

	/// <summary>
	/// Tests for the sentinel that lfi writes: true when the magnitude is at least double.MaxValue,
	/// so both ±MaxValue and ±infinity count, while 1e300 gives false. NaN also gives false,
	/// because every comparison with NaN is false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool lfh(CPropertiesBar.xc* self, double value)
	{
		if (System.Math.Abs(value) >= double.MaxValue)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Stores double.MaxValue into *parameter, the value lfh recognises.
	/// </summary>
	internal static unsafe void lfi(CPropertiesBar.xc* self, double* parameter)
	{
		*parameter = double.MaxValue;
	}

	/// <summary>
	/// Copy-assigns source into self field by field, starting at offset 8; bytes 0–7 are left as
	/// they are. Plain ints, bools and doubles are copied directly, while the containers and ATL.dj
	/// members go through their own assignment helpers, which handle any reallocation.
	/// </summary>
	internal static unsafe CBMacro* lfk(CBMacro* self, CBMacro* source)
	{
		*(int*)((nint)self + 8) = *(int*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		*(bool*)((nint)self + 16) = *(bool*)((nint)source + 16);
		*(bool*)((nint)self + 17) = *(bool*)((nint)source + 17);
		*(double*)((nint)self + 24) = *(double*)((nint)source + 24);
		*(double*)((nint)self + 32) = *(double*)((nint)source + 32);
		*(double*)((nint)self + 40) = *(double*)((nint)source + 40);
		// Assigns, in member order, the two std.il lists at 48 and 60, the MacroParameter list at
		// 72, the ATL.dj values at 88 and 92, and the CBPrimitive pointer list at 96. The list
		// helpers skip the work when both sides are the same object.
		lnt((std.il*)((nint)self + 48), (std.il*)((nint)source + 48));
		lnt((std.il*)((nint)self + 60), (std.il*)((nint)source + 60));
		lmv((std.ht*)((nint)self + 72), (std.ht*)((nint)source + 72));
		*(int*)((nint)self + 84) = *(int*)((nint)source + 84);
		umk((ATL.dj*)((nint)self + 88), (ATL.dj*)((nint)source + 88));
		umk((ATL.dj*)((nint)self + 92), (ATL.dj*)((nint)source + 92));
		lmp((std.hs*)((nint)self + 96), (std.hs*)((nint)source + 96));
		return self;
	}

	/// <summary>
	/// Creates the window by passing through to utv with self treated as a CStatic; lgr does the
	/// same for CWndImage3DX.
	/// </summary>
	internal static unsafe int lfy(CWndImage2DX* self, char* lpszWindowName, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, uint nID)
	{
		return utv((CStatic*)self, lpszWindowName, dwStyle, rect, pParentWnd, nID);
	}

	/// <summary>
	/// Visibility comes from the Win32 IsWindowVisible call on the window handle stored at offset
	/// 32; lgt repeats this for the 3D class.
	/// </summary>
	internal static unsafe int lga(CWndImage2DX* self)
	{
		return IsWindowVisible(*(int*)((nint)self + 32));
	}

	/// <summary>
	/// Draws a slab between two outlines using OpenGL immediate mode. Array1 and Array2 each hold
	/// num points as float pairs (a, b), and each point becomes the vertex (x, b, a), with x = 1
	/// for Array1 and x = -1 for Array2. It draws the quad walls first, then one polygon cap per
	/// side.
	/// </summary>
	internal static unsafe void lgf(CWndImage3DX* self, float* Array1, float* Array2, int num)
	{
		float* back;
		float* front;
		int offset;
		int index;
		float* corner;
		uint remaining;
		uint pairCount;
		// Mode 7 is GL_QUADS. Each loop pass emits four vertices, two from Array1's segment k→k+1
		// and two from Array2's segment k+1→k, forming one wall quad.
		glBegin(7u);
		int lastIndex = num * 2 - 2;
		if (0 < lastIndex)
		{
			back = Array2 + 1;
			front = Array1 + 2;
			// Offset is the byte distance between the two arrays, so front + offset addresses the
			// Array2 float at the same index as front.
			offset = (int)((nint)Array2 - (nint)Array1);
			// There is one quad per segment: with num = 3, lastIndex is 4 and pairCount = (3>>1)+1
			// = 2, covering segments 0→1 and 1→2. When num is 1 or less, lastIndex ≤ 0 and
			// glBegin/glEnd enclose no vertices.
			pairCount = (uint)(((uint)(lastIndex - 1) >> 1) + 1);
			do
			{
				// The normal (0, a_k − a_{k+1}, b_{k+1} − b_k) is perpendicular, in the y-z plane,
				// to the segment from point k to point k+1. It is not normalised.
				glNormal3f(0.0f, *(float*)((nint)front - 8) - *front, *(float*)((nint)front + 4) - *(float*)((nint)front - 4));
				glVertex3f(1f, *(float*)((nint)front - 4), *(float*)((nint)front - 8));
				glVertex3f(1f, *(float*)((nint)front + 4), *front);
				// Applies the same normal formula to the Array2 segment, set before its two
				// vertices. Those vertices are emitted in reverse (k+1, then k) so the quad
				// closes.
				glNormal3f(0.0f, *(float*)((nint)back - 4) - *(float*)((nint)front + offset), *(float*)((nint)back + 8) - *back);
				glVertex3f(-1f, *(float*)((nint)back + 8), *(float*)((nint)front + offset));
				glVertex3f(-1f, *back, *(float*)((nint)back - 4));
				front = (float*)((nint)front + 8);
				back = (float*)((nint)back + 8);
				pairCount--;
			}
			while (pairCount != 0);
		}
		glEnd();
		// Mode 9 is GL_POLYGON; this cap lies on x = 1 with a +x normal.
		glBegin(9u);
		glNormal3f(1f, 0f, 0f);
		if (0 < num * 2)
		{
			// Corner starts at Array1[2·num−1], the b of the last point, and remaining is num, so
			// the points are emitted from last to first.
			corner = (float*)((nint)Array1 + (nint)num * 8 - 4);
			remaining = (uint)(((uint)(num * 2 - 1) >> 1) + 1);
			do
			{
				glVertex3f(1f, *corner, *(float*)((nint)corner - 4));
				corner = (float*)((nint)corner - 8);
				remaining--;
			}
			while (remaining != 0);
		}
		// Repeats the last point to close the outline. It reads point num−1, so num must be at
		// least 1.
		glVertex3f(1f, *(float*)((nint)Array1 + (nint)num * 8 - 4), *(float*)((nint)Array1 + (nint)num * 8 - 8));
		glEnd();
		// The x = -1 cap walks Array2 from first to last, the opposite order from the x = 1 cap,
		// which matches its opposite normal. Its final vertex repeats point 0.
		glBegin(9u);
		glNormal3f(-1f, 0f, 0f);
		index = 0;
		if (0 < num * 2)
		{
			do
			{
				glVertex3f(-1f, *(float*)((nint)Array2 + (nint)index * 4 + 4), *(float*)((nint)Array2 + (nint)index * 4));
				index += 2;
			}
			while (index < num * 2);
		}
		glVertex3f(-1f, *(Array2 + 1), *Array2);
		glEnd();
	}

	internal static unsafe AFX_MSGMAP* lgh(CWndImage3DX* self)
	{
		return lgi();
	}

	/// <summary>
	/// Returns 1 and does not use pDC.
	/// </summary>
	internal static unsafe int lgl(CWndImage3DX* self, CDC* pDC)
	{
		return 1;
	}

	/// <summary>
	/// Lgn and lgp both just call utp on the window; lgp ignores the position data it is given.
	/// </summary>
	internal static unsafe void lgn(CWndImage3DX* self)
	{
		utp((CWnd*)self);
	}

	internal static unsafe void lgp(CWndImage3DX* self, tagWINDOWPOS* lpwndpos)
	{
		utp((CWnd*)self);
	}

	/// <summary>
	/// The message is handed to utu unchanged and utu's result is returned.
	/// </summary>
	internal static unsafe int lgq(CWndImage3DX* self, tagMSG* pMsg)
	{
		return utu((CWnd*)self, pMsg);
	}

	internal static unsafe int lgr(CWndImage3DX* self, char* lpszWindowName, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, uint nID)
	{
		return utv((CStatic*)self, lpszWindowName, dwStyle, rect, pParentWnd, nID);
	}

	internal static unsafe int lgt(CWndImage3DX* self)
	{
		return IsWindowVisible(*(int*)((nint)self + 32));
	}

	/// <summary>
	/// Allocates 968 bytes and constructs a CPropertiesBar in them through lhd. Constructed becomes
	/// true only after lhd returns, so if lhd throws, the finally block hands the memory to
	/// ___CxxCallUnwindDelDtor with lbo. A null allocation yields null without any construction.
	/// </summary>
	internal static unsafe CObject* lgx()
	{
		var memory = (CPropertiesBar*)@new(968u);
		var constructed = false;
		CPropertiesBar* result;
		try
		{
			if (memory != null)
			{
				result = lhd(memory);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lbo), (void*)memory);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* lgy()
	{
		return utl();
	}

	internal static unsafe AFX_MSGMAP* lhb(CPropertiesBar* self)
	{
		return lhc();
	}

	/// <summary>
	/// Assigns a counted pointer. The raw pointer at offset 0 is copied, the source's counter is
	/// passed to ihr, the counter self held is then passed to ihs, and only after that is the slot
	/// at offset 4 overwritten. Calling ihr first means that when both sides share one counter, it
	/// is taken again before it is handed to ihs. Null counters are skipped on either side.
	/// </summary>
	internal static unsafe algebra.fr* vhd(algebra.fr* self, algebra.fr* source)
	{
		*(int*)self = *(int*)source;
		algebra.detail.sp_counted_base* counter = *(algebra.detail.sp_counted_base**)((nint)source + 4);
		if (counter != null)
		{
			ihr(counter);
		}
		var previous = *(uint*)((nint)self + 4);
		if (previous != 0)
		{
			ihs(previous);
		}
		*(algebra.detail.sp_counted_base**)((nint)self + 4) = counter;
		return self;
	}

	/// <summary>
	/// Follows the same assignment sequence as vhd, for algebra.xb.
	/// </summary>
	internal static unsafe algebra.xb* lhm(algebra.xb* self, algebra.xb* source)
	{
		*(int*)self = *(int*)source;
		algebra.detail.sp_counted_base* counter = *(algebra.detail.sp_counted_base**)((nint)source + 4);
		if (counter != null)
		{
			ihr(counter);
		}
		var previous = *(uint*)((nint)self + 4);
		if (previous != 0)
		{
			ihs(previous);
		}
		*(algebra.detail.sp_counted_base**)((nint)self + 4) = counter;
		return self;
	}

	/// <summary>
	/// Copy-assigns a MillingInfo member by member over bytes 0–207. The two ATL.dj members at byte
	/// offsets 12 and 16 (int indexes 3 and 4) go through umk; everything else is a direct copy of
	/// ints, bytes, bools and doubles.
	/// </summary>
	internal static unsafe MillingInfo* lih(MillingInfo* self, MillingInfo* source)
	{
		*(int*)self = *(int*)source;
		*(sbyte*)((nint)self + 4) = *(sbyte*)((nint)source + 4);
		*(int*)((nint)self + 8) = *(int*)((nint)source + 8);
		umk((ATL.dj*)(nint)((int*)(nint)self + 3), (ATL.dj*)(nint)((int*)(nint)source + 3));
		umk((ATL.dj*)(nint)((int*)(nint)self + 4), (ATL.dj*)(nint)((int*)(nint)source + 4));
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		*(double*)((nint)self + 24) = *(double*)((nint)source + 24);
		*(double*)((nint)self + 32) = *(double*)((nint)source + 32);
		*(int*)((nint)self + 40) = *(int*)((nint)source + 40);
		*(double*)((nint)self + 48) = *(double*)((nint)source + 48);
		*(double*)((nint)self + 56) = *(double*)((nint)source + 56);
		*(double*)((nint)self + 64) = *(double*)((nint)source + 64);
		*(double*)((nint)self + 72) = *(double*)((nint)source + 72);
		*(bool*)((nint)self + 80) = *(bool*)((nint)source + 80);
		*(double*)((nint)self + 88) = *(double*)((nint)source + 88);
		*(double*)((nint)self + 96) = *(double*)((nint)source + 96);
		*(bool*)((nint)self + 104) = *(bool*)((nint)source + 104);
		*(double*)((nint)self + 112) = *(double*)((nint)source + 112);
		*(bool*)((nint)self + 120) = *(bool*)((nint)source + 120);
		*(bool*)((nint)self + 121) = *(bool*)((nint)source + 121);
		*(double*)((nint)self + 128) = *(double*)((nint)source + 128);
		*(double*)((nint)self + 136) = *(double*)((nint)source + 136);
		*(int*)((nint)self + 144) = *(int*)((nint)source + 144);
		*(int*)((nint)self + 148) = *(int*)((nint)source + 148);
		*(double*)((nint)self + 152) = *(double*)((nint)source + 152);
		*(double*)((nint)self + 160) = *(double*)((nint)source + 160);
		*(double*)((nint)self + 168) = *(double*)((nint)source + 168);
		*(double*)((nint)self + 176) = *(double*)((nint)source + 176);
		*(bool*)((nint)self + 184) = *(bool*)((nint)source + 184);
		*(bool*)((nint)self + 185) = *(bool*)((nint)source + 185);
		*(double*)((nint)self + 192) = *(double*)((nint)source + 192);
		*(double*)((nint)self + 200) = *(double*)((nint)source + 200);
		return self;
	}

	/// <summary>
	/// Copy-constructs a counted pointer into uninitialised storage. Unlike vhd, there is no
	/// previous counter to hand to ihs, so the source's counter is stored and then passed to ihr
	/// when it is not null.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe algebra.fr* lji(algebra.fr* self, algebra.fr* source)
	{
		*(int*)self = *(int*)source;
		var slot = (nint)((int*)(nint)self + 1);
		var counter = *(algebra.detail.sp_counted_base**)((nint)source + 4);
		*(algebra.detail.sp_counted_base**)slot = counter;
		if (counter != null)
		{
			ihr(counter);
		}
		return self;
	}

	/// <summary>
	/// Registers ljv with _atexit_m so it runs at exit; ljw does the same for ljx.
	/// </summary>
	internal static unsafe void lju()
	{
		_atexit_m((delegate*<void>)(&ljv));
	}

	internal static unsafe void ljw()
	{
		_atexit_m((delegate*<void>)(&ljx));
	}

	/// <summary>
	/// Creates a component: 72 bytes are allocated and lrr constructs the component with the outer
	/// IUnknown. If lrr throws, the finally block frees the block with the sized delete. A null
	/// allocation returns the failing HRESULT -2147024882 and leaves *ppNewComponent untouched,
	/// while success stores the component and returns 0. Self is not used.
	/// </summary>
	internal static unsafe int lkf(InsideCOM.abm* self, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
	{
		var memory = (InsideCOM.acm*)@new(72u);
		var constructed = false;
		InsideCOM.acm* component;
		try
		{
			if (memory != null)
			{
				component = lrr(memory, pIUnknownOuter);
			}
			else
			{
				component = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)memory, 72u);
			}
		}
		int result;
		if (component == null)
		{
			result = -2147024882;
		}
		else
		{
			*ppNewComponent = (InsideCOM.CUnknown*)component;
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Ignores self and forwards to loa.
	/// </summary>
	internal static unsafe int lkh(InsideCOM.abn* self, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
	{
		return loa(pIUnknownOuter, ppNewComponent);
	}

	/// <summary>
	/// The std.xp vector keeps begin, end and end-of-capacity as 32-bit addresses at offsets 0, 4
	/// and 8, with 4-byte elements. This returns the address of element _Pos without a range check,
	/// so _Pos must be below lkk's count.
	/// </summary>
	internal static unsafe InsideCOM.uj* lkj(std.xp* self, uint _Pos)
	{
		return (InsideCOM.uj*)(*(int*)self + (int)(_Pos * 4u));
	}

	/// <summary>
	/// The element count is (end − begin) / 4, so a 12-byte span gives 3.
	/// </summary>
	internal static unsafe uint lkk(std.xp* self)
	{
		return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
	}

	/// <summary>
	/// Clears by passing the element range to lyd and then setting end back to begin; capacity is
	/// kept.
	/// </summary>
	internal static unsafe void lkl(std.xp* self)
	{
		lyd(*(int*)self, *(int*)((nint)self + 4), (std.acd*)self);
		*(int*)((nint)self + 4) = *(int*)self;
	}

	internal static unsafe void lkm(std.xp* self, InsideCOM.uj* _Val)
	{
		lkn(self, _Val);
	}

	/// <summary>
	/// Appends item. When end differs from the capacity end there is room and lko stores the item
	/// in place; otherwise lwm receives the current end and takes the growing path.
	/// </summary>
	internal static unsafe void lkn(std.xp* self, InsideCOM.uj* item)
	{
		var last = *(uint*)((nint)self + 4);
		bool hasCapacity = *(uint*)((nint)self + 8) != last;
		if (hasCapacity)
		{
			lko(self, item);
		}
		else
		{
			lwm(self, last, item);
		}
	}

	internal static unsafe void lkp(std.xp* self)
	{
		loh(self);
	}

	/// <summary>
	/// Makes an empty vector with begin, end and capacity end all zero, so the count reads 0 and
	/// the first append takes the growing path.
	/// </summary>
	internal static unsafe std.xp* lkq(std.xp* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Tests iterator inequality by comparing the stored addresses; lok at the end of the class is
	/// the matching equality test.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool lkr(std.abc* self, std.abc* _Right)
	{
		return (sbyte)((*(int*)self != *(int*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Returns the address 16 bytes past the one held in the iterator.
	/// </summary>
	internal static unsafe std.abp* lks(std.abo* self)
	{
		return (std.abp*)(*(int*)self + 16);
	}

	internal static unsafe std.abo* lkv(std.abq* self, std.abo* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	/// <summary>
	/// Zeroes both fields first, then stores in the first field the result of luk, which is called
	/// with self.
	/// </summary>
	internal static unsafe std.abj* lky(std.abj* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)self = luk((std.acg*)self);
		return self;
	}

	/// <summary>
	/// Uses the same vector layout with int elements. Lle indexes without a range check, and llf
	/// clears by resetting end, since ints need no per-element cleanup.
	/// </summary>
	internal static unsafe int* lle(std.gi* self, uint _Pos)
	{
		return (int*)(*(int*)self + (int)(_Pos * 4u));
	}

	internal static unsafe void llf(std.gi* self)
	{
		*(int*)((nint)self + 4) = *(int*)self;
	}

	internal static unsafe void llg(std.gi* self, int* _Val)
	{
		llh(self, _Val);
	}

	internal static unsafe void llj(std.gi* self)
	{
		lpo(self);
	}

	internal static unsafe std.gi* llk(std.gi* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// MacroDescription entries are 120 bytes, so lll scales the index by 120 and llm divides the
	/// byte span by 120; for example, 360 bytes gives 3.
	/// </summary>
	internal static unsafe MacroDescription* lll(std.abt* self, uint _Pos)
	{
		return (MacroDescription*)(*(int*)self + (int)(_Pos * 120u));
	}

	internal static unsafe uint llm(std.abt* self)
	{
		return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 120);
	}

	/// <summary>
	/// CBPlate entries are 512 bytes, and llp shifts the span right by 9, so 1024 bytes gives 2.
	/// </summary>
	internal static unsafe CBPlate* llo(std.abv* self, uint _Pos)
	{
		return (CBPlate*)(*(int*)self + (int)(_Pos * 512u));
	}

	internal static unsafe uint llp(std.abv* self)
	{
		return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 9);
	}

	/// <summary>
	/// Makes an empty counted pointer: both the raw pointer and the counter at offset 4 are zero,
	/// so a later vhd-style assignment into it has nothing to pass to ihs.
	/// </summary>
	internal static unsafe algebra.xb* kgv(algebra.xb* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Std.wk follows the std.xp pattern with 4-byte InsideCOM.fq elements: indexing has no range
	/// check, the count is span / 4, and clearing calls lym and then sets end = begin.
	/// </summary>
	internal static unsafe InsideCOM.fq* llq(std.wk* self, uint _Pos)
	{
		return (InsideCOM.fq*)(*(int*)self + (int)(_Pos * 4u));
	}

	internal static unsafe uint llr(std.wk* self)
	{
		return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
	}

	internal static unsafe void lls(std.wk* self)
	{
		lym(*(int*)self, *(int*)((nint)self + 4), (std.acj*)self);
		*(int*)((nint)self + 4) = *(int*)self;
	}

	internal static unsafe void llt(std.wk* self, InsideCOM.fq* _Val)
	{
		llu(self, _Val);
	}

	/// <summary>
	/// Appends using the same room test as lkn: llv when end differs from the capacity end,
	/// otherwise lwx with the current end.
	/// </summary>
	internal static unsafe void llu(std.wk* self, InsideCOM.fq* item)
	{
		var last = *(uint*)((nint)self + 4);
		bool hasCapacity = *(uint*)((nint)self + 8) != last;
		if (hasCapacity)
		{
			llv(self, item);
		}
		else
		{
			lwx(self, last, item);
		}
	}

	internal static unsafe void llw(std.wk* self)
	{
		lqd(self);
	}

	internal static unsafe std.wk* llx(std.wk* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// True when the first int is non-zero; lme repeats this for InsideCOM.fo.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool lly(InsideCOM.wi* self)
	{
		return (sbyte)((*(int*)self != 0) ? 1 : 0) != 0;
	}

	internal static unsafe InsideCOM.fq* kmb(InsideCOM.fq* self)
	{
		*(int*)self = 0;
		return self;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool lme(InsideCOM.fo* self)
	{
		return (sbyte)((*(int*)self != 0) ? 1 : 0) != 0;
	}

	internal static unsafe algebra.fr* lji(algebra.fr* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe CBPrimitive** lmm(std.hs* self, uint _Pos)
	{
		return (CBPrimitive**)(*(int*)self + (int)(_Pos * 4u));
	}

	internal static unsafe uint lmn(std.hs* self)
	{
		return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
	}

	/// <summary>
	/// Clearing drops only the stored CBPrimitive pointers; the objects they point to are left
	/// alone.
	/// </summary>
	internal static unsafe void lmo(std.hs* self)
	{
		*(int*)((nint)self + 4) = *(int*)self;
	}

	/// <summary>
	/// Range-assigns _Right's elements into self through mdf and skips self-assignment. Lmv, lmz
	/// and lnt below follow the same pattern with mdi, mdk and mdo.
	/// </summary>
	internal static unsafe std.hs* lmp(std.hs* self, std.hs* _Right)
	{
		if ((nint)self != (nint)_Right)
		{
			std.forward_iterator_tag tag;
			mdf(self, *(int*)_Right, *(int*)((nint)_Right + 4), tag);
		}
		return self;
	}

	internal static unsafe void lmq(std.hs* self)
	{
		lqq(self);
	}

	internal static unsafe std.hs* lmr(std.hs* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// MacroParameter entries are 32 bytes, so lms scales the index by 32 and lmt shifts the span
	/// right by 5.
	/// </summary>
	internal static unsafe MacroParameter* lms(std.ht* self, uint _Pos)
	{
		return (MacroParameter*)(*(int*)self + (int)(_Pos * 32u));
	}

	internal static unsafe uint lmt(std.ht* self)
	{
		return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 5);
	}

	/// <summary>
	/// Reports empty when begin equals end, which includes the all-zero state that lmx sets up.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool lmu(std.ht* self)
	{
		return (sbyte)((*(int*)self == *(int*)((nint)self + 4)) ? 1 : 0) != 0;
	}

	internal static unsafe std.ht* lmv(std.ht* self, std.ht* _Right)
	{
		if ((nint)self != (nint)_Right)
		{
			std.forward_iterator_tag tag;
			mdi(self, *(int*)_Right, *(int*)((nint)_Right + 4), tag);
		}
		return self;
	}

	internal static unsafe void lmw(std.ht* self)
	{
		lqx(self);
	}

	internal static unsafe std.ht* lmx(std.ht* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool lmy(std.yg* self, std.yg* _Right)
	{
		return (sbyte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe std.hv* lmz(std.hv* self, std.hv* _Right)
	{
		if ((nint)self != (nint)_Right)
		{
			std.forward_iterator_tag tag;
			mdk(self, *(int*)_Right, *(int*)((nint)_Right + 4), tag);
		}
		return self;
	}

	internal static unsafe void lna(std.hv* self, CuttingPath* _Val)
	{
		lnb(self, _Val);
	}

	internal static unsafe std.hv* iym(std.hv* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// SingleHead entries are 16 bytes, matching leb's 16-byte steps. Lne clears by resetting end,
	/// and lnf appends through lng.
	/// </summary>
	internal static unsafe CarriageInfo.SingleHead* lnd(std.fe* self, uint _Pos)
	{
		return (CarriageInfo.SingleHead*)(*(int*)self + (int)(_Pos * 16u));
	}

	internal static unsafe void lne(std.fe* self)
	{
		*(int*)((nint)self + 4) = *(int*)self;
	}

	internal static unsafe void lnf(std.fe* self, CarriageInfo.SingleHead* _Val)
	{
		lng(self, _Val);
	}

	internal static unsafe std.fe* iyp(std.fe* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// A vector of doubles: lni indexes in 8-byte steps and lnj divides the span by 8.
	/// </summary>
	internal static unsafe double* lni(std.hf* self, uint _Pos)
	{
		return (double*)(*(int*)self + (int)(_Pos * 8u));
	}

	internal static unsafe uint lnj(std.hf* self)
	{
		return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 3);
	}

	internal static unsafe void lnk(std.hf* self)
	{
		*(int*)((nint)self + 4) = *(int*)self;
	}

	internal static unsafe void lnl(std.hf* self, double* _Val)
	{
		lnm(self, _Val);
	}

	internal static unsafe void lno(std.hf* self)
	{
		lrl(self);
	}

	internal static unsafe std.hf* lnp(std.hf* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Lnq copies the end pointer into result and lnr copies the begin pointer, so iteration runs
	/// from lnr up to lnq.
	/// </summary>
	internal static unsafe std.wn* lnq(std.il* self, std.wn* result)
	{
		*(int*)result = *(int*)((nint)self + 4);
		return result;
	}

	internal static unsafe std.wn* lnr(std.il* self, std.wn* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	/// <summary>
	/// Unlike the int and double clears, every ATL.dj element in [begin, end) is passed to umn,
	/// four bytes at a time, before end is reset to begin.
	/// </summary>
	internal static unsafe void lns(std.il* self)
	{
		var end = *(ATL.dj**)((nint)self + 4);
		ATL.dj* item = *(ATL.dj**)self;
		if ((nint)item != (nint)end)
		{
			do
			{
				umn(item);
				item = (ATL.dj*)((int*)(nint)item + 1);
			}
			while (item != end);
		}
		*(int*)((nint)self + 4) = *(int*)self;
	}

	internal static unsafe std.il* lnt(std.il* self, std.il* _Right)
	{
		if ((nint)self != (nint)_Right)
		{
			std.forward_iterator_tag tag;
			mdo(self, *(int*)_Right, *(int*)((nint)_Right + 4), tag);
		}
		return self;
	}

	internal static unsafe void lnu(std.il* self, ATL.dj* _Val)
	{
		lnv(self, _Val);
	}

	/// <summary>
	/// When room remains, umg builds the new element in the slot at end and end advances by 4. When
	/// the vector is full, lxy takes over with the current end.
	/// </summary>
	internal static unsafe void lnv(std.il* self, ATL.dj* item)
	{
		var last = *(uint*)((nint)self + 4);
		bool hasCapacity = *(uint*)((nint)self + 8) != last;
		if (hasCapacity)
		{
			umg(last, item);
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
		}
		else
		{
			lxy(self, last, item);
		}
	}

	/// <summary>
	/// Appends without checking capacity, so the caller must already know there is room.
	/// </summary>
	internal static unsafe void lnw(std.il* self, ATL.dj* item)
	{
		umg(*(uint*)((nint)self + 4), item);
		*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
	}

	internal static unsafe std.il* lnx(std.il* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe std.abp* lny(std.abp* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Follows the same allocate, construct, clean-up-on-throw and HRESULT sequence as lkf, but
	/// without a factory object.
	/// </summary>
	internal static unsafe int lnz(IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
	{
		var memory = (InsideCOM.acm*)@new(72u);
		var constructed = false;
		InsideCOM.acm* component;
		try
		{
			if (memory != null)
			{
				component = lrr(memory, pIUnknownOuter);
			}
			else
			{
				component = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)memory, 72u);
			}
		}
		if (component == null)
		{
			return -2147024882;
		}
		*ppNewComponent = (InsideCOM.CUnknown*)component;
		return 0;
	}

	/// <summary>
	/// Lob and vky return the address of the field at offset 4, loc and vkz the address of the
	/// field at offset 0, and lod reinterprets the whole object as std.acd.
	/// </summary>
	internal static unsafe InsideCOM.uj** lob(std.ym* self)
	{
		return (InsideCOM.uj**)((nint)self + 4);
	}

	internal static unsafe InsideCOM.uj** vky(std.ym* self)
	{
		return (InsideCOM.uj**)((nint)self + 4);
	}

	internal static unsafe InsideCOM.uj** loc(std.ym* self)
	{
		return (InsideCOM.uj**)(nint)self;
	}

	internal static unsafe InsideCOM.uj** vkz(std.ym* self)
	{
		return (InsideCOM.uj**)(nint)self;
	}

	internal static unsafe std.acd* lod(std.ym* self)
	{
		return (std.acd*)(nint)self;
	}

	/// <summary>
	/// Does nothing.
	/// </summary>
	internal static unsafe void loe(std.ym* self)
	{
	}

	internal static unsafe std.ym* lof(std.ym* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Does nothing; loi below passes its range to lyd.
	/// </summary>
	internal static unsafe void log(std.xp* self, InsideCOM.uj* first, InsideCOM.uj* last)
	{
	}

	internal static unsafe void loi(std.xp* self, InsideCOM.uj* _First, InsideCOM.uj* _Last)
	{
		lyd(_First, _Last, (std.acd*)self);
	}

	/// <summary>
	/// True when end differs from the capacity end, the same room test that lkn uses before
	/// appending in place.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool loj(std.xp* self)
	{
		return (sbyte)((*(int*)((nint)self + 8) != *(int*)((nint)self + 4)) ? 1 : 0) != 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool lok(std.abc* self, std.abc* _Right)
	{
		return (sbyte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}
}
