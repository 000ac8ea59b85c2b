/*
 * Low-level helpers that work on native object layouts through raw pointers and fixed byte
 * offsets. The element-range loops call a per-element cleanup and step by a fixed stride. The
 * distance helpers divide a byte difference by an element size. The guard structures keep a start
 * pointer, a current end and an allocator pointer, and destroy what lies between start and end.
 * The file also has zero-initializers for small containers, an aligned allocator, a byte-wise GUID
 * comparison, predicates on tool types and check results, and thin frame-window forwards to base
 * routines. Pointers are stored and read as 32-bit int values, so every offset and stride must
 * match the native layout.
 */
using System;
using System.Runtime.InteropServices;

internal static partial class Module1
{
    /// <summary>
    /// Forwards to jqc with the allocator moved to the last position and cast from std.fw* to
    /// std.hx*; the trailing tag argument is not read.
    /// </summary>
    internal static unsafe void joo(
        std.fw* _Al,
        CAppColors.ColorItem* _First,
        CAppColors.ColorItem* _Last,
        CAppColors.ColorItem* _Dest,
        std.dd __unnamed003) =>
        Module1.jqc((CAppColors.ColorItem*)_First, (CAppColors.ColorItem*)_Last,
            (CAppColors.ColorItem*)_Dest, (std.hx*)_Al);

    /// <summary>
    /// Reinterprets the pointer as another type without changing the address; vip below does the
    /// same.
    /// </summary>
    internal static unsafe std.je* vib(std.kx* @this) => (std.je*)(void*)@this;

    internal static unsafe std.kh* vip(std.nk* @this) => (std.kh*)(void*)@this;

    /// <summary>
    /// Returns its argument unchanged; the one-line pointer helpers that follow with this shape
    /// behave the same way.
    /// </summary>
    internal static unsafe int* jop(int* _Arg) => _Arg;

    internal static unsafe i.bg* joq(i.bg* _Arg) => _Arg;

    internal static unsafe i.bk* jor(i.bk* _Arg) => _Arg;

    internal static unsafe i.bh* jos(i.bh* _Arg) => _Arg;

    internal static unsafe i.bf* jot(i.bf* _Arg) => _Arg;

    internal static unsafe i.bn* jou(i.bn* _Arg) => _Arg;

    internal static unsafe i.bl* jov(i.bl* _Arg) => _Arg;

    internal static unsafe i.bp* jow(i.bp* _Arg) => _Arg;

    internal static unsafe std.kb* jox(std.kb* _Arg) => _Arg;

    /// <summary>
    /// Zeroes three consecutive 32-bit words at offsets 0, 4 and 8 and returns the same pointer;
    /// the tag and _Val1 are not read.
    /// </summary>
    internal static unsafe std.ng* joy(std.ng* _This, std._One_then_variadic_args_t __unnamed000,
        std.kb* _Val1)
    {
        *(int*)((byte*)_This + 0) = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 0;
        return _This;
    }

    /// <summary>
    /// Copies the range by forwarding to jqp with the same pointers and allocator, adding two
    /// default tag values.
    /// </summary>
    internal static unsafe CuttingPath* joz(
            CuttingPath* _First,
            CuttingPath* _Last,
            CuttingPath* _Dest,
            std.kb* _Al)
    {
        // Both tag locals carry no data and are created only because jqp takes parameters of these
        // types.
        std._Unused_parameter _Unused = default(std._Unused_parameter);
        std._General_ptr_iterator_tag __unnamed006 = default(std._General_ptr_iterator_tag);
        return Module1.jqp((CuttingPath*)_First, (CuttingPath*)_Last, (CuttingPath*)_Dest,
            (std.kb*)_Al, (std._General_ptr_iterator_tag)__unnamed006, (std._Unused_parameter)_Unused);
    }

    /// <summary>
    /// The casts to int* read the stored pointers as integers, so the byte distance divided by 120
    /// is the element count; e.g. 0x1000 and 0x10F0 give 240 / 120 = 2.
    /// </summary>
    internal static unsafe int jpa(CuttingPath** _First, CuttingPath** _Last) =>
        (*(int*)_Last - *(int*)_First) / 120;

    internal static unsafe std.ke* jpb(std.ke* _Arg) => _Arg;

    /// <summary>
    /// Same three-word zeroing as joy, for std.ni; the tag and _Val1 are ignored.
    /// </summary>
    internal static unsafe std.ni* jpc(std.ni* _This, std._One_then_variadic_args_t __unnamed000,
        std.ke* _Val1)
    {
        *(int*)((byte*)_This + 0) = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 0;
        return _This;
    }

    /// <summary>
    /// Shifting right by 4 divides the byte distance by 16, so a 48-byte gap gives 3; as an
    /// arithmetic shift it rounds a negative gap downward.
    /// </summary>
    internal static unsafe int jpe(CarriageInfo.SingleHead** _First,
        CarriageInfo.SingleHead** _Last) => *(int*)_Last - *(int*)_First >> 4;

    internal static unsafe std.hx* jpg(std.hx* _Arg) => _Arg;

    internal static unsafe std.nz* jph(std.nz* _This, std._One_then_variadic_args_t __unnamed000,
        std.hx* _Val1)
    {
        *(int*)((byte*)_This + 0) = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 0;
        return _This;
    }

    /// <summary>
    /// Does nothing; neither argument is read.
    /// </summary>
    internal static unsafe void jpi(std.kz* __unnamed000, std.jb** _Ptr)
    {
    }

    /// <summary>
    /// Does nothing for this range, so SingleHead elements get no per-element cleanup here.
    /// </summary>
    internal static unsafe void jpj(CarriageInfo.SingleHead* A_0, CarriageInfo.SingleHead* A_1,
        std.ke* A_2, std.cl A_3)
    {
    }

    /// <summary>
    /// Walks [_First, _Last) in 32-byte steps and calls umn on the member at offset 24 of each
    /// element; a 64-byte range makes two calls, at offsets 24 and 56. The loop only tests for
    /// equality, so _Last must lie a whole number of 32-byte steps past _First.
    /// </summary>
    internal static unsafe void jpk(PlowBoltData* _First, PlowBoltData* _Last,
        std.kh* _Al, std.dd __unnamed003)
    {
        // This test makes an empty range a no-op, because the do-while below would otherwise run
        // its body once.
        if ((IntPtr)_First != (IntPtr)_Last)
        {
            do
            {
                Module1.umn((ATL.dj*)((byte*)_First + 24));
                _First = (PlowBoltData*)((byte*)_First + 32);
            } while ((IntPtr)_First != (IntPtr)_Last);
        }
    }

