/*
 * Provides low-level helpers for a dialog and the raw structures around it. Creation and destroy
 * thunks forward to typed routines, while MFC data exchange and a confirm-before-continue handler
 * serve the activation dialog. The remaining helpers work directly on memory layouts: arrays of
 * 24-byte and 116-byte records described by three 32-bit pointers (begin at offset 0, end at 4,
 * capacity end at 8), tree nodes of 16 bytes with a byte key at offset 14, and a text buffer with
 * a 128-byte inline area at offset 4. Growth sizing (nmo) feeds allocation (njq), which uses @new
 * for blocks below 4096 bytes and kfx for larger ones. Tree search (npa) and teardown (nkl) follow
 * child links at offsets 0 and 8 and stop at a node whose byte at offset 13 is nonzero.
 */
using System;
using System.Runtime.InteropServices;

internal static partial class Module1
{
    /// <summary>
    /// Ignores a and hands the outer unknown and the output slot straight to ndd.
    /// </summary>
    internal static unsafe int ncl(InsideCOM.ahb* a, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ndd(pIUnknownOuter, ppNewComponent);
    }
    /// <summary>
    /// Allocates a 60-byte block, builds the component in it with ndi, and returns 0 after storing
    /// the pointer in *ppNewComponent, or a failure code when the block or the component is null.
    /// </summary>
    internal static unsafe int ncs(IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        InsideCOM.ahk* component;
        var memory = (InsideCOM.ahk*)@new(60u);
        var constructed = false;
        try
        {
            component = memory != null ? ndi(memory, pIUnknownOuter) : null;
            constructed = true;
        }
        finally
        {
            // constructed stays false only when ndi throws, so the raw block is freed before the
            // exception escapes; on a normal return the block belongs to the component.
            if (!constructed)
            {
                delete(memory, 60u);
            }
        }
        // This is null when @new returned null, in which case ndi was never called, or when ndi
        // itself returned null; *ppNewComponent is then left untouched.
        if (component == null)
        {
            return -2147024882;
        }
        *ppNewComponent = (InsideCOM.CUnknown*)component;
        return 0;
    }
    /// <summary>
    /// Each destroy thunk from here to ney reinterprets its argument as the matching manipulator
    /// type and forwards it to that type's routine, so the pointer must really address that type.
    /// </summary>
    internal static unsafe void ndv(InsideCOM.ahh* a)
    {
        uvu((CLimbManipulator*)a);
    }
    internal static unsafe void ndx(InsideCOM.ahi* a)
    {
        uvs((CContoursOrderManipulator*)a);
    }
    internal static unsafe void ndz(InsideCOM.ahj* a)
    {
        uvq((CPlatesOrderManipulator*)a);
    }
    internal static unsafe void neb(InsideCOM.ahk* a)
    {
        uvo((CAnchorManipulator*)a);
    }
    internal static unsafe void ned(InsideCOM.ahl* a)
    {
        uvm((CDiameterDimensionManipulator*)a);
    }
    internal static unsafe void nef(InsideCOM.ahm* a)
    {
        uvk((CRadiusDimensionManipulator*)a);
    }
    internal static unsafe void neh(InsideCOM.ahn* a)
    {
        uvi((CHVDimensionManipulator*)a);
    }
    internal static unsafe void nej(InsideCOM.aho* a)
    {
        uvg((CAngleDimensionManipulator*)a);
    }
    internal static unsafe void nel(InsideCOM.ahp* a)
    {
        uve((CDimensionManipulator*)a);
    }
    internal static unsafe void nen(InsideCOM.ahq* a)
    {
        uvc((CBasePointManipulatorRemove*)a);
    }
    internal static unsafe void nep(InsideCOM.ahr* a)
    {
        uva((CBasePointManipulatorAdd*)a);
    }
    internal static unsafe void ner(InsideCOM.ahs* a)
    {
        uuy((CBasePointManipulatorSet*)a);
    }
    internal static unsafe void net(InsideCOM.aht* a)
    {
        uuw((CBasePointManipulator*)a);
    }
    internal static unsafe void nev(InsideCOM.ahu* a)
    {
        uuu((CConturRotateManipulator*)a);
    }
    internal static unsafe void ney(InsideCOM.ahv* a)
    {
        uus((CConturMoveManipulator*)a);
    }
    internal static unsafe CRuntimeClass* nha()
    {
        return uxg();
    }
    internal static unsafe AFX_MSGMAP* nhg(CActivationDialog* a)
    {
        return nhh();
    }
    /// <summary>
    /// Binds 20 dialog control IDs to CWnd members inside the dialog, each 128 bytes apart from
    /// offset 168 to 2608; the last three (1272 to 1274) fill the gap from 1448 to 1704, so listing
    /// order differs from offset order.
    /// </summary>
    internal static unsafe void nhi(CActivationDialog* a, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1237, (CWnd*)((long)((nuint)a + 168uL)));
        DDX_Control(pDX, 1238, (CWnd*)((long)((nuint)a + 296uL)));
        DDX_Control(pDX, 1239, (CWnd*)((long)((nuint)a + 424uL)));
        DDX_Control(pDX, 1236, (CWnd*)((long)((nuint)a + 552uL)));
        DDX_Control(pDX, 1230, (CWnd*)((long)((nuint)a + 680uL)));
        DDX_Control(pDX, 1229, (CWnd*)((long)((nuint)a + 808uL)));
        DDX_Control(pDX, 1233, (CWnd*)((long)((nuint)a + 936uL)));
        DDX_Control(pDX, 1227, (CWnd*)((long)((nuint)a + 1064uL)));
        DDX_Control(pDX, 1228, (CWnd*)((long)((nuint)a + 1192uL)));
        DDX_Control(pDX, 1240, (CWnd*)((long)((nuint)a + 1320uL)));
        DDX_Control(pDX, 1224, (CWnd*)((long)((nuint)a + 1840uL)));
        DDX_Control(pDX, 1226, (CWnd*)((long)((nuint)a + 1968uL)));
        DDX_Control(pDX, 1234, (CWnd*)((long)((nuint)a + 2096uL)));
        DDX_Control(pDX, 1225, (CWnd*)((long)((nuint)a + 2224uL)));
        DDX_Control(pDX, 1271, (CWnd*)((long)((nuint)a + 2352uL)));
        DDX_Control(pDX, 1235, (CWnd*)((long)((nuint)a + 2480uL)));
        DDX_Control(pDX, 1014, (CWnd*)((long)((nuint)a + 2608uL)));
        DDX_Control(pDX, 1272, (CWnd*)((long)((nuint)a + 1448uL)));
        DDX_Control(pDX, 1273, (CWnd*)((long)((nuint)a + 1576uL)));
        DDX_Control(pDX, 1274, (CWnd*)((long)((nuint)a + 1704uL)));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nhk(z.__l2.ail* a, HardLock* h1, HardLock* h2)
    {
        // When the uint at offset 20 is 16 or more, the first field holds a pointer to the
        // characters; otherwise the characters lie inline from the start of the record.
        sbyte* first = (sbyte*)h1;
        if (*(uint*)((nint)h1 + 20) >= 16u)
        {
            first = *(sbyte**)h1;
        }
        sbyte* second = (sbyte*)h2;
        if (*(uint*)((nint)h2 + 20) >= 16u)
        {
            second = *(sbyte**)h2;
        }
        // The order is numeric rather than textual: "9" sorts before "10". Text that does not
        // start with a number reads as 0 and ties with "0".
        return atoi(first) < atoi(second);
    }
    /// <summary>
    /// Builds an element of the form &lt;data key="K"&gt;V&lt;/data&gt;. Each string is read
    /// through one dereference up to its null terminator, and the element is not appended anywhere,
    /// so the caller must insert it into doc.
    /// </summary>
    internal static unsafe System.Xml.XmlElement CreateDataElement(char** key, char** value, System.Xml.XmlDocument doc)
    {
        var element = doc.CreateElement("data");
        var attribute = doc.CreateAttribute("key");
        attribute.Value = new string(*key);
        element.Attributes.Append(attribute);
        element.InnerText = new string(*value);

        return element;
    }
    /// <summary>
    /// Same numeric ordering as nhk: the characters are taken inline or through the pointer
    /// according to the uint at offset 20, and the two values are compared with atoi.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nhq(w.__l9.aim* a, std.iq* s1, std.iq* s2)
    {
        sbyte* first = (sbyte*)s1;
        if (*(uint*)((nint)s1 + 20) >= 16u)
        {
            first = *(sbyte**)s1;
        }
        sbyte* second = (sbyte*)s2;
        if (*(uint*)((nint)s2 + 20) >= 16u)
        {
            second = *(sbyte**)s2;
        }
        return atoi(first) < atoi(second);
    }
    /// <summary>
    /// When dta is set, utp runs directly; otherwise message 3049 is shown first and utp runs only
    /// when the box returns 1.
    /// </summary>
    internal static unsafe void nhu(CActivationDialog* a)
    {
        if (!dta)
        {
            if (AfxMessageBox(3049u, 1u, uint.MaxValue) == 1)
            {
                utp((CWnd*)a);
            }
        }
        else
        {
            utp((CWnd*)a);
        }
    }
    /// <summary>
    /// Clears both ints, then stores nkk's result as the first field; nin and nje build the same
    /// layout.
    /// </summary>
    internal static unsafe std.aix* nhx(std.aix* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = (int)nkk((std.ajg*)a);
        return a;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nhy(std.xo* a, std.xo* _Right)
    {
        return *(int*)a != *(int*)_Right;
    }
    /// <summary>
    /// Steps forward one 116-byte record, the same stride that nig and npd use.
    /// </summary>
    internal static unsafe std.wq* nhz(std.wq* a)
    {
        *(int*)a += 116;
        return a;
    }
    /// <summary>
    /// Returns begin plus _Pos*24 bytes, so _Pos 3 gives begin+72. The caller must keep _Pos below
    /// niy's count.
    /// </summary>
    internal static unsafe std.iq* nia(std.aiw* a, uint _Pos)
    {
        return (std.iq*)(*(int*)a + (int)(_Pos * 24u));
    }
    internal static unsafe void nib(std.aiw* a, std.iq* _Val)
    {
        nic(a, _Val);
    }
    /// <summary>
    /// Appends one record. When there is spare capacity, lac builds a copy of b at the current end
    /// and the end moves forward 24 bytes; when the array is full, nlw handles the append instead.
    /// </summary>
    internal static unsafe void nic(std.aiw* a, std.iq* b)
    {
        uint last = (uint)(*(int*)((nint)a + 4));
        if (*(int*)((nint)a + 8) != (int)last)
        {
            lac(last, b);
            *(int*)((nint)a + 4) += 24;
        }
        else
        {
            nlw(a, last, b);
        }
    }
    internal static unsafe void nie(std.aiw* a)
    {
        niv(a);
    }
    internal static unsafe std.aiw* nif(std.aiw* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }
    /// <summary>
    /// Indexes 116-byte records: _Pos 2 lies 232 bytes past begin.
    /// </summary>
    internal static unsafe HardLock* nig(std.xj* a, uint _Pos)
    {
        return (HardLock*)(*(int*)a + (int)(_Pos * 116u));
    }
    internal static unsafe uint nih(std.iq* a)
    {
        return (uint)(*(int*)((nint)a + 16));
    }
    /// <summary>
    /// The buffer pointer equals a+4 while the inline area is in use, and only a heap buffer is
    /// freed.
    /// </summary>
    internal static unsafe void nii(ATL.ajd* a)
    {
        var buffer = *(sbyte**)a;
        if ((nint)buffer != (nint)a + 4)
        {
            free(buffer);
        }
    }
    /// <summary>
    /// Points the buffer at the inline area before converting, so nmb starts from the fixed 128
    /// bytes; the conversion uses code page 3.
    /// </summary>
    internal static unsafe ATL.ajd* nij(ATL.ajd* a, char* psz)
    {
        *(int*)a = (int)((nint)a + 4);
        niz(a, psz, 3u);
        return a;
    }
    /// <summary>
    /// The stored value starts at offset 14 of the node that the first field points to, the same
    /// offset npa reads keys from.
    /// </summary>
    internal static unsafe std.ajf* nik(std.aje* a)
    {
        return (std.ajf*)(*(int*)a + 14);
    }
    internal static unsafe void nil(std.ajg* a)
    {
        nmd((std.ajs*)a, *(std.ajn**)a);
    }
    internal static unsafe std.aiy* nin(std.aiy* a, std.ajh* _Parg)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = (int)nkk((std.ajg*)a);
        return a;
    }
    internal static unsafe std.ajj* nio(std.ajj* a, std.ajj* _Al)
    {
        return a;
    }
    internal static unsafe std.iq** nip(std.ajk* a)
    {
        return (std.iq**)((nint)a + 4);
    }
    internal static unsafe std.iq** vnh(std.ajk* a)
    {
        return (std.iq**)((nint)a + 4);
    }
    internal static unsafe std.iq** niq(std.ajk* a)
    {
        return (std.iq**)a;
    }
    internal static unsafe std.iq** vni(std.ajk* a)
    {
        return (std.iq**)a;
    }
    internal static unsafe std.ajj* nir(std.ajk* a)
    {
        return (std.ajj*)a;
    }
    internal static unsafe std.ajj* vnj(std.ajk* a)
    {
        return (std.ajj*)a;
    }
    internal static unsafe std.ajk* nis(std.ajk* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }
    internal static unsafe std.xo* nit(std.xo* a)
    {
        *(int*)a += 116;
        return a;
    }
    internal static unsafe void niu(std.aiw* a, std.iq* A_0, std.iq* A_1)
    {
    }
    /// <summary>
    /// Resets all three pointers, then allocates room for _Newcapacity records, leaving begin and
    /// end equal and the capacity end _Newcapacity*24 bytes further on.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool niw(std.aiw* a, uint _Newcapacity)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        // A zero request leaves the array empty and reports false without allocating.
        if (_Newcapacity == 0u)
        {
            return false;
        }
        // 178956970 is uint.MaxValue/24 rounded down, the largest count whose byte size still fits
        // in 32 bits; larger counts go to njm.
        if (_Newcapacity > 178956970u)
        {
            njm();
        }
        var storage = njq((std.ajj*)a, _Newcapacity);
        *(int*)a = (int)storage;
        *(int*)((nint)a + 4) = (int)storage;
        *(int*)((nint)a + 8) = (int)_Newcapacity * 24 + (int)storage;
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nix(std.aiw* a)
    {
        // True while the capacity end lies beyond the end pointer, meaning one more record fits
        // without growing; nic makes the same test.
        return *(int*)((nint)a + 8) != *(int*)((nint)a + 4);
    }
    internal static unsafe uint niy(std.aiw* a)
    {
        // Size in records: an end 72 bytes past begin gives 3. njo applies the same division to
        // the capacity end.
        return (uint)((*(int*)((nint)a + 4) - *(int*)a) / 24);
    }
    /// <summary>
    /// Converts a null-terminated wide string to multibyte text in the given code page, placing it
    /// in the inline buffer when it fits and in a heap buffer otherwise. A null psz stores 0 in the
    /// buffer field.
    /// </summary>
    internal static unsafe void niz(ATL.ajd* a, char* psz, uint nConvertCodePage)
    {
        if (psz == null)
        {
            *(int*)a = 0;
            return;
        }
        char* end = psz;
        while (*end != '\0')
        {
            end++;
        }
        // The count includes the terminator, and the shift reserves four bytes per char. For
        // "abc", 4 chars need 16 bytes, which fit the 128-byte inline area.
        var charCount = (int)(end - psz) + 1;
        var byteCount = charCount << 2;
        var buffer = (sbyte**)a;
        var fixedBuffer = (sbyte*)((nint)a + 4);
        nmb(buffer, byteCount, fixedBuffer, 128);
        if (WideCharToMultiByte(nConvertCodePage, 0u, psz, charCount, *buffer, byteCount, null, null) == 0)
        {
            // On error 122, a call with a null output buffer returns the exact size needed; the
            // buffer is resized to that and the conversion is retried once.
            if (GetLastError() == 122u)
            {
                byteCount = WideCharToMultiByte(nConvertCodePage, 0u, psz, charCount, null, 0, null, null);
                nmb(buffer, byteCount, fixedBuffer, 128);
                if (WideCharToMultiByte(nConvertCodePage, 0u, psz, charCount, *buffer, byteCount, null, null) != 0)
                {
                    return;
                }
            }
            // Any other failure, or a failed retry, releases a heap buffer and calls kzf.
            nlz(*buffer, fixedBuffer, 128);
            kzf();
        }
    }
    internal static unsafe std.ajf* nja(std.ajf* _Val)
    {
        return _Val;
    }
    internal static unsafe std.ajf* njb(std.aje* a)
    {
        return (std.ajf*)(*(int*)a + 14);
    }
    internal static unsafe std.ajm* njc(std.ajg* a)
    {
        return (std.ajm*)a;
    }
    internal static unsafe void njd(std.ajg* a, std.ajn* _Pnode)
    {
        nmd((std.ajs*)a, _Pnode);
    }
    internal static unsafe std.ajg* nje(std.ajg* a, std.ajh* _Parg)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = (int)nkk(a);
        return a;
    }
    internal static unsafe std.aje* njg(std.aiy* a, std.aje* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }
    internal static unsafe std.ajj* nji(std.ajo* a)
    {
        return (std.ajj*)a;
    }
    internal static unsafe std.ajj* vnl(std.ajo* a)
    {
        return (std.ajj*)a;
    }
    internal static unsafe std.iq** njj(std.ajk* a)
    {
        return (std.iq**)((nint)a + 8);
    }
    internal static unsafe std.iq** vnm(std.ajk* a)
    {
        return (std.iq**)((nint)a + 8);
    }
    internal static unsafe std.ajp* njk(std.ajk* a)
    {
        return (std.ajp*)a;
    }
    internal static unsafe std.ajp* vnn(std.ajk* a)
    {
        return (std.ajp*)a;
    }
    internal static unsafe void njl(std.ajk* a)
    {
    }
    internal static unsafe uint njo(std.aiw* a)
    {
        return (uint)((*(int*)((nint)a + 8) - *(int*)a) / 24);
    }
    internal static unsafe uint njp(std.aiw* a)
    {
        return 178956970u;
    }
    /// <summary>
    /// Allocates raw room for _Count 24-byte records without constructing them.
    /// </summary>
    internal static unsafe std.iq* njq(std.ajj* a, uint _Count)
    {
        uint size = _Count * 24u;
        // A count above 178956970 would wrap the 32-bit product, so uint.MaxValue is requested
        // instead of a small wrong size.
        if (178956970u < _Count)
        {
            size = uint.MaxValue;
        }
        void* memory;
        // 100 records make 2400 bytes and go to @new, 200 records make 4800 bytes and go to kfx,
        // and a count of 0 returns null.
        if (size < 4096u)
        {
            memory = size == 0u ? null : @new(size);
        }
        else
        {
            memory = kfx(size);
        }
        return (std.iq*)memory;
    }
    internal static unsafe std.ajr* njs(std.ajq* a)
    {
        return (std.ajr*)a;
    }
    internal static unsafe std.ajm* njt(std.ajr* a)
    {
        return (std.ajm*)a;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nju(std.aiq* a, std.aiq* _Right)
    {
        return *(int*)a != *(int*)_Right;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool njv(std.aiq* a, std.aiq* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }
    internal static unsafe std.ajf* njx(std.aiq* a)
    {
        return (std.ajf*)(*(int*)a + 14);
    }
    internal static unsafe std.aje* njy(std.aje* a, std.ajn* _Pnode, std.ajm* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }
    internal static unsafe std.ajn** njz(std.ajm* a)
    {
        return (std.ajn**)(*(int*)a);
    }
    internal static unsafe std.ajs* nka(std.ajg* a)
    {
        return (std.ajs*)a;
    }
    internal static unsafe void nkb(std.ajg* a)
    {
        *(int*)a = (int)nkk(a);
    }
    internal static unsafe std.ajp* nkd(std.ajo* a)
    {
        return (std.ajp*)a;
    }
    internal static unsafe std.ajp* vnr(std.ajo* a)
    {
        return (std.ajp*)a;
    }
    internal static unsafe uint nke(std.ajj* A_0)
    {
        return 178956970u;
    }
    internal static unsafe std.ajs* nkf(std.ajr* a)
    {
        return (std.ajs*)a;
    }
    internal static unsafe std.aiq* njw(std.aiq* a)
    {
        nkm((std.ajt*)a);
        return a;
    }
    internal static unsafe std.aiq* nkg(std.aiq* a, std.ajn* _Pnode, std.ajm* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }
    internal static unsafe std.ajn** nki(std.ajm* a)
    {
        return (std.ajn**)(*(int*)a + 8);
    }
    internal static unsafe std.ajn** nkj(std.ajm* a)
    {
        return (std.ajn**)(*(int*)a + 4);
    }
    /// <summary>
    /// Frees a whole subtree. It recurses into the link at offset 8, moves to the link at offset 0
    /// and frees the node just left, stopping at a node whose byte at offset 13 is nonzero; that
    /// node is never freed.
    /// </summary>
    internal static unsafe void nkl(std.aiy* a, std.ajn* _Rootnode)
    {
        var node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                nkl(a, *(std.ajn**)((nint)node + 8));
                node = *(std.ajn**)node;
                nmd((std.ajs*)a, _Rootnode);
                _Rootnode = node;
            }
            while (*(sbyte*)((nint)node + 13) == 0);
        }
    }
    internal static unsafe std.ajt* nkn(std.ajt* a, std.ajn* _Pnode, std.ajm* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }
    /// <summary>
    /// Same sizing as njq for 16-byte nodes: 268435455 is uint.MaxValue/16.
    /// </summary>
    internal static unsafe std.ajn* nks(std.ajs* a, uint _Count)
    {
        uint size = _Count * 16u;
        if (268435455u < _Count)
        {
            size = uint.MaxValue;
        }
        void* memory;
        if (size < 4096u)
        {
            memory = size == 0u ? null : @new(size);
        }
        else
        {
            memory = kfx(size);
        }
        return (std.ajn*)memory;
    }
    /// <summary>
    /// nlm takes the begin pointer and nln the end pointer, giving the start and end positions of
    /// the array.
    /// </summary>
    internal static unsafe std.ain* nlm(std.ain* a, std.aiw* _Cont)
    {
        *(int*)a = *(int*)_Cont;
        return a;
    }
    internal static unsafe std.ain* nln(std.ain* a, std.aiw* _Cont)
    {
        *(int*)a = *(int*)((nint)_Cont + 4);
        return a;
    }
    internal static unsafe std.iq* nlp(std.ain* _It)
    {
        return *(std.iq**)_It;
    }
    internal static unsafe std.aju* nlq(std.aju* a, sbyte* _Val1, sbyte* _Val2)
    {
        *(sbyte*)a = *_Val1;
        *(sbyte*)((nint)a + 1) = *_Val2;
        return a;
    }
    /// <summary>
    /// noj builds a node from _Val, and nok links it using its key at offset 14; b receives nok's
    /// result. nnf does the same.
    /// </summary>
    internal static unsafe std.ajv* nlr(std.aix* a, std.ajv* b, std.aju* _Val)
    {
        var node = noj((std.ajg*)a, _Val);
        nok((std.aiy*)a, b, false, (std.ajf*)((nint)node + 14), node);
        return b;
    }
    internal static unsafe std.ajv* nls(std.aix* a, std.ajv* b, byte* _Keyval)
    {
        nng(a, b, _Keyval);
        return b;
    }
    internal static unsafe std.iq* nlt(std.iq* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.iq* nlu(std.iq* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe std.ajk* nlx(std.ajk* a, std.ajj* _Al)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }
    internal static unsafe std.iq* nly(std.aiw* a, std.iq* _First, std.iq* _Last, std.iq* _Dest)
    {
        return nnj(_First, _Last, _Dest, (std.ajj*)a);
    }
    /// <summary>
    /// Frees the buffer only when it is not the fixed inline area.
    /// </summary>
    internal static unsafe void nlz(sbyte* pBuff, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        if (pBuff != pszFixedBuffer)
        {
            free(pBuff);
        }
    }
    internal static unsafe std.ajo* nma(std.ajo* a, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }
    /// <summary>
    /// Resizes a buffer that is either the fixed area or a heap block, so that afterwards a request
    /// up to nFixedBufferLength always uses the fixed area. Bad arguments and allocation failure
    /// both go through lcn.
    /// </summary>
    internal static unsafe void nmb(sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        if (ppBuff == null)
        {
            lcn(-2147024809);
        }
        if (nLength < 0)
        {
            lcn(-2147024809);
        }
        if (pszFixedBuffer == null)
        {
            lcn(-2147024809);
        }
        var current = *ppBuff;
        // A heap buffer grows with _recalloc when the request exceeds the fixed size; otherwise it
        // is freed and the fixed area is used again.
        if (current != pszFixedBuffer)
        {
            if (nLength > nFixedBufferLength)
            {
                var resized = (sbyte*)_recalloc(current, (uint)nLength, 1u);
                if (resized == null)
                {
                    lcn(-2147024882);
                }
                *ppBuff = resized;
            }
            else
            {
                free(current);
                *ppBuff = pszFixedBuffer;
            }
        }
        else if (nLength > nFixedBufferLength)
        {
            *ppBuff = (sbyte*)calloc((uint)nLength, 1u);
        }
        else
        {
            *ppBuff = pszFixedBuffer;
        }
        // Catches a failed calloc; a failed _recalloc is already caught above.
        if (*ppBuff == null)
        {
            lcn(-2147024882);
        }
    }
    internal static unsafe std.ajf* nmc(std.ajf* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Nodes are always 16 bytes, matching nks.
    /// </summary>
    internal static unsafe void nmd(std.ajs* _Al, std.ajn* _Ptr)
    {
        delete(_Ptr, 16u);
    }
    internal static unsafe std.ajq* nme(std.ajq* a, std._One_then_variadic_args_t __unnamed000, std.ajh* _Val1, std._Zero_then_variadic_args_t* b)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }
    internal static unsafe std.ajm* nmf(std.ajm* _Val)
    {
        return _Val;
    }
    internal static unsafe void nmh(std.ajs* __unnamed000, std.ajf* _Ptr)
    {
    }
    internal static unsafe std.ajn** nmi(std.ajn** _Val)
    {
        return _Val;
    }
    internal static unsafe void nmj(std.ajs* __unnamed000, std.ajn** _Ptr, std.ajn** a)
    {
        *_Ptr = *a;
    }
    internal static unsafe std.iq* nml(std.ain* a)
    {
        return *(std.iq**)a;
    }
    internal static unsafe std.ajp* nmm(std.ajp* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }
    /// <summary>
    /// Grows capacity by half. Capacity 10 with _Newsize 11 gives 15, while _Newsize 20 gives 20
    /// because the larger of the two is kept.
    /// </summary>
    internal static unsafe uint nmo(std.aiw* a, uint _Newsize)
    {
        var capacity = (uint)((*(int*)((nint)a + 8) - *(int*)a) / 24);
        uint newCapacity;
        var growth = capacity >> 1;
        // If adding half would pass 178956970, growth is dropped and exactly _Newsize is returned.
        if (capacity > 178956970u - growth)
        {
            newCapacity = _Newsize;
        }
        else
        {
            newCapacity = growth + capacity;
            if (newCapacity < _Newsize)
            {
                newCapacity = _Newsize;
            }
        }
        return newCapacity;
    }
    internal static unsafe void nmp(std.aiw* a, std.iq* _First, std.iq* _Last, std.iq* _Dest)
    {
        nnq(_First, _Last, _Dest, (std.ajj*)a);
    }
    internal static unsafe std.iq* nmq(std.aiw* a, std.iq* _First, std.iq* _Last, std.iq* _Dest)
    {
        return nnq(_First, _Last, _Dest, (std.ajj*)a);
    }
    internal static unsafe std.ain* nmr(std.aiw* a, std.ain* b)
    {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }
    internal static unsafe std.ain* nms(std.aiw* a, std.ain* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }
    internal static unsafe std.ajj* nmt(std.ajj* a)
    {
        return a;
    }
    internal static unsafe std.ain* nmu(std.ain* a, std.iq* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }
    internal static unsafe void nmv(std.aiw* a, std.iq* _First, std.iq* _Last, std.iq* _Dest, std.cl __unnamed003)
    {
        nnq(_First, _Last, _Dest, (std.ajj*)a);
    }
    internal static unsafe std.ajx* nmw(std.ajx* a, std.iq* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }
    internal static unsafe z.__l2.ail* nmx(z.__l2.ail* a, z.__l2.ail _Val)
    {
        return a;
    }
    internal static unsafe void nmz(std.ain* _First, std.ain* _Last)
    {
    }
    internal static unsafe w.__l9.aim* nna(w.__l9.aim* a, w.__l9.aim _Val)
    {
        return a;
    }
    internal static unsafe sbyte* nnc(sbyte* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.aju* nnd(std.aju* a, sbyte* _Val1, sbyte* _Val2)
    {
        *(sbyte*)a = *_Val1;
        *(sbyte*)((nint)a + 1) = *_Val2;
        return a;
    }
    internal static unsafe std.aju* nne(std.aju* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.ajv* nnf(std.aiy* a, std.ajv* b, std.aju* c)
    {
        var node = noj((std.ajg*)a, c);
        nok(a, b, false, (std.ajf*)((nint)node + 14), node);
        return b;
    }
    internal static unsafe std.ajj* nnh(std.ajj* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.ajo* nni(std.ajo* a, std._One_then_variadic_args_t __unnamed000, std.ajj* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }
    /// <summary>
    /// Record count between two stored pointers: a distance of 48 bytes gives 2; nor computes the
    /// same.
    /// </summary>
    internal static unsafe int nnk(std.iq** _First, std.iq** _Last)
    {
        return (*(int*)_Last - *(int*)_First) / 24;
    }
    internal static unsafe void nnl(std.ajs* __unnamed000, std.ajn** _Ptr)
    {
    }
    internal static unsafe std.ajh* nnm(std.ajh* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.ajr* nnn(std.ajr* a, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }
    internal static unsafe std.ajn** nnp(std.ajn** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.ajp* nnr(std.ajp* _Val)
    {
        return _Val;
    }
    internal static unsafe std.ajm* nns(std.ajm* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }
    internal static unsafe std.ajs* nnt(std.ajs* a)
    {
        return a;
    }
    internal static unsafe std.ajh* nnu(std.ajg* a)
    {
        return (std.ajh*)a;
    }
    internal static unsafe byte* nnv(std.aiy* a, std.ajn* _Pnode)
    {
        return (byte*)((nint)_Pnode + 14);
    }
    /// <summary>
    /// Stores the node found by npa in b.
    /// </summary>
    internal static unsafe std.aje* nnw(std.aiy* a, std.aje* b, byte* _Keyval)
    {
        *(int*)b = (int)npa(a, _Keyval);
        return b;
    }
    /// <summary>
    /// Orders byte keys by unsigned value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nnx(std.ajh* a, byte* _Left, byte* _Right)
    {
        return *_Left < *_Right;
    }
    internal static unsafe std.ajh* nny(std.ajq* a)
    {
        return (std.ajh*)a;
    }
    internal static unsafe byte* nnz(std.aiy* a, std.ajf* _Val)
    {
        return (byte*)_Val;
    }
    /// <summary>
    /// Runs npz over [_First,_Last) and then drops the last 116-byte record, repeating while at
    /// least two records remain. With 5 records, npz is called on ranges of 5, 4, 3 and 2.
    /// </summary>
    internal static unsafe void noc(HardLock* _First, HardLock* _Last, z.__l2.ail _Pred)
    {
        var byteCount = (int)((nint)_Last - (nint)_First);
        if (2 <= byteCount / 116)
        {
            var remaining = byteCount;
            do
            {
                npz(_First, _Last, _Pred);
                _Last = (HardLock*)((nint)_Last - 116);
                remaining -= 116;
            }
            while (2 <= remaining / 116);
        }
    }
    internal static unsafe void noe(std.ain* A_0, std.ain* A_1, std.dd A_2)
    {
    }
    /// <summary>
    /// Same loop as noc over 24-byte records, calling nqf.
    /// </summary>
    internal static unsafe void noh(std.iq* _First, std.iq* _Last, w.__l9.aim _Pred)
    {
        var byteCount = (int)((nint)_Last - (nint)_First);
        if (2 <= byteCount / 24)
        {
            var remaining = byteCount;
            do
            {
                nqf(_First, _Last, _Pred);
                _Last = (std.iq*)((nint)_Last - 24);
                remaining -= 24;
            }
            while (2 <= remaining / 24);
        }
    }
    internal static unsafe byte* nol(byte* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.aka* nom(std.aka* a, byte* b)
    {
        *(int*)a = (int)b;
        return a;
    }
    /// <summary>
    /// nqm builds a node from c, d and e, and nqn links it near _Where using its key at offset 14.
    /// </summary>
    internal static unsafe std.aje* non(std.aiy* a, std.aje* b, std.aiq _Where, std.piecewise_construct_t* c, std.aka* d, std.fb* e)
    {
        var node = nqm((std.ajg*)a, c, d, e);
        nqn(a, b, _Where, (std.ajf*)((nint)node + 14), node);
        return b;
    }
    internal static unsafe std.iq* noq(std.iq* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe int nor(std.iq** _First, std.iq** _Last, std.random_access_iterator_tag __unnamed002)
    {
        return (*(int*)_Last - *(int*)_First) / 24;
    }
    internal static unsafe std.iq* nos(std.iq* _Src, int __unnamed001)
    {
        return _Src;
    }
    internal static unsafe void now(std.iq** _It, std.iq* _UIt)
    {
        *_It = _UIt;
    }
    /// <summary>
    /// Returns the first node whose byte key is not less than *_Keyval, or the head node when every
    /// key is smaller. With keys 2, 5 and 8, searching 6 gives the node for 8.
    /// </summary>
    internal static unsafe std.ajn* npa(std.aiy* a, byte* _Keyval)
    {
        var result = *(std.ajn**)a;
        var node = *(std.ajn**)((nint)result + 4);
        if (*(sbyte*)((nint)node + 13) == 0)
        {
            var key = *_Keyval;
            do
            {
                // A smaller key sends the search right through offset 8; otherwise the node
                // becomes the best candidate and the search continues left through offset 0.
                if (*(byte*)((nint)node + 14) < key)
                {
                    node = *(std.ajn**)((nint)node + 8);
                }
                else
                {
                    result = node;
                    node = *(std.ajn**)node;
                }
            }
            while (*(sbyte*)((nint)node + 13) == 0);
        }
        return result;
    }
    internal static unsafe byte* npb(std.ajf* _Val)
    {
        return (byte*)_Val;
    }
    /// <summary>
    /// Copies one 116-byte record field by field: laz copies the parts at offsets 0, 40, 64 and 88,
    /// npn copies the part at 28, and the int at 24 and the byte at 112 are assigned directly.
    /// </summary>
    internal static unsafe HardLock* npd(HardLock* a, HardLock* A_0)
    {
        laz((std.iq*)a, (std.iq*)A_0);
        *(int*)((nint)a + 24) = *(int*)((nint)A_0 + 24);
        npn((std.gc*)((nuint)a + 28uL), (std.gc*)((nuint)A_0 + 28uL));
        laz((std.iq*)((nuint)a + 40uL), (std.iq*)((nuint)A_0 + 40uL));
        laz((std.iq*)((nuint)a + 64uL), (std.iq*)((nuint)A_0 + 64uL));
        laz((std.iq*)((nuint)a + 88uL), (std.iq*)((nuint)A_0 + 88uL));
        *(sbyte*)((nuint)a + 112uL) = *(sbyte*)((nuint)A_0 + 112uL);
        return a;
    }
}
