/*
 * Builds native drawing objects and provides small helpers over native memory layouts. The factory
 * methods each follow the same steps: allocate a fixed-size block, run an initializer on it,
 * release the block with the sized delete if the initializer throws, and store the resulting
 * pointer at offset 4 of the IO object passed in. Most helpers act on three-word records whose
 * words at offsets 0, 4 and 8 serve as start, end and limit pointers; element counts come from the
 * difference between two of these words divided by the element stride. The allocation helpers turn
 * an element count into a byte size, clamp it on overflow, and send it to kfx or @new depending on
 * its size. The range-copy helpers use memmove and return the end of the destination. sgj counts
 * the nodes beneath an XmlNode by recursion.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;

internal partial class Module1
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, uint p1);

	/// <summary>
	/// ThisCall passes p0 as the implicit this pointer; sof supplies an address 4 bytes into its
	/// argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe void umn(ATL.dj* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe void delete(void* p0);

	/// <summary>
	/// Standard C memmove: copies p2 bytes and handles overlapping source and destination. The copy
	/// helpers below ignore its return value and work out the end pointer themselves.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	internal static unsafe void sfu(IOCircleArc* io)
	{
		var memory = (CBCircleArc*)@new(424u);
		// Set only after sef returns, so the finally block can tell a normal exit apart from an
		// exception thrown by sef.
		bool constructed = false;
		CBCircleArc* prim;
		try
		{
			// sef runs only on a non-null block; a failed allocation gives a null result and no
			// exception.
			prim = memory != null ? sef(memory, 0) : null;
			constructed = true;
		}
		finally
		{
			// Reached only when sef threw. The block is freed with its allocation size and the
			// exception keeps propagating; when sef succeeds, ownership passes to io through the
			// store below.
			if (!constructed)
			{
				delete(memory, 424u);
			}
		}
		*(int*)((int)io + 4) = (int)prim;
	}

	/// <summary>
	/// Forwards to sfa with io viewed as an IOPrim, the same step used for each IO type in this
	/// file.
	/// </summary>
	internal static unsafe void sfw(IOCircleArc* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Same allocate, initialize or release, and store steps as sfu, with a 472-byte block and sei.
	/// </summary>
	internal static unsafe void sfx(IOLabel* io)
	{
		var memory = (CBLabel*)@new(472u);
		bool constructed = false;
		CBLabel* prim;
		try
		{
			prim = memory != null ? sei(memory, 0) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 472u);
			}
		}
		*(int*)((int)io + 4) = (int)prim;
	}

	internal static unsafe void sfz(IOLabel* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Same steps as sfu with a 432-byte block and sel; the pointer ends up at offset 4 of io.
	/// </summary>
	internal static unsafe void sga(IOEllipse* io)
	{
		var memory = (CBEllipse*)@new(432u);
		bool constructed = false;
		CBEllipse* prim;
		try
		{
			prim = memory != null ? sel(memory, 0) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 432u);
			}
		}
		*(int*)((int)io + 4) = (int)prim;
	}

	internal static unsafe void sgc(IOEllipse* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Same steps as sfu with a 440-byte block and seo.
	/// </summary>
	internal static unsafe void sgd(IOEllipseArc* io)
	{
		var memory = (CBEllipseArc*)@new(440u);
		bool constructed = false;
		CBEllipseArc* prim;
		try
		{
			prim = memory != null ? seo(memory, 0) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 440u);
			}
		}
		*(int*)((int)io + 4) = (int)prim;
	}

	internal static unsafe void sgf(IOEllipseArc* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Same steps as sfu with a 504-byte block and ser.
	/// </summary>
	internal static unsafe void sgg(IOSpline* io)
	{
		var memory = (CBSpline*)@new(504u);
		bool constructed = false;
		CBSpline* prim;
		try
		{
			prim = memory != null ? ser(memory, 0) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 504u);
			}
		}
		*(int*)((int)io + 4) = (int)prim;
	}

	internal static unsafe void sgi(IOSpline* io)
	{
		sfa((IOPrim*)io);
	}

	/// <summary>
	/// Returns the number of nodes below node, not counting node itself. Example: a root with
	/// children A and B, where A has three leaf children, gives A = 3, B = 0, root = 3 + 0 + 2 = 5.
	/// Recursion depth equals the depth of the tree.
	/// </summary>
	internal static int sgj(XmlNode node)
	{
		int count = node.ChildNodes.Count;
		int total = 0;
		for (int index = 0; index < count; index++)
		{
			// Adds the full subtree count of each child before the direct children are counted at
			// the return.
			total = sgj(node.ChildNodes[index]) + total;
		}
		// Leaves have no children, so they contribute 0 here and recursion stops at them.
		return total + count;
	}

	internal static unsafe void sgm(std.bza* map)
	{
		shh((std.bzf*)map);
	}

	internal static unsafe void sgn(std.bza* map, CBBlock** value)
	{
		shi((std.bzf*)map, value);
	}

	internal static unsafe CBBlock** sgo(std.bza* map)
	{
		return shj((std.bzf*)map);
	}

	/// <summary>
	/// Reads the count stored at offset 16. This is the same word that shh decrements and shk
	/// returns.
	/// </summary>
	internal static unsafe uint sgp(std.bza* map)
	{
		return (uint)(*(int*)((int)map + 16));
	}

	/// <summary>
	/// Returns start + pos * 24 without a bounds check; for example, pos 3 is 72 bytes past the
	/// start pointer.
	/// </summary>
	internal static unsafe CPLWPolyline.SAttribute* sgq(std.gd* vector, uint pos)
	{
		return (CPLWPolyline.SAttribute*)((int)(pos * 24u) + *(int*)vector);
	}

	/// <summary>
	/// Indexes with a 112-byte stride from the start pointer at offset 0, with no bounds check.
	/// </summary>
	internal static unsafe CPVertex* sgr(std.ge* vector, uint pos)
	{
		return (CPVertex*)((int)(pos * 112u) + *(int*)vector);
	}

	/// <summary>
	/// Counts elements as (end - start) / 112; ends 336 bytes apart give 3.
	/// </summary>
	internal static unsafe uint sgs(std.ge* vector)
	{
		return (uint)((*(int*)((int)vector + 4) - *(int*)vector) / 112);
	}

	/// <summary>
	/// Indexes with a 16-byte stride; pos 2 is 32 bytes past the start pointer.
	/// </summary>
	internal static unsafe PPoint* sgt(std.gv* vector, uint pos)
	{
		return (PPoint*)((int)(pos * 16u) + *(int*)vector);
	}

	internal static unsafe uint sgu(std.gv* vector)
	{
		// Shifting right by 4 divides by the 16-byte stride, so ends 64 bytes apart give 4
		// elements.
		return (uint)((*(int*)((int)vector + 4) - *(int*)vector) >> 4);
	}

	internal static unsafe void sgv(std.gv* vector)
	{
		shr(vector);
	}

	/// <summary>
	/// Zeroes the start, end and limit words so the record is empty; sgu then returns 0 and no
	/// storage is referenced.
	/// </summary>
	internal static unsafe std.gv* sgw(std.gv* vector)
	{
		*(int*)vector = 0;
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		return vector;
	}

	internal static unsafe void sgx(std.gw* vector, CBPolyline.Vertex* value)
	{
		sgy(vector, value);
	}

	internal static unsafe void sha(std.gw* vector)
	{
		shw(vector);
	}

	internal static unsafe std.gw* shb(std.gw* vector)
	{
		*(int*)vector = 0;
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		return vector;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool shc(std.hs* vector)
	{
		// True when the start and end words are equal, meaning no elements are present.
		return *(int*)vector == *(int*)((int)vector + 4);
	}

	/// <summary>
	/// Moves the end word back by one 4-byte slot, which drops the last pointer. No emptiness test
	/// is made here, so the range must be non-empty (shc returning false).
	/// </summary>
	internal static unsafe void shd(std.hs* vector)
	{
		*(int*)((int)vector + 4) -= 4;
	}

	internal static unsafe void she(std.hs* vector, CBPrimitive** value)
	{
		shf(vector, value);
	}

	/// <summary>
	/// Decrements the count at offset 16. When it reaches 0, the word at offset 12 is also reset to
	/// 0, so an emptied structure starts again from offset 0.
	/// </summary>
	internal static unsafe void shh(std.bzf* deque)
	{
		*(int*)((int)deque + 16) -= 1;
		if (*(int*)((int)deque + 16) == 0)
		{
			*(int*)((int)deque + 12) = 0;
		}
	}

	/// <summary>
	/// Returns the same count at offset 16 that sgp reads.
	/// </summary>
	internal static unsafe uint shk(std.bzf* deque)
	{
		return (uint)(*(int*)((int)deque + 16));
	}

	/// <summary>
	/// The accessors below return either the record itself or the address of the word at offset 0,
	/// 4 or 8, so callers can read or write that word directly.
	/// </summary>
	internal static unsafe CPLWPolyline.SAttribute** shl(std.jj* vector)
	{
		return (CPLWPolyline.SAttribute**)vector;
	}

	internal static unsafe CPVertex** shm(std.jl* vector)
	{
		return (CPVertex**)((int)vector + 4);
	}

	internal static unsafe CPVertex** shn(std.jl* vector)
	{
		return (CPVertex**)vector;
	}

	internal static unsafe CPVertex** vsb(std.jl* vector)
	{
		return (CPVertex**)vector;
	}

	internal static unsafe PPoint** sho(std.jr* vector)
	{
		return (PPoint**)((int)vector + 4);
	}

	internal static unsafe PPoint** shp(std.jr* vector)
	{
		return (PPoint**)vector;
	}

	internal static unsafe PPoint** vsd(std.jr* vector)
	{
		return (PPoint**)vector;
	}

	internal static unsafe std.jr* shq(std.jr* vector)
	{
		*(int*)vector = 0;
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		return vector;
	}

	internal static unsafe CBPolyline.Vertex** shs(std.jv* vector)
	{
		return (CBPolyline.Vertex**)((int)vector + 4);
	}

	internal static unsafe std.mn* sht(std.jv* vector)
	{
		return (std.mn*)vector;
	}

	internal static unsafe std.jv* shu(std.jv* vector)
	{
		*(int*)vector = 0;
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		return vector;
	}

	internal static unsafe void shv(std.gw* vector, CBPolyline.Vertex* first, CBPolyline.Vertex* last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool shx(std.gw* vector)
	{
		// True while the limit word at 8 is past the end word at 4, meaning there is room for at
		// least one more element without reallocating.
		return *(int*)((int)vector + 8) != *(int*)((int)vector + 4);
	}

	internal static unsafe void shy(std.hs* vector, CBPrimitive** first, CBPrimitive** last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool shz(std.hs* vector)
	{
		// Same spare-room test as shx, here for the pointer-element record.
		return *(int*)((int)vector + 8) != *(int*)((int)vector + 4);
	}

	internal static unsafe void sia(std.bzg* iterator)
	{
	}

	internal static unsafe void sib(std.bzh* iterator)
	{
	}

	internal static unsafe CBBlock** sid(std.bzg* iterator)
	{
		return sji((std.bzh*)iterator);
	}

	/// <summary>
	/// Offset 16 holds the count, offset 12 the starting offset, offset 8 the slot count used as a
	/// mask by sik, and offset 4 a pointer to the slot array; the accessors below expose these
	/// words.
	/// </summary>
	internal static unsafe uint* sie(std.bzi* deque)
	{
		return (uint*)((int)deque + 16);
	}

	internal static unsafe uint* vsg(std.bzi* deque)
	{
		return (uint*)((int)deque + 16);
	}

	internal static unsafe uint* sif(std.bzi* deque)
	{
		return (uint*)((int)deque + 12);
	}

	internal static unsafe uint* sig(std.bzi* deque)
	{
		return (uint*)((int)deque + 8);
	}

	internal static unsafe CBBlock**** sih(std.bzi* deque)
	{
		return (CBBlock****)((int)deque + 4);
	}

	internal static unsafe std.bzj* sii(std.bzi* deque)
	{
		return (std.bzj*)deque;
	}

	internal static unsafe void sij(std.bzi* deque)
	{
	}

	/// <summary>
	/// Divides offset by 4 and masks it with (word at 8 − 1); this wraps correctly only when that
	/// word is a power of two. Example: word 8, offset 37 gives 37 &gt;&gt; 2 = 9, and 9 &amp; 7 =
	/// 1.
	/// </summary>
	internal static unsafe uint sik(std.bzi* deque, uint offset)
	{
		return (uint)(*(int*)((int)deque + 8) - 1) & offset >> 2;
	}

	internal static unsafe CBBlock** sin(std.bzj* allocator, uint count)
	{
		uint size = count << 2;
		// Counts above 1073741823 would overflow count << 2 (1073741824 << 2 wraps to 0), so the
		// size is clamped to uint.MaxValue instead.
		if (1073741823u < count)
		{
			size = uint.MaxValue;
		}
		void* result;
		// Example: count 1000 gives 4000 bytes and uses @new; count 1024 gives exactly 4096 bytes
		// and uses kfx.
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
		return (CBBlock**)result;
	}

	internal static unsafe std.li* sio(std.jj* vector)
	{
		return (std.li*)vector;
	}

	internal static unsafe std.lk* sip(std.jl* vector)
	{
		return (std.lk*)vector;
	}

	internal static unsafe std.lk* vsi(std.jl* vector)
	{
		return (std.lk*)vector;
	}

	internal static unsafe PPoint** siq(std.jr* vector)
	{
		return (PPoint**)((int)vector + 8);
	}

	internal static unsafe PPoint** vsc(std.jr* vector)
	{
		return (PPoint**)((int)vector + 4);
	}

	internal static unsafe std.mk* sir(std.jr* vector)
	{
		return (std.mk*)vector;
	}

	internal static unsafe std.mk* vsk(std.jr* vector)
	{
		return (std.mk*)vector;
	}

	internal static unsafe std.js* sis(std.jr* vector)
	{
		return (std.js*)vector;
	}

	internal static unsafe void sit(std.jr* vector)
	{
	}

	internal static unsafe void siu(std.gv* vector, PPoint* first, PPoint* last)
	{
	}

	internal static unsafe uint siv(std.gv* vector)
	{
		// Uses the limit word at 8 rather than the end word, so it returns capacity in 16-byte
		// elements, not the element count that sgu returns.
		return (uint)((*(int*)((int)vector + 8) - *(int*)vector) >> 4);
	}

	internal static unsafe std.mn* six(std.oo* pair)
	{
		return (std.mn*)pair;
	}

	internal static unsafe CBPolyline.Vertex** siy(std.jv* vector)
	{
		return (CBPolyline.Vertex**)((int)vector + 8);
	}

	internal static unsafe CBPolyline.Vertex** vsn(std.jv* vector)
	{
		return (CBPolyline.Vertex**)((int)vector + 8);
	}

	internal static unsafe CBPolyline.Vertex** vse(std.jv* vector)
	{
		return (CBPolyline.Vertex**)((int)vector + 4);
	}

	internal static unsafe CBPolyline.Vertex** siz(std.jv* vector)
	{
		return (CBPolyline.Vertex**)vector;
	}

	internal static unsafe std.op* sja(std.jv* vector)
	{
		return (std.op*)vector;
	}

	internal static unsafe void sjb(std.jv* vector)
	{
	}

	internal static unsafe void sjc(std.gw* vector, CBPolyline.Vertex* first, CBPolyline.Vertex* last)
	{
	}

	internal static unsafe uint sjd(std.gw* vector)
	{
		// Capacity in 24-byte elements: (limit − start) / 24.
		return (uint)((*(int*)((int)vector + 8) - *(int*)vector) / 24);
	}

	internal static unsafe std.bzj* sjh(std.bzk* deque)
	{
		return (std.bzj*)deque;
	}

	/// <summary>
	/// Moves the position word at offset 8 back by offset; sjw moves it forward.
	/// </summary>
	internal static unsafe std.bzg* sjj(std.bzg* iterator, int offset)
	{
		*(int*)((int)iterator + 8) -= offset;
		return iterator;
	}

	internal static unsafe uint sjk(std.bzl* deque, uint offset)
	{
		// Same masking as sik: (word at 8 − 1) & (offset >> 2).
		return (uint)(*(int*)((int)deque + 8) - 1) & offset >> 2;
	}

	internal static unsafe CBBlock*** sjl(std.bzm* allocator, uint count)
	{
		uint size = count << 2;
		if (1073741823u < count)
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
		return (CBBlock***)result;
	}

	internal static unsafe std.bzl* sjn(std.bzi* deque)
	{
		return (std.bzl*)deque;
	}

	internal static unsafe std.bzl* vsr(std.bzi* deque)
	{
		return (std.bzl*)deque;
	}

	internal static unsafe uint sjp(std.bzf* deque)
	{
		// 1073741823 is the largest count whose 4-byte size fits in 32 bits (1073741823 × 4 =
		// 4294967292), matching the clamp in sin and sjl.
		return 1073741823u;
	}

	internal static unsafe std.li* sjq(std.lg* vector)
	{
		return (std.li*)vector;
	}

	internal static unsafe std.lk* sjr(std.lj* vector)
	{
		return (std.lk*)vector;
	}

	internal static unsafe std.lk* vss(std.lj* vector)
	{
		return (std.lk*)vector;
	}

	internal static unsafe std.mk* sjs(std.mj* pair)
	{
		return (std.mk*)pair;
	}

	internal static unsafe std.mk* vst(std.mj* pair)
	{
		return (std.mk*)pair;
	}

	internal static unsafe std.js* sjt(std.mj* pair)
	{
		return (std.js*)pair;
	}

	internal static unsafe PPoint** vsj(std.jr* vector)
	{
		return (PPoint**)((int)vector + 8);
	}

	internal static unsafe std.op* sju(std.oo* pair)
	{
		return (std.op*)pair;
	}

	internal static unsafe CBPolyline.Vertex** vso(std.jv* vector)
	{
		return (CBPolyline.Vertex**)vector;
	}

	internal static unsafe std.op* vsp(std.jv* vector)
	{
		return (std.op*)vector;
	}

	internal static unsafe std.bzl* sjv(std.bzk* deque)
	{
		return (std.bzl*)deque;
	}

	internal static unsafe std.bzl* vsw(std.bzk* deque)
	{
		return (std.bzl*)deque;
	}

	internal static unsafe std.bzg* sjw(std.bzg* iterator, int offset)
	{
		*(int*)((int)iterator + 8) += offset;
		return iterator;
	}

	internal static unsafe uint sjx(std.bzj* allocator)
	{
		return 1073741823u;
	}

	internal static unsafe std.bzj* vsh(std.bzi* deque)
	{
		return (std.bzj*)deque;
	}

	internal static unsafe std.op* vsv(std.oo* pair)
	{
		return (std.op*)pair;
	}

	internal static unsafe std.bzj* vsq(std.bzk* deque)
	{
		return (std.bzj*)deque;
	}

	/// <summary>
	/// Copies the first word only when deque is non-null; otherwise the iterator keeps whatever it
	/// held before.
	/// </summary>
	internal static unsafe void sjy(std.bzh* iterator, std.bzl* deque)
	{
		if (deque != null)
		{
			*(int*)iterator = *(int*)deque;
		}
	}

	internal static unsafe CBPolyline.Vertex* skq(CBPolyline.Vertex* arg)
	{
		return arg;
	}

	internal static unsafe CBPolyline.Vertex* skr(CBPolyline.Vertex* ptr)
	{
		return ptr;
	}

	internal static unsafe CBPrimitive** sku(CBPrimitive** ptr)
	{
		return ptr;
	}

	internal static unsafe void skv(std.nd* allocator, CBPrimitive** ptr)
	{
	}

	internal static unsafe CBPrimitive** skw(CBPrimitive** arg)
	{
		return arg;
	}

	/// <summary>
	/// Stores the pointer value into the slot at ptr; slb does the same for block slots.
	/// </summary>
	internal static unsafe void skx(std.nd* allocator, CBPrimitive** ptr, CBPrimitive** value)
	{
		*(int*)ptr = *(int*)value;
	}

	internal static unsafe CBBlock** skz(CBBlock** ptr)
	{
		return ptr;
	}

	internal static unsafe void sla(std.bzj* allocator, CBBlock** ptr)
	{
	}

	internal static unsafe void slb(std.bzj* allocator, CBBlock** ptr, CBBlock** value)
	{
		*(int*)ptr = *(int*)value;
	}

	/// <summary>
	/// Zeroes three words so the record starts empty; sld, slm and slo do the same.
	/// </summary>
	internal static unsafe std.mj* slc(std.mj* pair, std._Zero_then_variadic_args_t tag)
	{
		*(int*)pair = 0;
		*(int*)((int)pair + 4) = 0;
		*(int*)((int)pair + 8) = 0;
		return pair;
	}

	internal static unsafe std.oo* sld(std.oo* pair, std._Zero_then_variadic_args_t tag)
	{
		*(int*)pair = 0;
		*(int*)((int)pair + 4) = 0;
		*(int*)((int)pair + 8) = 0;
		return pair;
	}

	internal static unsafe std.bzm* sle(std.bzm* allocator, std.bzj* other)
	{
		return allocator;
	}

	/// <summary>
	/// Copies the bytes in [first, last) to dest and returns dest plus that byte count. Example:
	/// first 0x1000 and last 0x1010 copy 16 bytes and return dest + 16. memmove keeps overlapping
	/// ranges correct.
	/// </summary>
	internal static unsafe CBBlock*** slf(CBBlock*** first, CBBlock*** last, CBBlock*** dest, std.bzm* allocator)
	{
		uint size = (uint)((int)last - (int)first);
		memmove((void*)dest, (void*)first, size);
		return (CBBlock***)((int)size + (int)dest);
	}

	/// <summary>
	/// Reads the pointers held in the two slots and divides their byte distance by 4 to get a slot
	/// count.
	/// </summary>
	internal static unsafe int slg(CBBlock**** first, CBBlock**** last)
	{
		return (*(int*)last - *(int*)first) >> 2;
	}

	internal static unsafe void sli(CBBlock*** first, CBBlock*** last, std.bzm* allocator)
	{
	}

	internal static unsafe std.bzl* slj(std.bzl* value)
	{
		return value;
	}

	internal static unsafe void slk(PPoint* first, PPoint* last, std.js* allocator)
	{
	}

	internal static unsafe void sll(CBPolyline.Vertex* first, CBPolyline.Vertex* last, std.mn* allocator)
	{
	}

	internal static unsafe std.mk* slm(std.mk* vector)
	{
		*(int*)vector = 0;
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		return vector;
	}

	internal static unsafe std.js* sln(std.js* allocator)
	{
		return allocator;
	}

	internal static unsafe std.op* slo(std.op* vector)
	{
		*(int*)vector = 0;
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		return vector;
	}

	/// <summary>
	/// Picks a new capacity in 24-byte elements by growing the current one by half, without going
	/// below newSize. Example: capacity 10 and newSize 11 give half 5 and grown 15, which is
	/// returned; capacity 0 and newSize 1 give grown 0, so 1 is returned.
	/// </summary>
	internal static unsafe uint slr(std.gw* vector, uint newSize)
	{
		uint capacity = (uint)((*(int*)((int)vector + 8) - *(int*)vector) / 24);
		uint half = capacity >> 1;
		// Written as capacity > limit − half so that capacity + half is never computed past
		// 178956970; if growth would exceed that limit, newSize is returned unchanged.
		if (capacity > 178956970u - half)
		{
			return newSize;
		}
		uint grown = half + capacity;
		uint result;
		if (grown >= newSize)
		{
			result = grown;
		}
		else
		{
			result = newSize;
		}
		return result;
	}

	internal static unsafe void sls(std.gw* vector, CBPolyline.Vertex* first, CBPolyline.Vertex* last, CBPolyline.Vertex* dest)
	{
		// Copies [first, last) to dest through smp, viewing the record as the allocator argument;
		// slt does the same but returns the destination end.
		smp(first, last, dest, (std.mn*)vector);
	}

	internal static unsafe CBPolyline.Vertex* slt(std.gw* vector, CBPolyline.Vertex* first, CBPolyline.Vertex* last, CBPolyline.Vertex* dest)
	{
		return smp(first, last, dest, (std.mn*)vector);
	}

	internal static unsafe uint slu(std.gw* vector)
	{
		// 178956970 is the largest count of 24-byte elements whose byte size fits in 32 bits
		// (178956970 × 24 = 4294967280).
		return 178956970u;
	}

	internal static unsafe uint slv(std.gw* vector)
	{
		// Element count (end − start) / 24, in contrast to sjd, which uses the limit word.
		return (uint)((*(int*)((int)vector + 4) - *(int*)vector) / 24);
	}

	internal static unsafe CBPolyline.Vertex* slw(std.mn* allocator, uint count)
	{
		uint size = count * 24u;
		// Clamps above 178956970 elements, because count * 24 would wrap past 32 bits there.
		if (178956970u < count)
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
		return (CBPolyline.Vertex*)result;
	}

	internal static unsafe std.mn* slx(std.mn* allocator)
	{
		return allocator;
	}

	internal static unsafe void slz(std.hs* vector, CBPrimitive** first, CBPrimitive** last, CBPrimitive** dest)
	{
		smr(first, last, dest, (std.nd*)vector);
	}

	internal static unsafe CBPrimitive** sma(std.hs* vector, CBPrimitive** first, CBPrimitive** last, CBPrimitive** dest)
	{
		return smr(first, last, dest, (std.nd*)vector);
	}

	internal static unsafe uint smb(std.mn* allocator)
	{
		return 178956970u;
	}

	internal static unsafe std.mn* vsf(std.jv* vector)
	{
		return (std.mn*)vector;
	}

	internal static unsafe void smc(std.gw* vector, CBPolyline.Vertex* first, CBPolyline.Vertex* last, CBPolyline.Vertex* dest, std.cl unused)
	{
		smp(first, last, dest, (std.mn*)vector);
	}

	internal static unsafe void smd(std.hs* vector, CBPrimitive** first, CBPrimitive** last, CBPrimitive** dest, std.cl unused)
	{
		smr(first, last, dest, (std.nd*)vector);
	}

	internal static unsafe std.mn* vsm(std.oo* pair)
	{
		return (std.mn*)pair;
	}

	internal static unsafe CBBlock** sme(CBBlock** arg)
	{
		return arg;
	}

	internal static unsafe CBBlock*** smf(CBBlock*** ptr)
	{
		return ptr;
	}

	internal static unsafe int smg(CBBlock**** first, CBBlock**** last, std.random_access_iterator_tag tag)
	{
		return (*(int*)last - *(int*)first) >> 2;
	}

	internal static unsafe CBBlock*** smh(CBBlock*** src, int unused)
	{
		return src;
	}

	internal static unsafe std._Really_trivial_ptr_iterator_tag* smi(std._Really_trivial_ptr_iterator_tag* tag, CBBlock**** first, CBBlock**** last)
	{
		return tag;
	}

	internal static unsafe CBBlock*** smj(CBBlock*** first, CBBlock*** last, CBBlock*** dest, std.bzm* allocator, std._Really_trivial_ptr_iterator_tag tag, std.cl unused)
	{
		uint size = (uint)((int)last - (int)first);
		memmove((void*)dest, (void*)first, size);
		return (CBBlock***)((int)size + (int)dest);
	}

	internal static unsafe void smk(CBBlock**** iterator, CBBlock*** unwrapped)
	{
		*(int*)iterator = (int)unwrapped;
	}

	internal static unsafe void smm(CBBlock*** first, CBBlock*** last, std.bzm* allocator, std.cl unused)
	{
	}

	internal static unsafe void smn(PPoint* first, PPoint* last, std.js* allocator, std.cl unused)
	{
	}

	internal static unsafe void smo(CBPolyline.Vertex* first, CBPolyline.Vertex* last, std.mn* allocator, std.cl unused)
	{
	}

	/// <summary>
	/// Builds default tag and unused-parameter values and forwards to smy, which returns the
	/// destination end.
	/// </summary>
	internal static unsafe CBPolyline.Vertex* smp(CBPolyline.Vertex* first, CBPolyline.Vertex* last, CBPolyline.Vertex* dest, std.mn* allocator)
	{
		std._Unused_parameter unused = default(std._Unused_parameter);
		std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
		return smy(first, last, dest, allocator, tag, unused);
	}

	internal static unsafe int smq(CBPolyline.Vertex** first, CBPolyline.Vertex** last)
	{
		// Reads the pointers held in the two slots and divides their byte distance by the 24-byte
		// stride.
		return (*(int*)last - *(int*)first) / 24;
	}

	/// <summary>
	/// Moves a range of pointers with memmove and returns dest plus the number of bytes moved; sms
	/// and snb use the same steps.
	/// </summary>
	internal static unsafe CBPrimitive** smr(CBPrimitive** first, CBPrimitive** last, CBPrimitive** dest, std.nd* allocator)
	{
		uint size = (uint)((int)last - (int)first);
		memmove((void*)dest, (void*)first, size);
		return (CBPrimitive**)((int)size + (int)dest);
	}

	internal static unsafe CBBlock*** sms(CBBlock*** first, CBBlock*** last, CBBlock*** dest)
	{
		uint size = (uint)((int)last - (int)first);
		memmove((void*)dest, (void*)first, size);
		return (CBBlock***)((int)size + (int)dest);
	}

	internal static unsafe CBPolyline.Vertex* smu(CBPolyline.Vertex* ptr)
	{
		return ptr;
	}

	internal static unsafe int smv(CBPolyline.Vertex** first, CBPolyline.Vertex** last, std.random_access_iterator_tag tag)
	{
		return (*(int*)last - *(int*)first) / 24;
	}

	internal static unsafe CBPolyline.Vertex* smw(CBPolyline.Vertex* src, int unused)
	{
		return src;
	}

	internal static unsafe std._Trivially_copyable_ptr_iterator_tag* smx(std._Trivially_copyable_ptr_iterator_tag* tag, CBPolyline.Vertex** first, CBPolyline.Vertex** last)
	{
		return tag;
	}

	internal static unsafe void smz(CBPolyline.Vertex** iterator, CBPolyline.Vertex* unwrapped)
	{
		*(int*)iterator = (int)unwrapped;
	}

	internal static unsafe std._Really_trivial_ptr_iterator_tag* sna(std._Really_trivial_ptr_iterator_tag* tag, CBPrimitive*** first, CBPrimitive*** last)
	{
		return tag;
	}

	internal static unsafe CBPrimitive** snb(CBPrimitive** first, CBPrimitive** last, CBPrimitive** dest, std.nd* allocator, std._Really_trivial_ptr_iterator_tag tag, std.cl unused)
	{
		uint size = (uint)((int)last - (int)first);
		memmove((void*)dest, (void*)first, size);
		return (CBPrimitive**)((int)size + (int)dest);
	}

	/// <summary>
	/// Copies the word at offset 4 into offset 0 and returns it, so after this call both words are
	/// equal.
	/// </summary>
	internal static unsafe CBPolyline.Vertex* snc(std.bzp* guard)
	{
		int target = *(int*)((int)guard + 4);
		*(int*)guard = target;
		return (CBPolyline.Vertex*)target;
	}

	internal static unsafe void snd(std.bzp* guard)
	{
	}

	/// <summary>
	/// Starts both position words at dest and keeps allocator in the third word; snc later makes
	/// the first word equal the second.
	/// </summary>
	internal static unsafe std.bzp* sne(std.bzp* guard, CBPolyline.Vertex* dest, std.mn* allocator)
	{
		*(int*)guard = (int)dest;
		*(int*)((int)guard + 4) = (int)dest;
		*(int*)((int)guard + 8) = (int)allocator;
		return guard;
	}

	internal static unsafe CBPolyline.Vertex* snf(CBPolyline.Vertex* arg)
	{
		return arg;
	}

	internal static unsafe CBPolyline.Vertex* snh(CBPolyline.Vertex* arg)
	{
		return arg;
	}

	/// <summary>
	/// Zeroes both words of the iterator record.
	/// </summary>
	internal static unsafe std._Iterator_base12* qxs(std._Iterator_base12* iterator)
	{
		*(int*)iterator = 0;
		*(int*)((int)iterator + 4) = 0;
		return iterator;
	}

	internal static unsafe void sny(std._Container_base12* container)
	{
	}

	internal static unsafe void snz(std._Iterator_base12* iterator)
	{
	}

	internal static unsafe void sob()
	{
		// Registers soc with _atexit_m so that it runs at exit.
		_atexit_m((delegate*<void>)(&soc));
	}

	internal static unsafe void sof(std.cab* tool)
	{
		// Passes the address 4 bytes into tool as the this pointer for the ThisCall import umn.
		umn((ATL.dj*)((int)tool + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool soo(std.cad* iterator, std.cad* right)
	{
		// Compares only the first word of each iterator.
		return *(int*)iterator == *(int*)right;
	}

	internal static unsafe std.cae* sop(std.cac* vector, uint pos)
	{
		// Indexes with an 8-byte stride from the start pointer; soq counts with the same stride,
		// using >> 3.
		return (std.cae*)((int)(pos * 8u) + *(int*)vector);
	}

	internal static unsafe uint soq(std.cac* vector)
	{
		return (uint)((*(int*)((int)vector + 4) - *(int*)vector) >> 3);
	}

	internal static unsafe void sor(std.cac* vector)
	{
		sqv(vector);
	}

	internal static unsafe std.fd* sot(std.caa* vector, uint pos)
	{
		return (std.fd*)((int)(pos * 8u) + *(int*)vector);
	}

	internal static unsafe uint sou(std.caa* vector)
	{
		return (uint)((*(int*)((int)vector + 4) - *(int*)vector) >> 3);
	}

	/// <summary>
	/// Writes the start pointer into result and returns result, giving an iterator at the first
	/// element.
	/// </summary>
	internal static unsafe std.caf* sov(std.caa* vector, std.caf* result)
	{
		*(int*)result = *(int*)vector;
		return result;
	}

	internal static unsafe std.caf* sow(std.caa* vector, std.caf* result, std.bzt where, std.fd* value)
	{
		// svp fills result, and the same pointer is returned so the call can be chained.
		svp(vector, result, where, value);
		return result;
	}

	internal static unsafe void sox(std.caa* vector)
	{
		sqx(vector);
	}

	internal static unsafe std.il* soy(std.bzz* vector, uint pos)
	{
		// Indexes with a 12-byte stride; pos 2 is 24 bytes past the start pointer.
		return (std.il*)((int)(pos * 12u) + *(int*)vector);
	}

	internal static unsafe uint soz(std.bzz* vector)
	{
		return (uint)((*(int*)((int)vector + 4) - *(int*)vector) / 12);
	}

	/// <summary>
	/// spa returns an iterator at the end word, and spb returns one at the start word.
	/// </summary>
	internal static unsafe std.bzv* spa(std.bzz* vector, std.bzv* result)
	{
		*(int*)result = *(int*)((int)vector + 4);
		return result;
	}

	internal static unsafe std.bzv* spb(std.bzz* vector, std.bzv* result)
	{
		*(int*)result = *(int*)vector;
		return result;
	}

	internal static unsafe void spc(std.bzz* vector, std.il* value)
	{
		spd(vector, value);
	}

	/// <summary>
	/// Appends a 12-byte element. When the limit word differs from the end word, lnx places value
	/// at end and end moves forward by 12; otherwise svv handles the full storage, given the
	/// current end.
	/// </summary>
	internal static unsafe void spd(std.bzz* vector, std.il* value)
	{
		uint end = (uint)(*(int*)((int)vector + 4));
		if (*(int*)((int)vector + 8) != (int)end)
		{
			lnx(end, value);
			*(int*)((int)vector + 4) += 12;
		}
		else
		{
			svv(vector, end, value);
		}
	}

	/// <summary>
	/// Appends without the room test in spd, so there must already be a free 12-byte slot at end.
	/// </summary>
	internal static unsafe void spe(std.bzz* vector, std.il* value)
	{
		lnx(*(int*)((int)vector + 4), value);
		*(int*)((int)vector + 4) += 12;
	}

	internal static unsafe void spf(std.bzz* vector)
	{
		sqz(vector);
	}

	internal static unsafe std.bzz* spg(std.bzz* vector, std.bzz* right)
	{
		// The self-check stops sqz from releasing storage that would then be copied straight back
		// from the same record.
		if ((int)vector != (int)right)
		{
			// Releases this record's own contents before taking over right's three words; right is
			// then zeroed so only one record refers to that storage.
			sqz(vector);
			*(int*)vector = *(int*)right;
			*(int*)((int)vector + 4) = *(int*)((int)right + 4);
			*(int*)((int)vector + 8) = *(int*)((int)right + 8);
			*(int*)right = 0;
			*(int*)((int)right + 4) = 0;
			*(int*)((int)right + 8) = 0;
		}
		return vector;
	}

	/// <summary>
	/// Takes over right's three words without releasing anything first, so the target must not yet
	/// hold storage; right is left empty.
	/// </summary>
	internal static unsafe std.bzz* sph(std.bzz* vector, std.bzz* right)
	{
		*(int*)vector = *(int*)right;
		*(int*)((int)vector + 4) = *(int*)((int)right + 4);
		*(int*)((int)vector + 8) = *(int*)((int)right + 8);
		*(int*)right = 0;
		*(int*)((int)right + 4) = 0;
		*(int*)((int)right + 8) = 0;
		return vector;
	}

	internal static unsafe std.bzz* sph(std.bzz* vector)
	{
		*(int*)vector = 0;
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		return vector;
	}

	internal static unsafe std.ale* spi(std.bzy* vector, uint pos)
	{
		// Indexes with an 8-byte stride; spj counts (end − start) >> 3.
		return (std.ale*)((int)(pos * 8u) + *(int*)vector);
	}

	internal static unsafe uint spj(std.bzy* vector)
	{
		return (uint)((*(int*)((int)vector + 4) - *(int*)vector) >> 3);
	}

	internal static unsafe void spk(std.bzy* vector)
	{
		sre(vector);
	}

	internal static unsafe void spm(std.cag* tree)
	{
		srg(tree);
	}

	/// <summary>
	/// Zeroes the three header words of the tree record.
	/// </summary>
	internal static unsafe std.cag* spn(std.cag* tree)
	{
		*(int*)tree = 0;
		*(int*)((int)tree + 4) = 0;
		*(int*)((int)tree + 8) = 0;
		return tree;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool spo(std.yg* iterator, std.yg* right)
	{
		// True when the first words differ; spo is the inverse of the equality test in soo.
		return *(int*)iterator != *(int*)right;
	}
}