    /// <summary>
    /// Same loop as jpk, but with a 60-byte stride and jsj applied to each whole element.
    /// </summary>
    internal static unsafe void jpm(SProcedureItem* _First, SProcedureItem* _Last,
        std.nn* _Al, std.dd __unnamed003)
    {
        if ((IntPtr)_First != (IntPtr)_Last)
        {
            do
            {
                Module1.jsj((SProcedureItem*)_First);
                _First = (SProcedureItem*)((byte*)_First + 60);
            } while ((IntPtr)_First != (IntPtr)_Last);
        }
    }

    /// <summary>
    /// Same loop with a 20-byte stride, applying jsk to each element.
    /// </summary>
    internal static unsafe void jpn(SParameterItem* _First, SParameterItem* _Last,
        std.np* _Al, std.dd __unnamed003)
    {
        if ((IntPtr)_First != (IntPtr)_Last)
        {
            do
            {
                Module1.jsk((SParameterItem*)_First);
                _First = (SParameterItem*)((byte*)_First + 20);
            } while ((IntPtr)_First != (IntPtr)_Last);
        }
    }

    /// <summary>
    /// Same loop with a 20-byte stride, applying jsm to each element.
    /// </summary>
    internal static unsafe void jpp(SProcedureTrigger* _First, SProcedureTrigger* _Last,
        std.kp* _Al, std.dd __unnamed003)
    {
        if ((IntPtr)_First != (IntPtr)_Last)
        {
            do
            {
                Module1.jsm((SProcedureTrigger*)_First);
                _First = (SProcedureTrigger*)((byte*)_First + 20);
            } while ((IntPtr)_First != (IntPtr)_Last);
        }
    }

    /// <summary>
    /// Does nothing; neither argument is read.
    /// </summary>
    internal static unsafe void jpq(std.nv* __unnamed000, std.kr** _Ptr)
    {
    }

    internal static unsafe std.je* jpr(std.je* _Arg) => _Arg;

    internal static unsafe std._Zero_then_variadic_args_t* jps(std._Zero_then_variadic_args_t* _Arg) => _Arg;

    /// <summary>
    /// Zeroes two words at offsets 0 and 4; the tag is not read.
    /// </summary>
    internal static unsafe std.ky* jpt(std.ky* _This,
        std._Zero_then_variadic_args_t A_0)
    {
        *(int*)((byte*)_This + 0) = 0;
        *(int*)((byte*)_This + 4) = 0;
        return _This;
    }

    /// <summary>
    /// Does nothing for this range.
    /// </summary>
    internal static unsafe void jpv(CuttingPath* A_0, CuttingPath* A_1, std.kb* A_2, std.cl A_3)
    {
    }

    /// <summary>
    /// Walks [_First, _Last) in 12-byte steps and calls umn on offset 8 of each element; a 36-byte
    /// range makes calls at offsets 8, 20 and 32.
    /// </summary>
    internal static unsafe void jpw(CAppColors.ColorItem* _First, CAppColors.ColorItem* _Last,
        std.hx* _Al, std.dd __unnamed003)
    {
        if ((IntPtr)_First != (IntPtr)_Last)
        {
            do
            {
                Module1.umn((ATL.dj*)((byte*)_First + 8));
                _First = (CAppColors.ColorItem*)((byte*)_First + 12);
            } while ((IntPtr)_First != (IntPtr)_Last);
        }
    }

    internal static unsafe sbyte* jpx(sbyte* _Arg) => _Arg;

    internal static unsafe std.jb** jpy(std.jb** _Arg) => _Arg;

    /// <summary>
    /// The byte distance shifted right by 5 is the count of 32-byte elements, the stride used by
    /// jpk.
    /// </summary>
    internal static unsafe int jqa(PlowBoltData** _First, PlowBoltData** _Last) =>
        *(int*)_Last - *(int*)_First >> 5;

    /// <summary>
    /// The byte distance divided by 12 is the count of 12-byte elements, the stride used by jpw.
    /// </summary>
    internal static unsafe int jqd(CAppColors.ColorItem** _First,
        CAppColors.ColorItem** _Last) => (*(int*)_Last - *(int*)_First) / 12;

    /// <summary>
    /// Copies the current end (offset 4) into the start (offset 0) and returns it. After this the
    /// guard's range is empty, so a later jqf passes an empty range to jnc and keeps the elements
    /// already built.
    /// </summary>
    internal static unsafe CAppColors.ColorItem* jqe(std.qa* _This)
    {
        CAppColors.ColorItem* _Result = *(CAppColors.ColorItem**)((byte*)_This + 4);
        *(CAppColors.ColorItem**)((byte*)_This + 0) = _Result;
        return _Result;
    }

    /// <summary>
    /// Destroys the elements from the start (offset 0) to the current end (offset 4) through jnc,
    /// using the allocator pointer stored at offset 8.
    /// </summary>
    internal static unsafe void jqf(std.qa* _This) => Module1.jnc(*(CAppColors.ColorItem**)
        ((byte*)_This + 0), *(CAppColors.ColorItem**)((byte*)_This + 4),
        (std.hx*)(void*)*(int*)((byte*)_This + 8));

    /// <summary>
    /// Sets up the guard: start and end both point to _Dest, and the allocator is kept at offset 8
    /// for jqf.
    /// </summary>
    internal static unsafe std.qa* jqg(std.qa* _This, CAppColors.ColorItem* _Dest,
        std.hx* _Al_)
    {
        *(CAppColors.ColorItem**)((byte*)_This + 0) = _Dest;
        *(CAppColors.ColorItem**)((byte*)_This + 4) = _Dest;
        *(int*)((byte*)_This + 8) = (int)(void*)_Al_;
        return _This;
    }

    /// <summary>
    /// Zeroes two words and returns the same pointer.
    /// </summary>
    internal static unsafe std.jc* jqh(std.jc* _This)
    {
        *(int*)((byte*)_This + 0) = 0;
        *(int*)((byte*)_This + 4) = 0;
        return _This;
    }

    internal static unsafe std.kz* jqi(std.kz* _This) => _This;

