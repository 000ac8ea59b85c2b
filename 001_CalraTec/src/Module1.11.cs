/*
 * Helpers for a native object model, working on raw 32-bit memory at fixed offsets. The XML
 * loaders first let tyn read common data, then fill PPoint coordinates at fixed offsets inside the
 * CB object whose pointer sits at offset 4 of each IO wrapper; SaveChildNodeValue writes values
 * back as namespaced child elements. Most of the rest manages buffers described by a
 * first/last/end pointer triple, with 8-byte algebra.fr, 512-byte CBPlate and 16-byte PPoint
 * elements: element access, size and capacity, growth, allocation, and guards that construct
 * elements and destroy partial ranges. The file ends with BSTR and VARIANT setup and teardown, and
 * a counted lock object used through Monitor.
 */
using System;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Xml;

internal unsafe partial class Module1
{
	internal static void txa(IOInfoPoint* self)
	{
		CBInfoPoint* memory = (CBInfoPoint*)@new(384u);
		bool constructed = false;
		CBInfoPoint* pCBInfoPoint;
		try
		{
			pCBInfoPoint = memory != null ? twx(memory, 0) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)memory, 384u);
			}
		}
		*(int*)((nint)self + 4) = (int)pCBInfoPoint;
	}

	/// <summary>
	/// JT is a null-terminated array of strings. Returns the index of the first entry for which umf
	/// returns 0, or def when none does or the array is empty. For example, with {"a","b",null} and
	/// a value matching "b", the loop returns 1.
	/// </summary>
	internal static int GetJTvector(char** JT, ATL.dj* value, int def)
	{
		int index = 0;
		if (*JT != null)
		{
			char** entry = JT;
			do
			{
				if (umf(value, *entry) == 0)
				{
					return index;
				}
				index++;
				entry = JT + index;
			}
			while (*entry != null);
		}
		return def;
	}

	/// <summary>
	/// JVT holds rows of strings one after another, each ending in a null, and the whole table ends
	/// with two nulls in a row. The function returns the number of the row holding the first entry
	/// for which umf returns 0, or def. Trace {"a",null,"c",null,null} with a value matching "c":
	/// the null at position 1 makes row 1, "c" at position 2 matches, and 1 is returned.
	/// </summary>
	internal static int GetJTmatrix(char** JVT, ATL.dj* value, int def)
	{
		int position = 0;
		int row = 0;
		while (true)
		{
			char* entry = JVT[position];
			if (entry == null)
			{
				// A null at position 0, or a null right after another null, ends the table. Any
				// other null closes a row.
				if (position <= 0 || JVT[position - 1] == null)
				{
					break;
				}
				row++;
			}
			else if (umf(value, entry) == 0)
			{
				return row;
			}
			position++;
		}
		return def;
	}

	/// <summary>
	/// node must belong to a document, because OwnerDocument is null for an XmlDocument itself. The
	/// element is created in the same namespace the loaders below query under the "mcw" prefix.
	/// </summary>
	internal static void SaveChildNodeValue(XmlNode node, ATL.dj* name, ATL.dj* value)
	{
		XmlElement xmlElement = node.OwnerDocument.CreateElement(new string(umj((ATL.kw*)name)), "urn:fenvovan-ncxsd");
		node.AppendChild(xmlElement);
		xmlElement.InnerText = new string(umj((ATL.kw*)value));
	}

	internal static void txr(IOInfoPoint* self)
	{
		sfa((IOPrim*)self);
	}

	internal static int tya(IOMacro* self, XmlNode node)
	{
		return Module1.tya(self, node, (XmlNode)null);
	}

	/// <summary>
	/// The algebra.fr field starts at offset 4 of self, so its second word is at offset 8 of self.
	/// That word is passed to ihs only when it is nonzero.
	/// </summary>
	internal static void tyi(IOMacro* self)
	{
		algebra.fr* field = (algebra.fr*)((nint)self + 4);
		uint reference = *(uint*)((nint)field + 4);
		if (reference != 0u)
		{
			Module1.ihs(reference);
		}
	}

	/// <summary>
	/// tyn runs first on the shared IOPrim part. Then start and end points are read into the CBLine
	/// at offsets 376 and 392, which are 16 bytes apart, the size of one PPoint. Always returns 0.
	/// </summary>
	internal static int tys(IOLine* self, XmlNode node)
	{
		Module1.tyn((IOPrim*)self, node);
		CBLine* line = *(CBLine**)((nint)self + 4);
		// XPath only matches namespaced elements through a prefix, so "mcw" is mapped to the
		// document namespace before any query.
		XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(node.OwnerDocument.NameTable);
		xmlNamespaceManager.AddNamespace("mcw", "urn:fenvovan-ncxsd");
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:StartPoint", xmlNamespaceManager), (PPoint*)((nint)line + 376));
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:EndPoint", xmlNamespaceManager), (PPoint*)((nint)line + 392));
		return 0;
	}

	/// <summary>
	/// Same pattern as tys, with a single PPoint at offset 376 of the CBPoint.
	/// </summary>
	internal static int tza(IOPoint* self, XmlNode node)
	{
		Module1.tyn((IOPrim*)self, node);
		CBPoint* point = *(CBPoint**)((nint)self + 4);
		XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(node.OwnerDocument.NameTable);
		xmlNamespaceManager.AddNamespace("mcw", "urn:fenvovan-ncxsd");
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:Point", xmlNamespaceManager), (PPoint*)((nint)point + 376));
		return 0;
	}

	/// <summary>
	/// Reads the three defining points of the arc into consecutive 16-byte slots starting at offset
	/// 376.
	/// </summary>
	internal static int tzc(IOCircleArc* self, XmlNode node)
	{
		Module1.tyn((IOPrim*)self, node);
		CBCircleArc* arc = *(CBCircleArc**)((nint)self + 4);
		XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(node.OwnerDocument.NameTable);
		xmlNamespaceManager.AddNamespace("mcw", "urn:fenvovan-ncxsd");
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:StartPoint", xmlNamespaceManager), (PPoint*)((nint)arc + 376));
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:MiddlePoint", xmlNamespaceManager), (PPoint*)((nint)arc + 392));
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:EndPoint", xmlNamespaceManager), (PPoint*)((nint)arc + 408));
		return 0;
	}

	/// <summary>
	/// Reads four points into consecutive 16-byte slots from offset 376 to 424.
	/// </summary>
	internal static int tze(IOEllipseArc* self, XmlNode node)
	{
		Module1.tyn((IOPrim*)self, node);
		CBEllipseArc* arc = *(CBEllipseArc**)((nint)self + 4);
		XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(node.OwnerDocument.NameTable);
		xmlNamespaceManager.AddNamespace("mcw", "urn:fenvovan-ncxsd");
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:StartPoint", xmlNamespaceManager), (PPoint*)((nint)arc + 376));
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:FirstMiddlePoint", xmlNamespaceManager), (PPoint*)((nint)arc + 392));
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:SecondMiddlePoint", xmlNamespaceManager), (PPoint*)((nint)arc + 408));
		Module1.LoadPointCoordinates(node.SelectSingleNode("mcw:EndPoint", xmlNamespaceManager), (PPoint*)((nint)arc + 424));
		return 0;
	}

	internal static InsideCOM.cdt* tzp(InsideCOM.cdt* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Returns first + _Pos * 8 with no bounds check. _Pos must be below the element count from
	/// tzr.
	/// </summary>
	internal static algebra.fr* tzq(std.cdy* self, uint _Pos)
	{
		return (algebra.fr*)((int)(_Pos * 8u) + *(int*)self);
	}

	/// <summary>
	/// Element count is (last - first) / 8. For example, first 0x1000 and last 0x1018 give 3.
	/// </summary>
	internal static uint tzr(std.cdy* self)
	{
		return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 3);
	}

	/// <summary>
	/// Runs ucj over every element, then sets last back to first. The buffer becomes empty but
	/// keeps its capacity.
	/// </summary>
	internal static void tzs(std.cdy* self)
	{
		ucj((algebra.fr*)*(int*)self, (algebra.fr*)*(int*)((nint)self + 4), (std.ced*)self);
		*(int*)((nint)self + 4) = *(int*)self;
	}

	internal static std.ay.__l2.cdn* tzv(std.ay.__l2.cdn* self, std.cdy* _This)
	{
		*(int*)self = (int)_This;
		return self;
	}

	internal static void tzw(std.abv* self, CBPlate* _Val)
	{
		tzx(self, _Val);
	}

	/// <summary>
	/// Appends one 512-byte plate. When last differs from end there is room, so vvo builds the copy
	/// in place at last and last moves forward by 512. Otherwise ubz takes over at last.
	/// </summary>
	internal static void tzx(std.abv* self, CBPlate* plate)
	{
		uint last = *(uint*)((nint)self + 4);
		int hasCapacity;
		if (*(int*)((nint)self + 8) == (int)last)
		{
			hasCapacity = 0;
		}
		else
		{
			hasCapacity = 1;
		}
		if (hasCapacity != 0)
		{
			vvo((CBPlate*)last, plate);
			*(int*)((nint)self + 4) += 512;
		}
		else
		{
			ubz(self, (CBPlate*)last, plate);
		}
	}

	/// <summary>
	/// Same in-place append as tzx, without the room check. The caller must already know that last
	/// is below end.
	/// </summary>
	internal static void tzy(std.abv* self, CBPlate* plate)
	{
		vvo((CBPlate*)*(int*)((nint)self + 4), plate);
		*(int*)((nint)self + 4) += 512;
	}

	internal static void tzz(std.gv* self, PPoint* _Val)
	{
		uaa(self, _Val);
	}

	/// <summary>
	/// Elements here are 24 bytes wide. For example, _Pos 2 gives first + 48.
	/// </summary>
	internal static CBPolyline.Vertex* uac(std.gw* self, uint _Pos)
	{
		return (CBPolyline.Vertex*)((int)(_Pos * 24u) + *(int*)self);
	}

	internal static uint* uad(std.gx* self, uint _Pos)
	{
		return (uint*)((int)(_Pos * 4u) + *(int*)self);
	}

	internal static void uae(std.gx* self, uint* _Val)
	{
		uaf(self, _Val);
	}

	internal static void vkt(std.fe* self, CarriageInfo.SingleHead* _Val)
	{
		uah(self, _Val);
	}

	/// <summary>
	/// Returns the address of the second word of the triple, the last pointer. vvf does the same.
	/// </summary>
	internal static algebra.fr** ual(std.cdz* self)
	{
		return (algebra.fr**)((nint)self + 4);
	}

	internal static algebra.fr** vvf(std.cdz* self)
	{
		return (algebra.fr**)((nint)self + 4);
	}

	/// <summary>
	/// Returns the address of the first word, the first pointer. vvg does the same.
	/// </summary>
	internal static algebra.fr** uam(std.cdz* self)
	{
		return (algebra.fr**)self;
	}

	internal static algebra.fr** vvg(std.cdz* self)
	{
		return (algebra.fr**)self;
	}

	internal static void uan(std.cdz* self)
	{
	}

	internal static void uao(std.cdy* self, algebra.fr* _First, algebra.fr* _Last)
	{
		ucj(_First, _Last, (std.ced*)self);
	}

	internal static std.cea* uaq(std.acl* self)
	{
		return (std.cea*)self;
	}

	internal static void uar(std.abv* self, CBPlate* first, CBPlate* last)
	{
	}

	/// <summary>
	/// Returns true while end differs from last, meaning at least one more element fits without
	/// reallocating. uau and uav apply the same test to their buffers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool uas(std.abv* self)
	{
		int num;
		if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	internal static std.js* vsl(std.jr* self)
	{
		return (std.js*)self;
	}

	internal static void uat(std.gv* self, PPoint* first, PPoint* last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool uau(std.gv* self)
	{
		int num;
		if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool uav(std.gx* self)
	{
		int num;
		if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	internal static std.cec* uax(std.cdz* self)
	{
		return (std.cec*)self;
	}

	internal static std.cec* vvi(std.cdz* self)
	{
		return (std.cec*)self;
	}

	internal static std.ced* uay(std.cdz* self)
	{
		return (std.ced*)self;
	}

	internal static std.cea* uaz(std.acy* self)
	{
		return (std.cea*)self;
	}

	internal static CBPlate** uba(std.acl* self)
	{
		return (CBPlate**)((nint)self + 8);
	}

	internal static std.js* vsu(std.mj* self)
	{
		return (std.js*)self;
	}

	internal static std.cec* ubb(std.cee* self)
	{
		return (std.cec*)self;
	}

	internal static std.cec* vvm(std.cee* self)
	{
		return (std.cec*)self;
	}

	internal static std.ced* ubc(std.cee* self)
	{
		return (std.ced*)self;
	}

	internal static CBPlate* ubv(CBPlate* _Arg)
	{
		return _Arg;
	}

	internal static CBPlate* ubw(CBPlate* _Arg)
	{
		return _Arg;
	}

	internal static CBPlate* ubx(CBPlate* _Ptr)
	{
		return _Ptr;
	}

	internal static void uby(std.cea* allocator, CBPlate* _Ptr, CBPlate* source)
	{
		vvo(_Ptr, source);
	}

	internal static PPoint* uca(PPoint* _Arg)
	{
		return _Arg;
	}

	internal static PPoint* ucb(PPoint* _Ptr)
	{
		return _Ptr;
	}

	internal static uint* uce(uint* _Arg)
	{
		return _Arg;
	}

	internal static uint* ucf(uint* _Arg)
	{
		return _Arg;
	}

	internal static void ucg(std.mp* allocator, uint* _Ptr, uint* source)
	{
		*(int*)_Ptr = *(int*)source;
	}

	/// <summary>
	/// Steps through 8-byte elements from _First up to _Last. Each element's second word, when
	/// nonzero, goes to ihs. An empty range makes no calls, and _Last must be reachable from _First
	/// in steps of 8.
	/// </summary>
	internal static void ucj(algebra.fr* _First, algebra.fr* _Last, std.ced* _Al)
	{
		algebra.fr* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				uint reference = *(uint*)((nint)ptr + 4);
				if (reference != 0u)
				{
					ihs(reference);
				}
				ptr = (algebra.fr*)((nint)ptr + 8);
			}
			while (ptr != _Last);
		}
	}

	internal static void ucl(std.cdy* self, algebra.fr* first, algebra.fr* last)
	{
	}

	/// <summary>
	/// Proposes a new capacity for growth. Capacity is (end - first) / 8. The usual result is 1.5
	/// times the capacity, but never less than _Newsize. For example, capacity 10 and _Newsize 12
	/// give 15, while _Newsize 20 gives 20.
	/// </summary>
	internal static uint uco(std.cdy* self, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
		uint half = capacity >> 1;
		// Rejects growth that would push capacity + half past 536870911, the largest count of
		// 8-byte elements whose byte size fits in 32 bits. In that case the requested size is
		// returned.
		if (capacity > 536870911u - half)
		{
			return _Newsize;
		}
		uint grown = half + capacity;
		return (grown >= _Newsize) ? grown : _Newsize;
	}

	internal static void ucp(std.cdy* self, algebra.fr* _First, algebra.fr* _Last, algebra.fr* _Dest)
	{
		ued(_First, _Last, _Dest, (std.ced*)self);
	}

	internal static uint ucq(std.cdy* self)
	{
		return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
	}

	internal static uint ucr(std.cdy* self)
	{
		return 536870911u;
	}

	internal static algebra.fr* ucs(std.ced* self, uint _Count)
	{
		uint size = _Count << 3;
		if (536870911u < _Count)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = kfx(size);
		}
		else
		{
			memory = (size != 0u) ? @new(size) : null;
		}
		return (algebra.fr*)memory;
	}

	/// <summary>
	/// Same growth rule as uco for 512-byte plates. The shift by 9 divides by 512, and 8388607 is
	/// uint.MaxValue / 512.
	/// </summary>
	internal static uint ucw(std.abv* self, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 9);
		uint half = capacity >> 1;
		if (capacity > 8388607u - half)
		{
			return _Newsize;
		}
		uint grown = half + capacity;
		return (grown >= _Newsize) ? grown : _Newsize;
	}

	/// <summary>
	/// Calls tyf on each 512-byte plate in [_First, _Last). udx, uem and ufl walk a range the same
	/// way.
	/// </summary>
	internal static void ucx(std.abv* self, CBPlate* _First, CBPlate* _Last)
	{
		CBPlate* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				tyf(ptr);
				ptr = (CBPlate*)((nint)ptr + 512);
			}
			while (ptr != _Last);
		}
	}

	internal static void ucy(std.abv* self, CBPlate* _First, CBPlate* _Last, CBPlate* _Dest)
	{
		uef(_First, _Last, _Dest, (std.cea*)self);
	}

	internal static CBPlate* ucz(std.abv* self, CBPlate* _First, CBPlate* _Last, CBPlate* _Dest)
	{
		return udy(_First, _Last, _Dest, (std.cea*)self);
	}

	internal static uint uda(std.abv* self)
	{
		return 8388607u;
	}

	internal static CBPlate* udb(std.cea* self, uint _Count)
	{
		uint size = _Count * 512u;
		if (8388607u < _Count)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = kfx(size);
		}
		else
		{
			memory = (size != 0u) ? @new(size) : null;
		}
		return (CBPlate*)memory;
	}

	/// <summary>
	/// Same growth rule as uco for 16-byte PPoint elements. 268435455 is uint.MaxValue / 16.
	/// </summary>
	internal static uint udf(std.gv* self, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 4);
		uint half = capacity >> 1;
		if (capacity > 268435455u - half)
		{
			return _Newsize;
		}
		uint grown = half + capacity;
		return (grown >= _Newsize) ? grown : _Newsize;
	}

	internal static void udg(std.gv* self, PPoint* _First, PPoint* _Last, PPoint* _Dest)
	{
		ueb(_First, _Last, _Dest, (std.js*)self);
	}

	internal static PPoint* udh(std.gv* self, PPoint* _First, PPoint* _Last, PPoint* _Dest)
	{
		return ueb(_First, _Last, _Dest, (std.js*)self);
	}

	internal static uint udi(std.gv* self)
	{
		return 268435455u;
	}

	/// <summary>
	/// PPoint version of ucs, with 16 bytes per element.
	/// </summary>
	internal static PPoint* udj(std.js* self, uint _Count)
	{
		uint size = _Count * 16u;
		if (268435455u < _Count)
		{
			size = uint.MaxValue;
		}
		void* memory;
		if (size >= 4096u)
		{
			memory = kfx(size);
		}
		else
		{
			memory = (size != 0u) ? @new(size) : null;
		}
		return (PPoint*)memory;
	}

	internal static uint* udk(std.gx* self, uint* _First, uint* _Last, uint* _Dest)
	{
		return qbz(_First, _Last, _Dest, (std.mp*)self);
	}

	internal static uint udl(std.ced* allocator)
	{
		return 536870911u;
	}

	/// <summary>
	/// Returns the address of the third word, the end pointer. vvp does the same.
	/// </summary>
	internal static algebra.fr** udm(std.cdz* self)
	{
		return (algebra.fr**)((nint)self + 8);
	}

	internal static algebra.fr** vvp(std.cdz* self)
	{
		return (algebra.fr**)((nint)self + 8);
	}

	internal static std.ced* vvj(std.cdz* self)
	{
		return (std.ced*)self;
	}

	internal static void udn(std.cdy* self, algebra.fr* _First, algebra.fr* _Last, algebra.fr* _Dest, std.dd tag)
	{
		ued(_First, _Last, _Dest, (std.ced*)self);
	}

	internal static uint udo(std.cea* allocator)
	{
		return 8388607u;
	}

	internal static CBPlate** vvl(std.acl* self)
	{
		return (CBPlate**)((nint)self + 8);
	}

	internal static std.cea* vvh(std.acl* self)
	{
		return (std.cea*)self;
	}

	internal static void udp(std.acl* self)
	{
	}

	internal static void udq(std.abv* self, CBPlate* _First, CBPlate* _Last, CBPlate* _Dest, std.dd tag)
	{
		uef(_First, _Last, _Dest, (std.cea*)self);
	}

	/// <summary>
	/// Plate capacity: (end - first) / 512.
	/// </summary>
	internal static uint udr(std.abv* self)
	{
		return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 9);
	}

	internal static uint uds(std.js* allocator)
	{
		return 268435455u;
	}

	internal static void udt(std.gv* self, PPoint* _First, PPoint* _Last, PPoint* _Dest, std.cl tag)
	{
		ueb(_First, _Last, _Dest, (std.js*)self);
	}

	internal static std.ced* vvn(std.cee* self)
	{
		return (std.ced*)self;
	}

	internal static std.cea* vvk(std.acy* self)
	{
		return (std.cea*)self;
	}

	internal static PPoint* udu(PPoint* _Ptr)
	{
		return _Ptr;
	}

	internal static void udv(algebra.fr* _First, algebra.fr* _Last, std.ced* _Al, std.dd tag)
	{
		if (_First != _Last)
		{
			do
			{
				uint reference = *(uint*)((nint)_First + 4);
				if (reference != 0u)
				{
					ihs(reference);
				}
				_First = (algebra.fr*)((nint)_First + 8);
			}
			while (_First != _Last);
		}
	}

	internal static void udx(CBPlate* _First, CBPlate* _Last, std.cea* _Al)
	{
		CBPlate* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				tyf(ptr);
				ptr = (CBPlate*)((nint)ptr + 512);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Both arguments point to element pointers. The result is the distance between them in
	/// 512-byte plates. uec, uee, ueo, uet and uez do the same with strides of 16 or 8.
	/// </summary>
	internal static int udz(CBPlate** _First, CBPlate** _Last)
	{
		return *(int*)_Last - *(int*)_First >> 9;
	}

	/// <summary>
	/// Byte size for _Count plates, saturated to uint.MaxValue on overflow as in udb.
	/// </summary>
	internal static uint uea(uint _Count)
	{
		uint size = _Count * 512u;
		if (8388607u < _Count)
		{
			size = uint.MaxValue;
		}
		return size;
	}

	internal static PPoint* ueb(PPoint* _First, PPoint* _Last, PPoint* _Dest, std.js* _Al)
	{
		return uew(_First, _Last, _Dest, _Al, default(std._General_ptr_iterator_tag), default(std._Unused_parameter));
	}

	internal static int uec(PPoint** _First, PPoint** _Last)
	{
		return *(int*)_Last - *(int*)_First >> 4;
	}

	internal static int uee(algebra.fr** _First, algebra.fr** _Last)
	{
		return *(int*)_Last - *(int*)_First >> 3;
	}

	/// <summary>
	/// The guard's words are start, current and allocator. Copying current into start empties the
	/// range that ueh would destroy, so calling this after a successful build keeps the new
	/// elements alive. ufh and ufk do the same for their element types.
	/// </summary>
	internal static algebra.fr* ueg(std.ceh* self)
	{
		int last = *(int*)((nint)self + 4);
		*(int*)self = last;
		return (algebra.fr*)last;
	}

	/// <summary>
	/// Cleanup for a guard: runs ucj on [start, current), destroying whatever was built before a
	/// failure.
	/// </summary>
	internal static void ueh(std.ceh* self)
	{
		ucj((algebra.fr*)*(int*)self, (algebra.fr*)*(int*)((nint)self + 4), (std.ced*)*(int*)((nint)self + 8));
	}

	/// <summary>
	/// Starts a guard with start and current both at _Dest, so nothing is destroyed until elements
	/// are added.
	/// </summary>
	internal static std.ceh* uei(std.ceh* self, algebra.fr* _Dest, std.ced* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal static algebra.fr* uej(algebra.fr* _Ptr)
	{
		return _Ptr;
	}

	internal static void uek(std.ced* allocator, algebra.fr* _Ptr)
	{
		uint reference = *(uint*)((nint)_Ptr + 4);
		if (reference != 0u)
		{
			ihs(reference);
		}
	}

	/// <summary>
	/// Constructs an all-zero 8-byte element at current and advances current by 8, so the guard now
	/// covers it.
	/// </summary>
	internal static void uel(std.ceh* self)
	{
		algebra.fr* ptr = (algebra.fr*)*(int*)((nint)self + 4);
		*(int*)ptr = 0;
		*(int*)((nint)ptr + 4) = 0;
		*(int*)((nint)self + 4) += 8;
	}

	internal static void uem(CBPlate* _First, CBPlate* _Last, std.cea* _Al, std.dd tag)
	{
		if (_First != _Last)
		{
			do
			{
				tyf(_First);
				_First = (CBPlate*)((nint)_First + 512);
			}
			while (_First != _Last);
		}
	}

	internal static CBPlate* uen(CBPlate* _Ptr)
	{
		return _Ptr;
	}

	internal static int ueo(CBPlate** _First, CBPlate** _Last, std.random_access_iterator_tag tag)
	{
		return *(int*)_Last - *(int*)_First >> 9;
	}

	internal static CBPlate* uep(CBPlate* _Src, int unused)
	{
		return _Src;
	}

	internal static void ues(CBPlate** _It, CBPlate* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static int uet(PPoint** _First, PPoint** _Last, std.random_access_iterator_tag tag)
	{
		return *(int*)_Last - *(int*)_First >> 4;
	}

	internal static PPoint* ueu(PPoint* _Src, int unused)
	{
		return _Src;
	}

	internal static std._Trivially_copyable_ptr_iterator_tag* uev(std._Trivially_copyable_ptr_iterator_tag* self, PPoint** first, PPoint** last)
	{
		return self;
	}

	internal static void uex(PPoint** _It, PPoint* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static algebra.fr* uey(algebra.fr* _Ptr)
	{
		return _Ptr;
	}

	internal static int uez(algebra.fr** _First, algebra.fr** _Last, std.random_access_iterator_tag tag)
	{
		return *(int*)_Last - *(int*)_First >> 3;
	}

	internal static algebra.fr* ufa(algebra.fr* _Src, int unused)
	{
		return _Src;
	}

	internal static void ufd(algebra.fr** _It, algebra.fr* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	/// <summary>
	/// Runs the element's teardown, passing a nonzero second word to ihs. Only when bit 0 of flags
	/// is set are the 8 bytes also freed. Returns self either way. ufu and ugy follow the same flag
	/// rule with 512 and 12 bytes.
	/// </summary>
	internal static void* ufg(algebra.fr* self, uint flags)
	{
		uint reference = *(uint*)((nint)self + 4);
		if (reference != 0u)
		{
			ihs(reference);
		}
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 8u);
		}
		return (void*)self;
	}

	internal static PPoint* ufh(std.qu* self)
	{
		int last = *(int*)((nint)self + 4);
		*(int*)self = last;
		return (PPoint*)last;
	}

	internal static void ufi(std.qu* self)
	{
	}

	internal static std.qu* ufj(std.qu* self, PPoint* _Dest, std.js* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal static CBPlate* ufk(std.cei* self)
	{
		int last = *(int*)((nint)self + 4);
		*(int*)self = last;
		return (CBPlate*)last;
	}

	internal static void ufl(std.cei* self)
	{
		CBPlate* ptr2 = (CBPlate*)*(int*)((nint)self + 4);
		CBPlate* ptr = (CBPlate*)*(int*)self;
		if (ptr != ptr2)
		{
			do
			{
				tyf(ptr);
				ptr = (CBPlate*)((nint)ptr + 512);
			}
			while (ptr != ptr2);
		}
	}

	internal static std.cei* ufm(std.cei* self, CBPlate* _Dest, std.cea* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal static PPoint* ufn(PPoint* _Arg)
	{
		return _Arg;
	}

	internal static void ufo(std.ced* allocator, algebra.fr* _Ptr)
	{
		*(int*)_Ptr = 0;
		*(int*)((nint)_Ptr + 4) = 0;
	}

	internal static void ufp(std.cea* allocator, CBPlate* _Ptr)
	{
		tyf(_Ptr);
	}

	internal static void ufq(std.cei* self, CBPlate* plate)
	{
		vvo((CBPlate*)*(int*)((nint)self + 4), plate);
		*(int*)((nint)self + 4) += 512;
	}

	/// <summary>
	/// Copies both words of source to current. A nonzero second word goes to ihr, so source and
	/// copy each hold their own reference. Then current advances by 8.
	/// </summary>
	internal static void ufs(std.ceh* self, algebra.fr* source)
	{
		algebra.fr* ptr2 = (algebra.fr*)*(int*)((nint)self + 4);
		*(int*)ptr2 = *(int*)source;
		int reference = *(int*)((nint)source + 4);
		*(int*)((nint)ptr2 + 4) = reference;
		if (reference != 0)
		{
			ihr(reference);
		}
		*(int*)((nint)self + 4) += 8;
	}

	/// <summary>
	/// Builds the plate at current with tww rather than vvo, then advances current by 512.
	/// </summary>
	internal static void uft(std.cei* self, CBPlate* plate)
	{
		tww((CBPlate*)*(int*)((nint)self + 4), plate);
		*(int*)((nint)self + 4) += 512;
	}

	internal static void* ufu(CBPlate* self, uint flags)
	{
		tyf(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 512u);
		}
		return (void*)self;
	}

	internal static PPoint* ufv(PPoint* _Arg)
	{
		return _Arg;
	}

	internal static algebra.fr* ufx(algebra.fr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copy-constructs an 8-byte element in place, calling ihr for a nonzero second word, like ufs
	/// but with no guard.
	/// </summary>
	internal static void ufy(std.ced* allocator, algebra.fr* _Ptr, algebra.fr* _Right)
	{
		*(int*)_Ptr = *(int*)_Right;
		int reference = *(int*)((nint)_Right + 4);
		*(int*)((nint)_Ptr + 4) = reference;
		if (reference != 0)
		{
			ihr(reference);
		}
	}

	internal static CBPlate* ufz(CBPlate* _Arg)
	{
		return _Arg;
	}

	internal static void uga(std.cea* allocator, CBPlate* _Ptr, CBPlate* source)
	{
		tww(_Ptr, source);
	}

	/// <summary>
	/// Passes a nonzero word to ugz, then clears it, so a second call finds 0 and does nothing. uha
	/// is the same.
	/// </summary>
	internal static void ugv(_bstr_t* self)
	{
		uint data = *(uint*)self;
		if (data != 0u)
		{
			ugz(data);
			*(int*)self = 0;
		}
	}

	/// <summary>
	/// Word 0 is freed as a BSTR and word 4 is passed to ume. Each is zeroed after release, so
	/// repeating the call has no effect.
	/// </summary>
	internal static void ugw(_bstr_t.Data_t* self)
	{
		uint num = *(uint*)self;
		if (num != 0u)
		{
			SysFreeString((char*)num);
			*(int*)self = 0;
		}
		num = *(uint*)((nint)self + 4);
		if (num != 0u)
		{
			ume(num);
			*(int*)((nint)self + 4) = 0;
		}
	}

	internal static void ugx(_bstr_t.Data_t* self)
	{
		ugw(self);
	}

	internal static void* ugy(_bstr_t.Data_t* self, uint flags)
	{
		ugw(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 12u);
		}
		return (void*)self;
	}

	internal static void uha(_bstr_t* self)
	{
		uint data = *(uint*)self;
		if (data != 0u)
		{
			ugz(data);
			*(int*)self = 0;
		}
	}

	internal static void* uhb(uint sz)
	{
		return @new(sz);
	}

	/// <summary>
	/// Zeroes word 4, sets word 8 to 1 and stores a BSTR copy of s in word 0. Raises a COM error
	/// only when s was non-null but the copy is null. A null s gives a null BSTR.
	/// </summary>
	internal static _bstr_t.Data_t* uhc(_bstr_t.Data_t* self, char* s)
	{
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 1;
		char* ptr = SysAllocString(s);
		*(int*)self = (int)ptr;
		if (ptr == null && s != null)
		{
			_com_issue_error(-2147024882);
		}
		return self;
	}

	internal static char** uhe(_bstr_t.Data_t* self)
	{
		return (char**)self;
	}

	/// <summary>
	/// VariantClear releases the old contents first, and a negative HRESULT from it is raised. The
	/// variant then becomes VT_BSTR (8), with the string pointer at offset 8. A null pSrc stores a
	/// null BSTR, and a failed copy raises an error after the type is already set.
	/// </summary>
	internal static _variant_t* mpw(_variant_t* self, char* pSrc)
	{
		int num = VariantClear((tagVARIANT*)self);
		if (num < 0)
		{
			_com_issue_error(num);
		}
		*(short*)self = 8;
		if (pSrc == null)
		{
			*(int*)((nint)self + 8) = 0;
		}
		else
		{
			char* ptr = SysAllocString(pSrc);
			*(int*)((nint)self + 8) = (int)ptr;
			if (ptr == null)
			{
				_com_issue_error(-2147024882);
			}
		}
		return self;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
	{
		// The int count is reinterpreted as unsigned before being passed on.
		__ehvec_dtor(ptr, size, (uint)count, destructor);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static ValueType uhj()
	{
		// When ifl is set, it is turned back into its GCHandle and returned boxed. Otherwise the
		// result is null.
		if (ifl != null)
		{
			IntPtr value = new IntPtr(ifl);
			return GCHandle.FromIntPtr(value);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void uhk(object value)
	{
		ifl = null;
		uhl(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool uho()
	{
		int num;
		if (uhm() == null)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void uhp()
	{
		// The first entry creates a new object through uhk and resets the counter. Every call then
		// increments ifm. Each call must be matched by one uhq.
		if (!uho())
		{
			uhk(new object());
			ifm = 0;
		}
		int num = ifm;
		ifm = num + 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void uhq()
	{
		// Decrements ifm and calls uhn when it reaches zero, closing the scope opened by the first
		// uhp.
		int num = ifm - 1;
		ifm = num;
		if (num == 0)
		{
			uhn();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void uhr()
	{
		// Locks the object returned by uhm. Monitor.Enter throws on null, so uhp must have run
		// first, and uhs must be called on the same thread to release it.
		Monitor.Enter(uhm());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void uhs()
	{
		Monitor.Exit(uhm());
	}
}
