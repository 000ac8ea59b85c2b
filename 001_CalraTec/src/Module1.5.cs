/*
 * Thin static helpers over caller-owned native memory, each working in place through fixed byte
 * offsets and returning the same pointer so calls can chain. Window helpers read the handle stored
 * 32 bytes into a window object and forward it to User32 calls or messages. Rectangles are four
 * ints (left, top, right, bottom), sizes and points two ints, and the small vectors three
 * doubles-free pointer slots: start, last used, capacity end. ClearSlots gives the empty state,
 * VectorBuy fills all three slots from one allocation, and TakeSlots moves a buffer between
 * vectors. Creation info holds a GCHandle that ConstructCreationInfo allocates, InitCreationInfo
 * retargets and DestroyCreationInfo frees, in that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Nulls the start, last and capacity-end slots, the empty state that VectorBuy and the
    /// construct helpers start from.
    /// </summary>
    private static unsafe void ClearSlots(void** slots)
    {
        slots[0] = null;
        slots[1] = null;
        slots[2] = null;
    }

    /// <summary>
    /// Copies all three slots and then nulls the source, so after a move only the target refers to
    /// the buffer and the source is left empty.
    /// </summary>
    private static unsafe void TakeSlots(void** target, void** source)
    {
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        source[0] = null;
        source[1] = null;
        source[2] = null;
    }

    internal static unsafe int RedrawWnd(CWnd* window, tagRECT* lpRectUpdate, CRgn* prgnUpdate, uint flags)
    {
        // The region handle sits 4 bytes into the region object; with no region object a null
        // region is passed, so only lpRectUpdate and flags decide what RedrawWindow repaints.
        HRGN__* region = prgnUpdate == null ? null : *(HRGN__**)((byte*)prgnUpdate + 4);
        return RedrawWindow(*(HWND__**)((byte*)window + 32), lpRectUpdate, region, flags);
    }

    /// <summary>
    /// The size arguments are ignored; only the window is passed on.
    /// </summary>
    internal static unsafe void WndOnSize(CWnd* window, uint nType, int cx, int cy)
    {
        utp(window);
    }

    /// <summary>
    /// Passes only the window on and returns that call's result unchanged as the OnCreate result.
    /// </summary>
    internal static unsafe int WndOnCreate(CWnd* window, tagCREATESTRUCTW* lpCreateStruct)
    {
        return utp(window);
    }

    internal static unsafe int RectWidth(CRect* rect)
    {
        // Width is right minus left, e.g. left 10 and right 60 give 50; an inverted rectangle
        // gives a negative width.
        int* edges = (int*)rect;
        return edges[2] - edges[0];
    }

    internal static unsafe int RectHeight(CRect* rect)
    {
        int* edges = (int*)rect;
        return edges[3] - edges[1];
    }

    /// <summary>
    /// Each edge moves inward by its own amount, e.g. (0,0,100,50) deflated by 5 on every side
    /// becomes (5,5,95,45); negative amounts grow the rectangle instead.
    /// </summary>
    internal static unsafe void DeflateRect(CRect* rect, int l, int t, int r, int b)
    {
        int* edges = (int*)rect;
        edges[0] += l;
        edges[1] += t;
        edges[2] -= r;
        edges[3] -= b;
    }

    internal static unsafe int RectEquals(CRect* rect, tagRECT* other)
    {
        // EqualRect returns nonzero only when all four edges match.
        return EqualRect((tagRECT*)rect, other);
    }

    internal static unsafe tagRECT* AsRect(CRect* rect)
    {
        // The CRect memory is four ints in tagRECT order, so the same address serves as a tagRECT.
        return (tagRECT*)rect;
    }

    internal static unsafe int ListBoxGetItemRect(CListBox* listBox, int nIndex, tagRECT* lpRect)
    {
        const uint LbGetItemRect = 408u;
        // LB_GETITEMRECT takes the index in wParam and the rectangle to fill in lParam; the list
        // box returns LB_ERR (-1) for an invalid index.
        return SendMessageW(*(HWND__**)((byte*)listBox + 32), LbGetItemRect, (uint)nIndex, (int)lpRect);
    }

    internal static unsafe int ListBoxGetCount(CListBox* listBox)
    {
        const uint LbGetCount = 395u;
        // Returns the item count, or LB_ERR on error.
        return SendMessageW(*(HWND__**)((byte*)listBox + 32), LbGetCount, 0u, 0);
    }

    internal static unsafe int WndIsVisible(CWnd* window)
    {
        return IsWindowVisible(*(HWND__**)((byte*)window + 32));
    }

    internal static unsafe HBITMAP__* StaticSetBitmap(CStatic* picture, HBITMAP__* hBitmap)
    {
        const uint StmSetImage = 370u;
        // wParam 0 selects IMAGE_BITMAP; STM_SETIMAGE returns the previously set image handle,
        // which is passed back to the caller.
        return (HBITMAP__*)SendMessageW(*(HWND__**)((byte*)picture + 32), StmSetImage, 0u, (int)hBitmap);
    }

    /// <summary>
    /// Zeroes all four edges, giving an empty rectangle at the origin.
    /// </summary>
    internal static unsafe CRect* ConstructRect(CRect* rect)
    {
        int* edges = (int*)rect;
        edges[0] = 0;
        edges[1] = 0;
        edges[2] = 0;
        edges[3] = 0;
        return rect;
    }

    internal static unsafe int StringListGetCount(CStringList* list)
    {
        // Reads the element count kept 12 bytes into the list object.
        return *(int*)((byte*)list + 12);
    }

    internal static unsafe bool ToolTypeNotEquals(ToolType* toolType, ToolType.Type value)
    {
        // The tool type's value is the first int of the object.
        return *(int*)toolType != (int)value;
    }

    internal static int Max(int left, int right)
    {
        // On a tie the left argument is returned.
        return left >= right ? left : right;
    }

    /// <summary>
    /// The -1 at offset 112 survives the reset, because ResetProductionInfo clears only bytes 0 to
    /// 35 and 40 to 111.
    /// </summary>
    internal static unsafe ProductionInfo* ConstructProductionInfo(ProductionInfo* info)
    {
        *(int*)((byte*)info + 112) = -1;
        ResetProductionInfo(info);
        return info;
    }

    internal static unsafe void ResetProductionInfo(ProductionInfo* info)
    {
        // Clears the three doubles at bytes 0 to 23, the three ints at bytes 24 to 35 and the nine
        // doubles at bytes 40 to 111; bytes 36 to 39 and offset 112 onward are left as they were.
        double* values = (double*)info;
        values[0] = 0d;
        values[1] = 0d;
        values[2] = 0d;
        int* counts = (int*)((byte*)info + 24);
        counts[0] = 0;
        counts[1] = 0;
        counts[2] = 0;
        for (int i = 5; i <= 13; i++)
        {
            values[i] = 0d;
        }
    }

    internal static unsafe bool MacroValueIsUndefined(SMacroInformation* macro, double value)
    {
        // The undefined marker is double.MaxValue; comparing the magnitude with >= also treats
        // -MaxValue and both infinities as undefined. The macro argument is not read.
        return Math.Abs(value) >= double.MaxValue;
    }

    internal static unsafe void SetMacroValueUndefined(SMacroInformation* macro, double* parameter)
    {
        *parameter = double.MaxValue;
    }

    internal static unsafe void InitCreationInfo(Microsoft.VisualC.MFC.CControlCreationInfoEx* info, object p, CControlCreationInfo.HandleKind hk)
    {
        // The handle stored as an int 4 bytes in comes from ConstructCreationInfo, so this must
        // run after it and before DestroyCreationInfo; the handle is retargeted to p rather than
        // reallocated.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)info + 4)));
        handle.Target = p;
        *(int*)info = (int)hk;
    }

    internal static unsafe Control GetSiteControl(Microsoft.VisualC.MFC.CWinFormsControlSite* site)
    {
        // The events helper root lies 244 bytes into the site; its first int holds a GCHandle to
        // the helper.
        xm* eventsHelper = (xm*)((byte*)site + 244);
        Control control = EventsHelperValue(eventsHelper) == null ? null : GetEventsHelper(eventsHelper).m_pControl;
        // A missing helper or a helper with no control both end in AfxThrowInvalidArgException, so
        // a normal return always yields a non-null control.
        if (EventsHelperValue(eventsHelper) == null || control == null)
        {
            AfxThrowInvalidArgException();
        }
        return control;
    }

    internal static unsafe Microsoft.VisualC.MFC.CControlCreationInfoEx* ConstructCreationInfo(Microsoft.VisualC.MFC.CControlCreationInfoEx* info)
    {
        // Runs the base initialization first, then allocates a normal GCHandle with a null target
        // and stores it as a 32-bit int at offset 4 for InitCreationInfo to retarget.
        uun((CControlCreationInfo*)info);
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)((byte*)info + 4) = handle.ToInt32();
        return info;
    }

    internal static unsafe void DestroyCreationInfo(Microsoft.VisualC.MFC.CControlCreationInfoEx* info)
    {
        // Frees the handle allocated at construction and zeroes the stored value; each constructed
        // info needs exactly one such call, or the handle stays allocated.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)info + 4)));
        handle.Free();
        *(int*)((byte*)info + 4) = 0;
    }

    internal static unsafe void DestroyPaneControl(Microsoft.VisualC.MFC.afd* control)
    {
        utw((CWnd*)control);
    }

    internal static unsafe AFX_MSGMAP* PropertyPaneGetMessageMap(CPropertyPane* pane)
    {
        return mro();
    }

    internal static unsafe void PropertyPaneOnKey(CPropertyPane* pane, uint nChar, uint nRepCnt, uint nFlags)
    {
        uuk((CPane*)pane, nChar, nRepCnt, nFlags);
    }

    internal static unsafe int PropertyPanePreTranslateMessage(CPropertyPane* pane, tagMSG* pMsg)
    {
        // Win32 message and virtual-key codes: WM_KEYDOWN, WM_KEYUP, Tab, Space and the Up and
        // Down arrows.
        const int WmKeyDown = 256;
        const int WmKeyUp = 257;
        const uint VkTab = 9u;
        const uint VkSpace = 32u;
        const uint VkUp = 38u;
        const uint VkDown = 40u;

        // The message id sits 4 bytes into the MSG structure, and wParam, which holds the key
        // code, at 8.
        int message = *(int*)((byte*)pMsg + 4);
        if (message == WmKeyUp || message == WmKeyDown)
        {
            // Filtering only applies while the pane window itself has focus; key messages for any
            // other focused window go straight to the base handling below.
            if ((void*)pane == (void*)umx(GetFocus()))
            {
                uint key = (uint)*(int*)((byte*)pMsg + 8);
                if (key == VkUp || key == VkDown)
                {
                    // Returning 1 marks the message as handled, so it is not dispatched further.
                    // With the pane focused, only Tab and Space reach the base handler; e.g. a
                    // key-down for 'A' returns 1 here, while Tab continues.
                    return 1;
                }
                if (key != VkTab && key != VkSpace)
                {
                    return 1;
                }
            }
        }
        return uuj((CDockablePane*)pane, pMsg);
    }

    internal static unsafe int PropertyPaneOnCreate(CPropertyPane* pane, tagCREATESTRUCTW* lpCreateStruct)
    {
        // Keeps the OnCreate convention: a base result of -1 fails creation and any other result
        // is reported as 0.
        if (uti((CDockablePane*)pane, lpCreateStruct) != -1)
        {
            return 0;
        }
        return -1;
    }

    internal static unsafe void UpdateEstimationState(CPropertyPane* pane, bool bPaused)
    {
        // Estimation counts as active only when msi accepts the value at offset 896 and duv equals
        // 1.
        bool active = msi(pane, *(int*)((byte*)pane + 896)) && duv == 1;
        // Delay state lives 1072 bytes into the pane; -1 marks it as stopped.
        int* delayState = (int*)((byte*)pane + 1072);
        if (!active)
        {
            *delayState = -1;
        }
        // When active and not paused, a stopped state stays -1 and any other value is reset to 0,
        // e.g. 5 becomes 0, before OnEstimationDelay(73) runs. When active and paused, the state
        // is left unchanged.
        if (!bPaused && active)
        {
            *delayState = *delayState < 0 ? -1 : 0;
            OnEstimationDelay(73u);
        }
    }

    internal static unsafe bool PropertyPaneIsEnabled(CPropertyPane* pane)
    {
        // Reports every pane as enabled regardless of its state.
        return true;
    }

    [SecuritySafeCritical]
    internal static unsafe Microsoft.VisualC.MFC.CWinFormsEventsHelper GetEventsHelper(xm* root)
    {
        // The root's first int is a GCHandle whose target is the events helper; the cast throws if
        // the target has another type.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
        return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Microsoft.VisualC.MFC.CWinFormsEventsHelper EventsHelperValue(xm* root)
    {
        // Resolves the handle exactly as GetEventsHelper does; GetSiteControl uses this one to
        // test for a null helper.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
        return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)handle.Target;
    }

    internal static unsafe std.xp* VectorMoveAssign(std.xp* vector, std.xp* right)
    {
        // Self-assignment is skipped, since releasing the current buffer first would also release
        // the source.
        if (vector != right)
        {
            // The current contents are released before the source buffer is taken over, so the
            // target's old buffer is not left behind.
            loh(vector);
            TakeSlots((void**)vector, (void**)right);
        }
        return vector;
    }

    internal static unsafe void VectorDestroy(std.abt* vector)
    {
        msz(vector);
    }

    internal static unsafe std.il* VectorMoveAssign(std.il* vector, std.il* right)
    {
        if (vector != right)
        {
            kob(vector);
            TakeSlots((void**)vector, (void**)right);
        }
        return vector;
    }

    internal static unsafe std.acd* AllocatorCopy(std.acd* allocator, std.acd* other)
    {
        // The allocator carries no state, so there is nothing to copy.
        return allocator;
    }

    internal static unsafe void InitAllocatorPair(std.ym* pair, std.acd* allocator)
    {
    }

    internal static unsafe bool VectorBuy(std.xp* vector, uint newCapacity)
    {
        void** slots = (void**)vector;
        // Slots are cleared first, so a zero request returns false and leaves a valid empty
        // vector.
        ClearSlots(slots);
        if (newCapacity == 0u)
        {
            return false;
        }
        // 1073741823 is the largest count whose 4-byte total fits in 32 bits (4294967292 bytes);
        // larger requests go to lzi.
        if (newCapacity > 1073741823u)
        {
            lzi();
        }
        InsideCOM.uj* block = lzo((std.acd*)vector, newCapacity);
        slots[0] = block;
        slots[1] = block;
        // For 10 elements the capacity end is 40 bytes past the start; start and last both point
        // at the block because nothing is stored yet.
        slots[2] = (byte*)block + newCapacity * 4u;
        return true;
    }

    internal static unsafe void VectorMoveConstruct(std.xp* vector, std.xp* right, std.cl allocator)
    {
        TakeSlots((void**)vector, (void**)right);
    }

    internal static unsafe std.acj* AllocatorCopy(std.acj* allocator, std.acj* other)
    {
        return allocator;
    }

    internal static unsafe std.afj* AllocatorCopy(std.afj* allocator, std.afj* other)
    {
        return allocator;
    }

    internal static unsafe MacroDescription** VectorLast(std.ack* vectorValue)
    {
        return (MacroDescription**)((byte*)vectorValue + 4);
    }

    internal static unsafe std.afj* GetAllocator(std.ack* vectorValue)
    {
        return (std.afj*)vectorValue;
    }

    internal static unsafe bool VectorBuy(std.abt* vector, uint newCapacity)
    {
        void** slots = (void**)vector;
        ClearSlots(slots);
        if (newCapacity == 0u)
        {
            return false;
        }
        // 35791394 elements of 120 bytes is 4294967280 bytes, the most that fits in 32 bits; one
        // more would overflow the size.
        if (newCapacity > 35791394u)
        {
            mti();
        }
        MacroDescription* block = AllocateMacroDescriptions((std.afj*)vector, newCapacity);
        slots[0] = block;
        slots[1] = block;
        // Capacity end is count times the 120-byte element size, e.g. 20 elements end 2400 bytes
        // past the start.
        slots[2] = (byte*)block + newCapacity * 120u;
        return true;
    }

    internal static unsafe bool VectorBuy(std.wk* vector, uint newCapacity)
    {
        void** slots = (void**)vector;
        ClearSlots(slots);
        // Same layout as the 4-byte case above: an empty vector on zero, start and last at the new
        // block, and capacity end count times 4 bytes later.
        if (newCapacity == 0u)
        {
            return false;
        }
        if (newCapacity > 1073741823u)
        {
            mag();
        }
        InsideCOM.fq* block = mam((std.acj*)vector, newCapacity);
        slots[0] = block;
        slots[1] = block;
        slots[2] = (byte*)block + newCapacity * 4u;
        return true;
    }

    internal static unsafe void InitAllocatorPair(std.jz* pair, std.nf* allocator)
    {
    }

    internal static unsafe void VectorMoveConstruct(std.il* vector, std.il* right, std.cl allocator)
    {
        TakeSlots((void**)vector, (void**)right);
    }

    internal static unsafe void VectorMoveConstructFrom(std.xp* vector, std.xp* right, std.cl allocator)
    {
        TakeSlots((void**)vector, (void**)right);
    }

    internal static unsafe std.afj* GetAllocator(std.acx* iterator)
    {
        return (std.afj*)iterator;
    }

    internal static unsafe MacroDescription** VectorEnd(std.ack* vectorValue)
    {
        // Returns the slot 8 bytes in, the capacity end, which is the same slot VectorCapacityEnd
        // returns.
        return (MacroDescription**)((byte*)vectorValue + 8);
    }

    internal static unsafe std.afj* GetConstAllocator(std.ack* vectorValue)
    {
        return (std.afj*)vectorValue;
    }

    internal static unsafe void OrphanIterators(std.ack* vectorValue)
    {
    }

    internal static unsafe void DestroyMacroRange(std.abt* vector, MacroDescription* first, MacroDescription* last)
    {
        // Destroys the elements in [first, last) using the vector's allocator.
        muy(first, last, (std.afj*)vector);
    }

    internal static unsafe uint MacroVectorCapacity(std.abt* vector)
    {
        void** slots = (void**)vector;
        // The byte span between start and capacity end divided by the element size, e.g. 2400
        // bytes give 20.
        return (uint)(((byte*)slots[2] - (byte*)slots[0]) / 120);
    }

    internal static unsafe uint MacroVectorMaxSize(std.abt* vector)
    {
        return 35791394u;
    }

    internal static unsafe MacroDescription* AllocateMacroDescriptions(std.afj* allocator, uint count)
    {
        uint size = count * 120u;
        // A count over the limit would wrap in count times 120 to a small size, so the size is
        // forced to uint.MaxValue instead.
        if (count > 35791394u)
        {
            size = uint.MaxValue;
        }
        void* block;
        // Blocks of 4096 bytes or more go through kfx and smaller non-zero ones through new, e.g.
        // 40 elements (4800 bytes) use kfx and 10 (1200 bytes) use new; a zero count returns null
        // without allocating.
        if (size >= 4096u)
        {
            block = kfx(size);
        }
        else if (size != 0u)
        {
            block = @new(size);
        }
        else
        {
            block = null;
        }
        return (MacroDescription*)block;
    }

    internal static unsafe void VectorMoveConstructFrom(std.il* vector, std.il* right, std.cl allocator)
    {
        TakeSlots((void**)vector, (void**)right);
    }

    internal static unsafe void SwapAllocatorPair(std.ym* pair, std.ym* right)
    {
    }

    internal static unsafe std.afj* GetConstAllocator(std.acx* iterator)
    {
        return (std.afj*)iterator;
    }

    internal static unsafe uint MacroVectorMaxSize(std.afj* allocator)
    {
        return 35791394u;
    }

    internal static unsafe MacroDescription** VectorCapacityEnd(std.ack* vectorValue)
    {
        return (MacroDescription**)((byte*)vectorValue + 8);
    }

    internal static unsafe void SwapAllocatorPair(std.jz* pair, std.jz* right)
    {
    }

    internal static unsafe PropertyPane GetPaneControl(Microsoft.VisualC.MFC.afd* control)
    {
        // The control site pointer is kept 116 bytes into the window object, the same offset
        // WndGetControlSite reads.
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((byte*)control + 116);
        Control managed = null;
        if (site != null)
        {
            managed = GetSiteControl(site);
        }
        // With no site the result is null; a hosted control of another type makes the cast throw
        // InvalidCastException.
        return (PropertyPane)managed;
    }

    internal static unsafe std.xp* ForwardRef(std.xp* value)
    {
        return value;
    }

    internal static unsafe std.xp* MoveRef(std.xp* value)
    {
        return value;
    }

    internal static unsafe std.ym* ConstructVectorVal(std.ym* vectorValue, std.acd* allocator)
    {
        ClearSlots((void**)vectorValue);
        return vectorValue;
    }

    internal static unsafe InsideCOM.uj* UninitializedMove(std.xp* vector, InsideCOM.uj* first, InsideCOM.uj* last, InsideCOM.uj* dest)
    {
        return meq(first, last, dest, (std.acd*)vector);
    }

    internal static unsafe std.ack* ConstructVectorVal(std.ack* vectorValue, std.afj* allocator)
    {
        ClearSlots((void**)vectorValue);
        return vectorValue;
    }

    internal static unsafe MacroDescription* UninitializedMove(std.abt* vector, MacroDescription* first, MacroDescription* last, MacroDescription* dest)
    {
        return mvh(first, last, dest, (std.afj*)vector);
    }

    internal static unsafe std.aci* ConstructVectorVal(std.aci* vectorValue, std.acj* allocator)
    {
        ClearSlots((void**)vectorValue);
        return vectorValue;
    }

    internal static unsafe InsideCOM.fq* UninitializedMove(std.wk* vector, InsideCOM.fq* first, InsideCOM.fq* last, InsideCOM.fq* dest)
    {
        return mer(first, last, dest, (std.acj*)vector);
    }

    internal static unsafe std.il* ForwardRef(std.il* value)
    {
        return value;
    }

    internal static unsafe std.il* MoveRef(std.il* value)
    {
        return value;
    }

    internal static unsafe void PropagateAllocator(std.acd* left, std.acd* right)
    {
    }

    internal static unsafe void PropagateAllocator(std.nf* left, std.nf* right)
    {
    }

    internal static unsafe void* DeleteControlSiteOrWnd(COleControlSiteOrWnd* siteOrWnd, uint flags)
    {
        uuc(siteOrWnd);
        // The object is always torn down by uuc, but its 12 bytes are freed only when bit 0 of
        // flags is set; the pointer is returned either way.
        if ((flags & 1u) != 0u)
        {
            delete(siteOrWnd, 12u);
        }
        return siteOrWnd;
    }

    internal static unsafe PropertyPane PaneControlAccessor(Microsoft.VisualC.MFC.afd* control)
    {
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((byte*)control + 116);
        Control managed = null;
        if (site != null)
        {
            managed = GetSiteControl(site);
        }
        return (PropertyPane)managed;
    }

    internal static unsafe HWND__* GetPaneControlHandle(Microsoft.VisualC.MFC.afd* control)
    {
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((byte*)control + 116);
        Control managed = null;
        if (site != null)
        {
            managed = GetSiteControl(site);
        }
        // Control.Handle creates the window handle if the control has none yet.
        return (HWND__*)managed.Handle.ToPointer();
    }

    internal static unsafe int CreatePaneControl(Microsoft.VisualC.MFC.afd* control, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        // Passes typeof(PropertyPane), so the control created for this pane is a PropertyPane.
        return mul(control, typeof(PropertyPane), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe std.acd* ForwardRef(std.acd* value)
    {
        return value;
    }

    internal static unsafe std.zd* ConstructCompressedPair(std.zd* pair, std._One_then_variadic_args_t tag, std.acd* allocator)
    {
        ClearSlots((void**)pair);
        return pair;
    }

    internal static unsafe std.afj* ForwardRef(std.afj* value)
    {
        return value;
    }

    internal static unsafe std.acx* ConstructCompressedPair(std.acx* pair, std._One_then_variadic_args_t tag, std.afj* allocator)
    {
        ClearSlots((void**)pair);
        return pair;
    }

    internal static unsafe int IteratorDistance(MacroDescription** first, MacroDescription** last)
    {
        // Byte distance between the two element pointers divided by the 120-byte element size,
        // e.g. 360 bytes give 3.
        return (int)(((byte*)*last - (byte*)*first) / 120);
    }

    internal static unsafe std.acj* ForwardRef(std.acj* value)
    {
        return value;
    }

    internal static unsafe std.acs* ConstructCompressedPair(std.acs* pair, std._One_then_variadic_args_t tag, std.acj* allocator)
    {
        ClearSlots((void**)pair);
        return pair;
    }

    internal static unsafe void PropagateAllocator(std.acd* left, std.acd* right, std.cl tag)
    {
    }

    internal static unsafe void PropagateAllocator(std.nf* left, std.nf* right, std.cl tag)
    {
    }

    internal static unsafe std.acu* ConstructVectorVal(std.acu* vectorValue)
    {
        ClearSlots((void**)vectorValue);
        return vectorValue;
    }

    internal static unsafe MacroDescription* Unfancy(MacroDescription* pointer)
    {
        return pointer;
    }

    internal static unsafe int IteratorDistance(MacroDescription** first, MacroDescription** last, std.random_access_iterator_tag tag)
    {
        return (int)(((byte*)*last - (byte*)*first) / 120);
    }

    internal static unsafe MacroDescription* UnwrapPointer(MacroDescription* source, int unused)
    {
        return source;
    }

    internal static unsafe MacroDescription* AddressOf(MacroDescription* pointer)
    {
        return pointer;
    }

    internal static unsafe void RewrapIterator(MacroDescription** iterator, MacroDescription* unwrapped)
    {
        *iterator = unwrapped;
    }

    internal static unsafe std.acd* MoveRef(std.acd* value)
    {
        return value;
    }

    internal static unsafe std.nf* ForwardRef(std.nf* value)
    {
        return value;
    }

    internal static unsafe MacroDescription* BackoutRelease(std.afk* backout)
    {
        void** slots = (void**)backout;
        // Collapsing the range to [last, last) keeps the elements built so far, so a later
        // BackoutDestroy destroys nothing; returns the end of the built range.
        slots[0] = slots[1];
        return (MacroDescription*)slots[1];
    }

    internal static unsafe void BackoutDestroy(std.afk* backout)
    {
        void** slots = (void**)backout;
        // Destroys every element in [slot 0, slot 1) with the allocator stored in slot 2.
        muy((MacroDescription*)slots[0], (MacroDescription*)slots[1], (std.afj*)slots[2]);
    }

    internal static unsafe std.afk* BackoutConstruct(std.afk* backout, MacroDescription* dest, std.afj* allocator)
    {
        void** slots = (void**)backout;
        // Start and end both begin at dest, so the guarded range is empty until slot 1 is advanced
        // past the elements that were built.
        slots[0] = dest;
        slots[1] = dest;
        slots[2] = allocator;
        return backout;
    }

    internal static unsafe MacroDescription* ForwardRef(MacroDescription* value)
    {
        return value;
    }

    internal static unsafe std.nd* AllocatorCopy(std.nd* allocator, std.nd* other)
    {
        return allocator;
    }

    internal static unsafe std.ne* AllocatorCopy(std.ne* allocator, std.ne* other)
    {
        return allocator;
    }

    internal static unsafe std.jx* ConstructVectorVal(std.jx* vectorValue, std.nd* allocator)
    {
        ClearSlots((void**)vectorValue);
        return vectorValue;
    }

    internal static unsafe std.jy* ConstructVectorVal(std.jy* vectorValue, std.ne* allocator)
    {
        ClearSlots((void**)vectorValue);
        return vectorValue;
    }

    internal static unsafe std.nd* ForwardRef(std.nd* value)
    {
        return value;
    }

    internal static unsafe std.ov* ConstructCompressedPair(std.ov* pair, std._One_then_variadic_args_t tag, std.nd* allocator)
    {
        ClearSlots((void**)pair);
        return pair;
    }

    internal static unsafe std.ne* ForwardRef(std.ne* value)
    {
        return value;
    }

    internal static unsafe std.ow* ConstructCompressedPair(std.ow* pair, std._One_then_variadic_args_t tag, std.ne* allocator)
    {
        ClearSlots((void**)pair);
        return pair;
    }

    internal static unsafe CSize* RectSize(CRect* rect, CSize* size)
    {
        int* edges = (int*)rect;
        int* extent = (int*)size;
        // Width and height are computed as in RectWidth and RectHeight and written into the
        // caller's size.
        extent[0] = edges[2] - edges[0];
        extent[1] = edges[3] - edges[1];
        return size;
    }

    internal static unsafe CPoint* RectTopLeft(CRect* rect)
    {
        // Left and top are the first two ints, so the rectangle's address doubles as its top-left
        // point.
        return (CPoint*)rect;
    }

    internal static unsafe CPoint* ConstructPoint(CPoint* point)
    {
        int* coordinates = (int*)point;
        coordinates[0] = 0;
        coordinates[1] = 0;
        return point;
    }

    internal static unsafe CRect* ConstructRect(CRect* rect, tagRECT* srcRect)
    {
        // Copies all four edges from srcRect with CopyRect.
        CopyRect((tagRECT*)rect, srcRect);
        return rect;
    }

    internal static unsafe COleControlSite* WndGetControlSite(CWnd* window)
    {
        return *(COleControlSite**)((byte*)window + 116);
    }

    internal static unsafe void WndGetWindowRect(CWnd* window, tagRECT* lpRect)
    {
        GetWindowRect(*(HWND__**)((byte*)window + 32), lpRect);
    }

    internal static unsafe CSize* ConstructSize(CSize* size)
    {
        int* extent = (int*)size;
        extent[0] = 0;
        extent[1] = 0;
        return size;
    }

    internal static unsafe CWnd* GetFocusWnd()
    {
        return umx(GetFocus());
    }

    internal static double RadiansToDegrees(double radians)
    {
        // The factor is 180/pi, so pi radians give 180 degrees.
        return radians * 57.29577951308232;
    }

    internal static unsafe InsideCOM.ya* ConstructNullPointer(InsideCOM.ya* pointer)
    {
        *(void**)pointer = null;
        return pointer;
    }

    internal static unsafe InsideCOM.uj* ConstructNullPointer(InsideCOM.uj* pointer)
    {
        *(void**)pointer = null;
        return pointer;
    }

    internal static unsafe void PushBack(std.il* vector, ATL.dj* value)
    {
        EmplaceBack(vector, value);
    }

    internal static unsafe void EmplaceBack(std.il* vector, ATL.dj* value)
    {
        void** slots = (void**)vector;
        ATL.dj* last = (ATL.dj*)slots[1];
        // When last has not reached the capacity end, the value is constructed in place and last
        // moves one 4-byte element on; otherwise nar handles insertion into a full buffer.
        if (slots[2] != last)
        {
            umg(last, value);
            slots[1] = (byte*)slots[1] + 4;
        }
        else
        {
            nar(vector, last, value);
        }
    }

    internal static unsafe void EmplaceBackInCapacity(std.il* vector, ATL.dj* value)
    {
        void** slots = (void**)vector;
        // No capacity check is made: the caller must ensure last is below the capacity end before
        // calling.
        umg((ATL.dj*)slots[1], value);
        slots[1] = (byte*)slots[1] + 4;
    }

    internal static unsafe Mathematica.fl* VectorSubtract(Mathematica.fl* vector, Mathematica.fl* u)
    {
        double* target = (double*)vector;
        double* other = (double*)u;
        // Subtracts component-wise in place, e.g. (5,7) minus (2,3) leaves (3,4).
        target[0] -= other[0];
        target[1] -= other[1];
        return vector;
    }

    internal static unsafe Mathematica.fl* VectorAdd(Mathematica.fl* vector, Mathematica.fl* u)
    {
        double* target = (double*)vector;
        double* other = (double*)u;
        target[0] += other[0];
        target[1] += other[1];
        return vector;
    }

    internal static unsafe Mathematica.fl* VectorScale(Mathematica.fl* vector, double d)
    {
        double* target = (double*)vector;
        // Scales both components in place, e.g. (3,4) by 2 gives (6,8).
        target[0] *= d;
        target[1] *= d;
        return vector;
    }

    internal static unsafe void ViewNoOp(CCalraTecView* view)
    {
    }

    internal static unsafe int CreateComponent(InsideCOM.agn* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ncp(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.ago* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ncq(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.agp* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ncr(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.agq* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        // E_OUTOFMEMORY, the HRESULT returned when memory or the component is missing.
        const int EOutOfMemory = -2147024882;
        InsideCOM.ahk* memory = (InsideCOM.ahk*)@new(60u);
        InsideCOM.ahk* component = null;
        if (memory != null)
        {
            bool constructed = false;
            // If the constructor throws, the finally block frees the 60-byte block before the
            // exception propagates.
            try
            {
                component = ndi(memory, pIUnknownOuter);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 60u);
                }
            }
        }
        // A failed allocation leaves component null, so it is reported as out of memory and
        // ppNewComponent is not written.
        if (component == null)
        {
            return EOutOfMemory;
        }
        *ppNewComponent = (InsideCOM.CUnknown*)component;
        // S_OK; the new component is handed to the caller through ppNewComponent.
        return 0;
    }

    internal static unsafe int CreateComponent(InsideCOM.agr* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return nct(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.ags* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ncu(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.agt* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ncv(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.agu* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ncw(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.agv* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ncx(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.agw* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ncy(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.agx* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ncz(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.agy* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return nda(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.agz* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ndb(pIUnknownOuter, ppNewComponent);
    }

    internal static unsafe int CreateComponent(InsideCOM.aha* factory, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        return ndc(pIUnknownOuter, ppNewComponent);
    }
}