    /// <summary>
    /// Zeroes three words and returns the same pointer.
    /// </summary>
    internal static unsafe std.la* jqj(std.la* _This)
    {
        *(int*)((byte*)_This + 0) = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)((byte*)_This + 8) = 0;
        return _This;
    }

    internal static unsafe CAppColors.ColorItem* jqk(CAppColors.ColorItem* _Ptr) => _Ptr;

    internal static unsafe CuttingPath* jql(CuttingPath* _Ptr) => _Ptr;

    /// <summary>
    /// Same count as jpa for 120-byte elements; the iterator tag is not read.
    /// </summary>
    internal static unsafe int jqm(CuttingPath** _First, CuttingPath** _Last,
        std.random_access_iterator_tag __unnamed002) => (*(int*)_Last - *(int*)_First) / 120;

    /// <summary>
    /// Returns _Src unchanged; the count argument is ignored.
    /// </summary>
    internal static unsafe CuttingPath* jqn(CuttingPath* _Src, int __unnamed001) => _Src;

    /// <summary>
    /// Returns the tag pointer it was given; the two iterator arguments are not read.
    /// </summary>
    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* jqo(
        std._Trivially_copyable_ptr_iterator_tag* __unnamed000,
        CuttingPath** A_0, CuttingPath** A_1) => __unnamed000;

    /// <summary>
    /// Writes the raw pointer back into the iterator's first slot.
    /// </summary>
    internal static unsafe void jqq(CuttingPath** _It, CuttingPath* _UIt) =>
        *(CuttingPath**)((byte*)_It + 0) = _UIt;

    internal static unsafe CarriageInfo.SingleHead* jqr(CarriageInfo.SingleHead* _Ptr) => _Ptr;

    /// <summary>
    /// Same 16-byte count as jpe; the tag is not read.
    /// </summary>
    internal static unsafe int jqs(CarriageInfo.SingleHead** _First,
        CarriageInfo.SingleHead** _Last, std.random_access_iterator_tag __unnamed002) =>
        *(int*)_Last - *(int*)_First >> 4;

    /// <summary>
    /// Returns _Src unchanged; the count is ignored.
    /// </summary>
    internal static unsafe CarriageInfo.SingleHead* jqt(CarriageInfo.SingleHead* _Src,
        int __unnamed001) => _Src;

    /// <summary>
    /// Stores the raw pointer into the iterator's first slot.
    /// </summary>
    internal static unsafe void jqw(CarriageInfo.SingleHead** _It, CarriageInfo.SingleHead* _UIt) =>
        *(CarriageInfo.SingleHead**)((byte*)_It + 0) = _UIt;

    internal static unsafe int* jqx(int* _Arg) => _Arg;

    /// <summary>
    /// Stores the int pointer as a 32-bit value at offset 0; jur reads it back from the same slot.
    /// </summary>
    internal static unsafe std.qg* jqy(std.qg* _This, int* _This_arg)
    {
        *(int*)((byte*)_This + 0) = (int)(void*)_This_arg;
        return _This;
    }

    internal static unsafe std.fb* jqz(std.fb* __unnamed000) => __unnamed000;

    /// <summary>
    /// First builds a node with jtd from the piecewise arguments, then hands it to jte to be linked
    /// at _Where. The std.ga* argument is the node's address plus 16. The node must exist before
    /// jte runs, and _This is returned after jte has filled it.
    /// </summary>
    internal static unsafe std.fz* jra(std.gb* _Tree, std.fz* _This, std.er _Where,
        std.piecewise_construct_t* __unnamed001, std.qg* _Tuple1st, std.fb* _Tuple2nd)
    {
        std.jb* _Pnode = Module1.jtd((std.jd*)_Tree, __unnamed001, _Tuple1st, _Tuple2nd);
        Module1.jte(_Tree, _This, _Where, (std.ga*)((byte*)_Pnode + 16), _Pnode);
        return _This;
    }

    /// <summary>
    /// Single-element version of jpk: calls umn on the member at offset 24.
    /// </summary>
    internal static unsafe void jrd(std.kh* __unnamed000, PlowBoltData* _Ptr) =>
        Module1.umn((ATL.dj*)((byte*)_Ptr + 24));

    /// <summary>
    /// Builds a new element at the guard's current end: it zeroes the first two words, initializes
    /// offset 8 through one-argument umg, and only then moves the end forward by 12 bytes. Because
    /// the end moves last, an exception from umg leaves the half-built element outside the range
    /// that jqf destroys.
    /// </summary>
    internal static unsafe void jre(std.qa* _This)
    {
        CAppColors.ColorItem* _Old_end = *(CAppColors.ColorItem**)((byte*)_This + 4);
        *(int*)((byte*)(void*)_Old_end + 0) = 0;
        *(int*)((byte*)(void*)_Old_end + 4) = 0;
        Module1.umg((ATL.dj*)((byte*)_Old_end + 8));
        *(int*)((byte*)_This + 4) = (int)((byte*)(void*)*(int*)((byte*)_This + 4) + 12L);
    }

    internal static unsafe SProcedureItem* jrf(SProcedureItem* _Ptr) => _Ptr;

    /// <summary>
    /// Single-element cleanup through jsj; the allocator is not read.
    /// </summary>
    internal static unsafe void jrg(std.nn* __unnamed000, SProcedureItem* _Ptr) =>
        Module1.jsj((SProcedureItem*)_Ptr);

    internal static unsafe SParameterItem* jrh(SParameterItem* _Ptr) => _Ptr;

    /// <summary>
    /// Single-element cleanup through jsk; the allocator is not read.
    /// </summary>
    internal static unsafe void jri(std.np* __unnamed000, SParameterItem* _Ptr) =>
        Module1.jsk((SParameterItem*)_Ptr);

    /// <summary>
    /// Single-element cleanup through jsm; the allocator is not read.
    /// </summary>
    internal static unsafe void jrk(std.kp* __unnamed000, SProcedureTrigger* _Ptr) =>
        Module1.jsm((SProcedureTrigger*)_Ptr);

    internal static unsafe InsideCOM.hg* jrl(InsideCOM.hg* _Ptr) => _Ptr;

    /// <summary>
    /// Single-element cleanup of the 12-byte item: calls umn on offset 8.
    /// </summary>
    internal static unsafe void jrn(std.hx* __unnamed000, CAppColors.ColorItem* _Ptr) =>
        Module1.umn((ATL.dj*)((byte*)_Ptr + 8));

    internal static unsafe PlowBoltData* jro(PlowBoltData* _Ptr) => _Ptr;

    /// <summary>
    /// Count of 32-byte elements by shifting right by 5; the tag is not read.
    /// </summary>
    internal static unsafe int jrp(PlowBoltData** _First, PlowBoltData** _Last,
        std.random_access_iterator_tag __unnamed002) =>
        *(int*)_Last - *(int*)_First >> 5;

    internal static unsafe PlowBoltData* jrq(PlowBoltData* _Src, int __unnamed001) => _Src;

    internal static unsafe void jrt(PlowBoltData** _It, PlowBoltData* _UIt) =>
        *(PlowBoltData**)((byte*)_It + 0) = _UIt;

    internal static unsafe CAppColors.ColorItem* jrw(CAppColors.ColorItem* _Ptr) => _Ptr;

    /// <summary>
    /// Count of 12-byte elements by dividing by 12; the tag is not read.
    /// </summary>
    internal static unsafe int jrx(CAppColors.ColorItem** _First, CAppColors.ColorItem** _Last,
        std.random_access_iterator_tag __unnamed002) =>
        (*(int*)_Last - *(int*)_First) / 12;

    internal static unsafe CAppColors.ColorItem* jry(CAppColors.ColorItem* _Src, int __unnamed001) => _Src;

    internal static unsafe void jsb(CAppColors.ColorItem** _It, CAppColors.ColorItem* _UIt) =>
        *(CAppColors.ColorItem**)((byte*)_It + 0) = _UIt;

    /// <summary>
    /// Runs the member cleanup, and frees the 32-byte block only when bit 0 of A_0 is set. A_0 = 1
    /// or 3 frees the block, while 0 or 2 only cleans up. The pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* jsc(PlowBoltData* _Ptr, uint A_0)
    {
        Module1.umn((ATL.dj*)((byte*)_Ptr + 24));
        if (((int)A_0 & 1) != 0)
            Module1.delete((void*)_Ptr, 32U);
        return (void*)_Ptr;
    }

    /// <summary>
    /// Same pattern for 60-byte SProcedureItem blocks, with cleanup through jsj.
    /// </summary>
    internal static unsafe void* jsd(SProcedureItem* _Ptr, uint A_0)
    {
        Module1.jsj((SProcedureItem*)_Ptr);
        if (((int)A_0 & 1) != 0)
            Module1.delete((void*)_Ptr, 60U);
        return (void*)_Ptr;
    }

    /// <summary>
    /// Same pattern for 20-byte SParameterItem blocks, with cleanup through jsk.
    /// </summary>
    internal static unsafe void* jse(SParameterItem* _Ptr, uint A_0)
    {
        Module1.jsk((SParameterItem*)_Ptr);
        if (((int)A_0 & 1) != 0)
            Module1.delete((void*)_Ptr, 20U);
        return (void*)_Ptr;
    }

    /// <summary>
    /// Same pattern for 20-byte SProcedureTrigger blocks, with cleanup through jsm.
    /// </summary>
    internal static unsafe void* jsg(SProcedureTrigger* _Ptr, uint A_0)
    {
        Module1.jsm((SProcedureTrigger*)_Ptr);
        if (((int)A_0 & 1) != 0)
            Module1.delete((void*)_Ptr, 20U);
        return (void*)_Ptr;
    }

    /// <summary>
    /// Same pattern for 12-byte ColorItem blocks, with cleanup of offset 8 through umn.
    /// </summary>
    internal static unsafe void* jsi(CAppColors.ColorItem* _Ptr, uint A_0)
    {
        Module1.umn((ATL.dj*)((byte*)_Ptr + 8));
        if (((int)A_0 & 1) != 0)
            Module1.delete((void*)_Ptr, 12U);
        return (void*)_Ptr;
    }

    /// <summary>
    /// Guard release for 32-byte items: sets the start to the current end so jso later destroys
    /// nothing, and returns that end.
    /// </summary>
    internal static unsafe PlowBoltData* jsn(std.qp* _This)
    {
        PlowBoltData* _Result = *(PlowBoltData**)((byte*)_This + 4);
        *(PlowBoltData**)((byte*)_This + 0) = _Result;
        return _Result;
    }

    /// <summary>
    /// Destroys the guard's range [offset 0, offset 4) through jmm, using the allocator at offset
    /// 8.
    /// </summary>
    internal static unsafe void jso(std.qp* _This) => Module1.jmm(*(PlowBoltData**)((byte*)_This + 0),
        *(PlowBoltData**)((byte*)_This + 4),
        (std.kh*)(void*)*(int*)((byte*)_This + 8));

    /// <summary>
    /// Sets the start and end to _Dest and keeps the allocator at offset 8.
    /// </summary>
    internal static unsafe std.qp* jsp(std.qp* _This, PlowBoltData* _Dest, std.kh* _Al_)
    {
        *(PlowBoltData**)((byte*)_This + 0) = _Dest;
        *(PlowBoltData**)((byte*)_This + 4) = _Dest;
        *(int*)((byte*)_This + 8) = (int)(void*)_Al_;
        return _This;
    }

    /// <summary>
    /// Guard release for SingleHead ranges; it has the same effect on offsets 0 and 4 as jqe.
    /// </summary>
    internal static unsafe CarriageInfo.SingleHead* jsq(std.qq* _This)
    {
        CarriageInfo.SingleHead* _Result = *(CarriageInfo.SingleHead**)((byte*)_This + 4);
        *(CarriageInfo.SingleHead**)((byte*)_This + 0) = _Result;
        return _Result;
    }

    /// <summary>
    /// Does nothing, so this guard destroys no SingleHead elements.
    /// </summary>
    internal static unsafe void jsr(std.qq* _This)
    {
    }

    /// <summary>
    /// Sets the start and end to _Dest and stores the allocator, as the other guard setups do.
    /// </summary>
    internal static unsafe std.qq* jss(std.qq* _This, CarriageInfo.SingleHead* _Dest,
        std.ke* _Al_)
    {
        *(CarriageInfo.SingleHead**)((byte*)_This + 0) = _Dest;
        *(CarriageInfo.SingleHead**)((byte*)_This + 4) = _Dest;
        *(int*)((byte*)_This + 8) = (int)(void*)_Al_;
        return _This;
    }

    /// <summary>
    /// Guard release for CuttingPath ranges: copies the end into the start and returns it.
    /// </summary>
    internal static unsafe CuttingPath* jst(std.qr* _This)
    {
        CuttingPath* _Result = *(CuttingPath**)((byte*)_This + 4);
        *(CuttingPath**)((byte*)_This + 0) = _Result;
        return _Result;
    }

    /// <summary>
    /// Does nothing, so this guard destroys no CuttingPath elements.
    /// </summary>
    internal static unsafe void jsu(std.qr* _This)
    {
    }

    /// <summary>
    /// Sets the start and end to _Dest and stores the allocator.
    /// </summary>
    internal static unsafe std.qr* jsv(std.qr* _This, CuttingPath* _Dest, std.kb* _Al_)
    {
        *(CuttingPath**)((byte*)_This + 0) = _Dest;
        *(CuttingPath**)((byte*)_This + 4) = _Dest;
        *(int*)((byte*)_This + 8) = (int)(void*)_Al_;
        return _This;
    }

    internal static unsafe PlowBoltData* jsw(PlowBoltData* _Arg) => _Arg;

    /// <summary>
    /// Same as jqy: stores the int pointer at offset 0.
    /// </summary>
    internal static unsafe std.qg* jsz(std.qg* _This, int* _This_arg)
    {
        *(int*)((byte*)_This + 0) = (int)(void*)_This_arg;
        return _This;
    }

    internal static unsafe std.piecewise_construct_t* jta(std.piecewise_construct_t* _Arg) => _Arg;

    internal static unsafe std.qg* jtb(std.qg* _Arg) => _Arg;

    internal static unsafe std.fb* jtc(std.fb* _Arg) => _Arg;

    internal static unsafe std.fz* jtf(std.fz* _Arg) => _Arg;

    internal static unsafe bool* jtg(bool* _Arg) => _Arg;

    internal static unsafe std.fz* jth(std.fz* _Arg) => _Arg;

    /// <summary>
    /// Builds a 12-byte element in place, like jre, but does not move any end pointer: it zeroes
    /// two words and runs one-argument umg on offset 8.
    /// </summary>
    internal static unsafe void jti(std.hx* __unnamed000, CAppColors.ColorItem* _Ptr)
    {
        CAppColors.ColorItem* _Ptr1 = _Ptr;
        *(int*)((byte*)_Ptr + 0) = 0;
        *(int*)((byte*)_Ptr + 4) = 0;
        Module1.umg((ATL.dj*)((byte*)_Ptr + 8));
    }

    /// <summary>
    /// Builds the next 32-byte element from _Val through vhf at the guard's end, then moves the end
    /// forward by 32. Moving the end after vhf returns keeps a failed element out of the range that
    /// jso destroys.
    /// </summary>
    internal static unsafe void jtj(std.qp* _This, PlowBoltData* _Val)
    {
        Module1.vhf(*(PlowBoltData**)((byte*)_This + 4), _Val);
        *(int*)((byte*)_This + 4) = (int)((byte*)(void*)*(int*)((byte*)_This + 4) + 32L);
    }

    /// <summary>
    /// Same as jtj, but builds the element through isz instead of vhf.
    /// </summary>
    internal static unsafe void jtk(std.qp* _This, PlowBoltData* _Val)
    {
        Module1.isz(*(PlowBoltData**)((byte*)_This + 4), _Val);
        *(int*)((byte*)_This + 4) = (int)((byte*)(void*)*(int*)((byte*)_This + 4) + 32L);
    }

    /// <summary>
    /// Builds a new 12-byte element at the end from _Val: it copies the first two words,
    /// initializes offset 8 from _Val's offset 8 through two-argument umg, then moves the end
    /// forward by 12.
    /// </summary>
    internal static unsafe void jtl(std.qa* _This, CAppColors.ColorItem* _Val)
    {
        CAppColors.ColorItem* _Old_end = *(CAppColors.ColorItem**)((byte*)_This + 4);
        *(int*)((byte*)(void*)_Old_end + 0) = *(int*)((byte*)(void*)_Val + 0);
        *(int*)((byte*)(void*)_Old_end + 4) = *(int*)((byte*)(void*)_Val + 4);
        Module1.umg((ATL.dj*)((byte*)_Old_end + 8), (ATL.dj*)((byte*)_Val + 8));
        *(int*)((byte*)_This + 4) = (int)((byte*)(void*)*(int*)((byte*)_This + 4) + 12L);
    }

    /// <summary>
    /// Passes the node through jtq, reinterpreted as std.ny, and returns it.
    /// </summary>
    internal static unsafe std.er* jtm(std.er* _This)
    {
        Module1.jtq((std.ny*)_This);
        return _This;
    }

    /// <summary>
    /// Sets the first word to null.
    /// </summary>
    internal static unsafe std.er* jea(std.er* _This)
    {
        *(std.jb**)((byte*)_This + 0) = null;
        return _This;
    }

    /// <summary>
    /// Both jtn and jtp forward the tree and node to jmi, with the tree reinterpreted as std.kz.
    /// </summary>
    internal static unsafe void jtn(std.jd* _Tree, std.jb* _Pnode) =>
        Module1.jmi((std.kz*)_Tree, (std.jb*)_Pnode);

    internal static unsafe void jtp(std.gb* _Tree, std.jb* _Newnode) =>
        Module1.jmi((std.kz*)_Tree, (std.jb*)_Newnode);

    /// <summary>
    /// Sets the first word to null and returns the pointer.
    /// </summary>
    internal static unsafe std.ny* jjj(std.ny* _This)
    {
        *(std.jb**)((byte*)_This + 0) = null;
        return _This;
    }

    internal static unsafe CuttingPath* jtr(CuttingPath* _Arg) => _Arg;

    internal static unsafe CarriageInfo.SingleHead* jtt(CarriageInfo.SingleHead* _Arg) => _Arg;

    /// <summary>
    /// Stores the int pointer at offset 0; the exact-args tag is ignored.
    /// </summary>
    internal static unsafe std.qg* jtv(std.qg* _This, std._Exact_args_t __unnamed000,
        int* _This_arg)
    {
        *(int*)((byte*)_This + 0) = (int)(void*)_This_arg;
        return _This;
    }

    internal static unsafe std.ga* jtx(std.ga* _Arg) => _Arg;

    internal static unsafe PlowBoltData* jua(PlowBoltData* _Arg) => _Arg;

    /// <summary>
    /// Builds *_UFirst from *_UMid through vhf; the allocator is not read.
    /// </summary>
    internal static unsafe void jub(std.kh* __unnamed000, PlowBoltData* _UFirst, PlowBoltData* _UMid) =>
        Module1.vhf(_UFirst, _UMid);

    internal static unsafe PlowBoltData* juc(PlowBoltData* _Arg) => _Arg;

    /// <summary>
    /// Same as jub, but through isz.
    /// </summary>
    internal static unsafe void jud(std.kh* __unnamed000, PlowBoltData* _UFirst,
        PlowBoltData* _UMid) => Module1.isz(_UFirst, _UMid);

    internal static unsafe CAppColors.ColorItem* jue(CAppColors.ColorItem* _Arg) => _Arg;

    /// <summary>
    /// Sets one 12-byte element from another: copies two words and initializes offset 8 from the
    /// source's offset 8 through two-argument umg.
    /// </summary>
    internal static unsafe void juf(std.hx* __unnamed000, CAppColors.ColorItem* _UFirst,
        CAppColors.ColorItem* _UMid)
    {
        CAppColors.ColorItem* _UFirst1 = _UFirst;
        *(int*)((byte*)_UFirst + 0) = *(int*)((byte*)_UMid + 0);
        *(int*)((byte*)_UFirst + 4) = *(int*)((byte*)_UMid + 4);
        Module1.umg((ATL.dj*)((byte*)_UFirst + 8), (ATL.dj*)((byte*)_UMid + 8));
    }

    /// <summary>
    /// Copies a ColorItem in the same way as juf and returns the destination, so calls can be
    /// chained.
    /// </summary>
    internal static unsafe CAppColors.ColorItem* ihg(CAppColors.ColorItem* _This, CAppColors.ColorItem* _that)
    {
        *(int*)((byte*)_This + 0) = *(int*)((byte*)_that + 0);
        *(int*)((byte*)_This + 4) = *(int*)((byte*)_that + 4);
        Module1.umg((ATL.dj*)((byte*)_This + 8), (ATL.dj*)((byte*)_that + 8));
        return _This;
    }

    /// <summary>
    /// Same as jtm: passes the node through jtq and returns it.
    /// </summary>
    internal static unsafe std.fz* jui(std.fz* _This)
    {
        Module1.jtq((std.ny*)_This);
        return _This;
    }

    /// <summary>
    /// Returns a fixed constant whatever the tree argument is; juk below returns the same value.
    /// </summary>
    internal static unsafe uint juj(std.gb* _Tree) => 178956970U;

    internal static unsafe uint juk(std.kz* _This) => 178956970U;

    /// <summary>
    /// Reinterprets the pointer without changing the address; vjd does the same for std.ky.
    /// </summary>
    internal static unsafe std.kz* vid(std.jd* @this) => (std.kz*)(void*)@this;

    internal static unsafe std.kz* vjd(std.ky* @this) => (std.kz*)(void*)@this;

    /// <summary>
    /// Returns _This unchanged; the tag is not read.
    /// </summary>
    internal static unsafe std.fb* jul(std.fb* _This, std._Exact_args_t __unnamed000) => _This;

    /// <summary>
    /// Stores _Arg at offset 0 and returns the structure.
    /// </summary>
    internal static unsafe std.qw* jum(std.qw* _This, int* _Arg)
    {
        *(int**)((byte*)_This + 0) = (int*)(void*)_Arg;
        return _This;
    }

    /// <summary>
    /// Returns the node pointer as given; the tree and the third argument are not read.
    /// </summary>
    internal static unsafe std.jb* juo(std.gb* _Tree, std.jb* _Node, std.ga* __unnamed001) =>
        (std.jb*)(void*)_Node;

    internal static unsafe std.qg* juq(std.qg* _Arg) => _Arg;

    /// <summary>
    /// Reads back the int pointer stored at offset 0 by jqy, jsz or jtv.
    /// </summary>
    internal static unsafe int* jur(std.qg* _Tuple) => *(int**)((byte*)_Tuple + 0);

    internal static unsafe std._Unused_parameter* kfr(std._Unused_parameter* _This,
        std.cl* __unnamed000) => _This;

    /// <summary>
    /// Stores the outer IUnknown at offset 8, or the object's own address when no outer is given.
    /// As a result, kgd never returns null once this has run.
    /// </summary>
    internal static unsafe void kft(InsideCOM.CUnknown* @this, IUnknown* pUnknownOuter)
    {
        if (pUnknownOuter == null)
            *(int*)((byte*)@this + 8) = (int)(void*)@this;
        else
            *(int*)((byte*)@this + 8) = (int)(void*)pUnknownOuter;
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal static unsafe void kfu(std._Iterator_base0* __unnamed000, void* A_0)
    {
    }

    /// <summary>
    /// Returns the pointer to the smaller value, and _Left on a tie; for 7 and 3 it returns _Right,
    /// for 5 and 5 it returns _Left.
    /// </summary>
    internal static unsafe uint* kfv(uint* _Left, uint* _Right) => *_Right >= *_Left ? _Left : _Right;

    internal static int kfw() => int.MaxValue;

    /// <summary>
    /// Allocates _Bytes + 35, aligns the result up to a multiple of 32, and stores the raw block
    /// address in the four bytes just before the aligned address.
    /// </summary>
    internal static unsafe void* kfx(uint _Bytes)
    {
        uint _Allocated;
        uint _Count_for_alloc = _Bytes + 35U;
        // If _Bytes + 35 wraps around, the sum is not greater than _Bytes, so the request is
        // clamped to uint.MaxValue and never asks for a smaller block than _Bytes; e.g. 0xFFFFFFF0
        // would wrap to 0x13.
        if (_Count_for_alloc > _Bytes)
            _Allocated = _Count_for_alloc;
        else
            _Allocated = uint.MaxValue;
        void* _Ptr = Module1.@new((uint)_Allocated);
        if (_Ptr != null)
        {
            // Adding 35 and rounding down to a multiple of 32 places _Res between 4 and 35 bytes
            // past the raw start. There is always room for the stored pointer, and _Bytes still
            // fits. For example, raw 0x1004 gives 0x1027 then 0x1020, with the raw address stored
            // at 0x101C.
            void* _Res = (void*)((uint)_Ptr + 35U & 4294967264U);
            *(int*)((byte*)_Res - 4L) = (int)(void*)_Ptr;
            return _Res;
        }

        // A null block ends in _invalid_parameter_noinfo_noreturn instead of returning.
        Module1._invalid_parameter_noinfo_noreturn();
        return null;
    }

    internal static unsafe void* kfy(uint _Bytes) => Module1.@new((uint)_Bytes);

    /// <summary>
    /// Picks the allocation path by size: 4096 bytes or more go through the aligned kfx, 1 to 4095
    /// go straight to new, and 0 returns null without calling any allocator.
    /// </summary>
    internal static unsafe void* kfz(uint _Bytes)
    {
        if (_Bytes >= 4096U)
            return Module1.kfx((uint)_Bytes);
        if (_Bytes != 0U)
            return Module1.@new((uint)_Bytes);
        return null;
    }

    /// <summary>
    /// Returns _Where unchanged; the size is ignored.
    /// </summary>
    internal static unsafe void* @new(uint _Size, void* _Where) => _Where;

    /// <summary>
    /// Writes the x and y values to offsets 0 and 4 and returns the point.
    /// </summary>
    internal static unsafe CPoint* kga(CPoint* _This, int initX, int initY)
    {
        *(int*)((byte*)_This + 0) = initX;
        *(int*)((byte*)_This + 4) = initY;
        return _This;
    }

    /// <summary>
    /// Compares the two 16-byte GUIDs byte by byte and returns 0 at the first difference, or 1 if
    /// all 16 bytes match.
    /// </summary>
    internal static unsafe int IsEqualGUID(_GUID* rguid1,
        _GUID* rguid2)
    {
        byte* _Left = (byte*)rguid1;
        byte* _Right = (byte*)rguid2;
        for (uint _Count = 16; _Count != 0U; --_Count)
        {
            if (*_Left != *_Right)
                return 0;
            ++_Left;
            ++_Right;
        }

        return 1;
    }

    /// <summary>
    /// Converts the 0 or 1 result of IsEqualGUID into a bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kgc(_GUID* guidOne, _GUID* guidOther) => Module1.IsEqualGUID((_GUID*)guidOne,
        (_GUID*)guidOther) != 0;

    internal static unsafe IUnknown* kgd(InsideCOM.CUnknown* @this) =>
        *(IUnknown**)((byte*)@this + 8);

    internal static unsafe void kge(std._Container_base0* __unnamed000)
    {
    }

    /// <summary>
    /// True exactly when umf returns 0 for the string and the character pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kgk(ATL.dj* str1, char* psz2) => Module1.umf((ATL.dj*)str1,
        (char*)psz2) == 0;

    /// <summary>
    /// Returns the string manager from AfxGetStringManager.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* kgl()
    {
        return Module1.AfxGetStringManager();
    }

    /// <summary>
    /// Copies the single int value into the ToolType and returns it.
    /// </summary>
    internal static unsafe ToolType* kgm(ToolType* _This, int* value)
    {
        *(int*)((byte*)_This + 0) = *(int*)((byte*)value + 0);
        return _This;
    }

    /// <summary>
    /// True for stored values 9 to 13 inclusive; e.g. 9 and 13 give true, 8 and 14 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kgn(ToolType* @this)
    {
        int num;
        int _Value = *(int*)((byte*)@this + 0);
        if (_Value >= 9 && _Value <= 13)
            num = 1;
        else
            num = 0;
        return num != 0;
    }

    /// <summary>
    /// True only when the stored value is 42.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kgo(ToolType* @this)
    {
        int num;
        int _Value = *(int*)((byte*)@this + 0);
        if (_Value == 42)
            num = 1;
        else
            num = 0;
        return num != 0;
    }

    /// <summary>
    /// Returns the int at offset 4.
    /// </summary>
    internal static unsafe int kgp(CuttingEdge* @this) => *(int*)((byte*)@this + 4);

    /// <summary>
    /// False only when the byte at offset 0 is zero and the int at offset 4 is nonzero. A byte of 0
    /// with an int of 5 gives false, a byte of 0 with an int of 0 gives true, and any nonzero byte
    /// gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kgt(CheckResult* @this)
    {
        int num;
        if (*(byte*)@this == 0 && *(int*)((byte*)@this + 4) != 0)
            num = 0;
        else
            num = 1;
        return num != 0;
    }

    /// <summary>
    /// Copies the word at offset 0 and the int at offset 4, and passes that int to ihr when it is
    /// nonzero.
    /// </summary>
    internal static unsafe algebra.xb* kgv(algebra.xb* _This, algebra.xb* _that)
    {
        *(int*)((byte*)_This + 0) = *(int*)((byte*)_that + 0);
        int _That_size = *(int*)((byte*)_that + 4);
        *(int*)((byte*)_This + 4) = _That_size;
        if (_That_size != 0)
            Module1.ihr(_That_size);
        return _This;
    }

    /// <summary>
    /// Passes the value at offset 4 to ihs when it is nonzero; a zero value calls nothing.
    /// </summary>
    internal static unsafe void kgw(algebra.xb* @this)
    {
        uint ptr = (uint)*(int*)((byte*)@this + 4);
        if (ptr != 0U)
            Module1.ihs(ptr);
    }

    /// <summary>
    /// This and the next three methods treat the bar as a CPane and forward unchanged to urk or
    /// urj.
    /// </summary>
    internal static unsafe int kgx(COBMenuBar* @this, char* lpszProfileName, int nIndex, uint uiID) =>
        Module1.urk((CPane*)@this, (char*)lpszProfileName, (int)nIndex,
            (uint)uiID);

    internal static unsafe int kgy(COBMenuBar* @this, char* lpszProfileName, int nIndex, uint uiID) =>
        Module1.urj((CPane*)@this, (char*)lpszProfileName, (int)nIndex,
            (uint)uiID);

    internal static unsafe int kgz(COBToolBar* @this, char* lpszProfileName, int nIndex, uint uiID) =>
        Module1.urk((CPane*)@this, (char*)lpszProfileName, (int)nIndex,
            (uint)uiID);

    internal static unsafe int kha(COBToolBar* @this, char* lpszProfileName, int nIndex, uint uiID) =>
        Module1.urj((CPane*)@this, (char*)lpszProfileName, (int)nIndex,
            (uint)uiID);

    /// <summary>
    /// Gets the frame's active view through uri and casts it to CCalraTecView.
    /// </summary>
    internal static unsafe CCalraTecView* khb(CMainFrame* @this) =>
        (CCalraTecView*)Module1.uri((CFrameWnd*)@this);

    /// <summary>
    /// Gets the document from the active view through urh.
    /// </summary>
    internal static unsafe CCalraTecDoc* khc(CMainFrame* @this) =>
        Module1.urh((CCalraTecView*)Module1.uri((CFrameWnd*)@this));

    /// <summary>
    /// The property pane is embedded in the frame at byte offset 23256; kid and kie use the same
    /// offset.
    /// </summary>
    internal static unsafe CPropertyPane* khd(CMainFrame* @this) =>
        (CPropertyPane*)((byte*)@this + 23256L);

    /// <summary>
    /// Steps back 168 bytes from the embedded sub-object to the enclosing CWnd.
    /// </summary>
    internal static unsafe CWnd* khe(CResizableDialog* @this)
    {
        return (CWnd*)((byte*)@this - 168L);
    }

    /// <summary>
    /// Both event handlers step back 240 bytes to the enclosing site object before forwarding, to
    /// ura here and to uqz in khi.
    /// </summary>
    internal static unsafe void khh(
        Microsoft.VisualC.MFC.CWinFormsControlSite* @this, object __unnamed000,
        System.EventArgs __unnamed001) => Module1.ura((Microsoft.VisualC.MFC.CWinFormsControlSite*)((byte*)@this - 240L));

    internal static unsafe void khi(Microsoft.VisualC.MFC.CWinFormsControlSite* @this,
        object __unnamed000, System.EventArgs __unnamed001) =>
        Module1.uqz((COleControlSite*)((byte*)@this - 240L));

    /// <summary>
    /// Allocates 24360 bytes and runs khq on the block when the allocation succeeded; a null block
    /// gives a null result. If khq throws, normallyReturned stays false, the finally block releases
    /// the block through lbo, and the exception continues.
    /// </summary>
    internal static unsafe CObject* khk()
    {
        CMainFrame* _Object = (CMainFrame*)Module1.@new(24360U);
        CMainFrame* result;
        bool normallyReturned = false;
        try
        {
            if (_Object != null)
                result = Module1.khq((CMainFrame*)_Object);
            else
                result = null;
            normallyReturned = true;
        }
        finally
        {
            if (!normallyReturned)
            {
                Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.lbo), (void*)_Object);
            }
        }

        return (CObject*)result;
    }

    /// <summary>
    /// Returns the runtime class from uqy.
    /// </summary>
    internal static unsafe CRuntimeClass* khl() => Module1.uqy();

    /// <summary>
    /// Returns the message map from khp; the frame pointer is not read.
    /// </summary>
    internal static unsafe AFX_MSGMAP* kho(CMainFrame* @this)
    {
        return Module1.khp();
    }

    /// <summary>
    /// Forwards to the menu-bar base routine uqs; khw does the same for the toolbar through uqq.
    /// </summary>
    internal static unsafe void khu(COBMenuBar* @this) =>
        Module1.uqs((CMFCMenuBar*)@this);

    internal static unsafe void khw(COBToolBar* @this) =>
        Module1.uqq((CMFCToolBar*)@this);

    /// <summary>
    /// Forwards the notification arguments and result pointer to uqp on the frame as a CWnd.
    /// </summary>
    internal static unsafe int kia(CMainFrame* @this, uint wParam, int lParam, int* pResult) =>
        Module1.uqp((CWnd*)@this, (uint)wParam, (int)lParam, (int*)pResult);

    /// <summary>
    /// Updates the embedded property pane through msa with the update flag and the active view's
    /// document. It does nothing when there is no active view.
    /// </summary>
    internal static unsafe void kid(CMainFrame* @this, [MarshalAs(UnmanagedType.U1)] bool bPaneUpdate)
    {
        CCalraTecView* _Arg1 = (CCalraTecView*)Module1.uri((CFrameWnd*)@this);
        if (_Arg1 != null)
            Module1.msa((CPropertyPane*)((byte*)@this + 23256L), (bool)bPaneUpdate,
                Module1.urh((CCalraTecView*)_Arg1));
    }

    /// <summary>
    /// Refreshes the embedded pane through msb with the active view's document, but only when a
    /// view exists.
    /// </summary>
    internal static unsafe void kie(CMainFrame* @this)
    {
        CCalraTecView* _Arg1 = (CCalraTecView*)Module1.uri((CFrameWnd*)@this);
        if (_Arg1 != null)
            Module1.msb((CPropertyPane*)((byte*)@this + 23256L),
                Module1.urh((CCalraTecView*)_Arg1));
    }

    /// <summary>
    /// Turns any nonzero result from uqa into 1 and zero into 0.
    /// </summary>
    internal static unsafe int kif(CMainFrame* @this, tagCREATESTRUCTW* cs)
    {
        int num;
        if (Module1.uqa((CFrameWndEx*)@this, (tagCREATESTRUCTW*)cs) != 0)
            num = 1;
        else
            num = 0;
        return num;
    }

    /// <summary>
    /// Forwards message pre-translation to upz on the frame.
    /// </summary>
    internal static unsafe int kig(CMainFrame* @this, tagMSG* pMsg) =>
        Module1.upz((CFrameWndEx*)@this, (tagMSG*)pMsg);

    internal static unsafe void kih(CMainFrame* @this, int nCmdShow) =>
        Module1.upy((CFrameWnd*)@this, (int)nCmdShow);

    /// <summary>
    /// Calls upn on the active view with 0, clears the int at offset 24344, and then starts timer
    /// id 2 with a 50 ms period. The timer is set on the window handle stored at offset 32. Because
    /// the timer callback is null, ticks arrive as window messages.
    /// </summary>
    internal static unsafe void kik(CMainFrame* @this)
    {
        Module1.upn((Mathematica.COpenGLView*)Module1.uri((CFrameWnd*)@this), 0U);
        *(int*)((byte*)@this + 24344L) = 0;
        Module1.SetTimer(*(int*)((byte*)@this + 32L), 2U, 50U, null);
    }

    /// <summary>
    /// Same copy as kgv for algebra.xi: copies the word at 0 and the int at 4, and calls ihr when
    /// that int is nonzero.
    /// </summary>
    internal static unsafe algebra.xi* kim(algebra.xi* _This, algebra.xi* _that)
    {
        *(int*)((byte*)_This + 0) = *(int*)((byte*)_that + 0);
        int _That_size = *(int*)((byte*)_that + 4);
        *(int*)((byte*)_This + 4) = _That_size;
        if (_That_size != 0)
            Module1.ihr(_That_size);
        return _This;
    }

    /// <summary>
    /// Same as kgw: passes the value at offset 4 to ihs when it is nonzero.
    /// </summary>
    internal static unsafe void kin(algebra.xi* @this)
    {
        uint ptr = (uint)*(int*)((byte*)@this + 4);
        if (ptr != 0U)
            Module1.ihs(ptr);
    }

    /// <summary>
    /// Sets the notification result to 0; the frame and header are not read.
    /// </summary>
    internal static unsafe void kip(CMainFrame* @this, tagNMHDR* pNotifyStruct, int* result) =>
        *(int*)((byte*)result + 0) = 0;

    internal static unsafe void kiq(CMainFrame* @this) =>
        Module1.upm((CFrameWndEx*)@this);

    internal static unsafe void kir(CMainFrame* @this) =>
        Module1.upl((CFrameWndEx*)@this);

    /// <summary>
    /// Stops the timer whose id is stored at offset 1120, on the window handle at offset 32.
    /// </summary>
    internal static unsafe void kiu(CMainFrame* @this) =>
        Module1.KillTimer(*(int*)((byte*)@this + 32L),
            (uint)*(int*)((byte*)@this + 1120L));

    /// <summary>
    /// Copies the byte at 0, the int at 4 and the byte at 8 one by one, then copies the member at
    /// offset 12 through laz.
    /// </summary>
    internal static unsafe CheckResult* kix(CheckResult* _This, CheckResult* _that)
    {
        *(byte*)((byte*)_This + 0) = *(byte*)((byte*)_that + 0);
        *(int*)((byte*)_This + 4) = *(int*)((byte*)_that + 4);
        *(byte*)((byte*)_This + 8) = *(byte*)((byte*)_that + 8);
        Module1.laz((std.iq*)((byte*)_This + 12), (std.iq*)((byte*)_that + 12));
        return _This;
    }
}
