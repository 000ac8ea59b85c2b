internal unsafe partial class Module1
{
    /// <summary>
    /// Declares a single member, Immediate with the value 1, and GetDockingMode returns that member
    /// for every tool bar.
    /// </summary>
    internal enum PaneDockType
    {
        Immediate = 1
    }
    /// <summary>
    /// The argument is the address of a pointer slot, not the pointer itself, so this reads the
    /// stored pointer and reports whether it is non-null.
    /// </summary>
    internal static bool IsPointerSet(void *holder)
    {
        return *(void **)holder != null;
    }
    internal static void SetFeatureIterator(void *iterator, void *feature)
    {
        *(void **)iterator = feature;
    }
    internal static void *UnfancyFeature(void *feature)
    {
        return feature;
    }
    internal static void DestroyScalarRange(void *first, void *last, void *tag)
    {
    }
    internal static void DestroyScalarRangeOther(void *first, void *last, void *tag)
    {
    }
    internal static void *SetSentinelAccess(void *holder, void *sentinel)
    {
        *(void **)holder = sentinel;
        return holder;
    }
    internal static void *ForwardHardLockAllocator(void *allocator)
    {
        return allocator;
    }
    internal static void *AddressOfHardLock(void *hardLock)
    {
        return hardLock;
    }
    internal static void DestroyHardLock(void *allocator, void *hardLock)
    {
        Module1.kux(hardLock);
    }
    internal static void DestroyCString(void *allocator, void *str)
    {
        Module1.umn(str);
    }
    internal static void *AddressOfFeature(void *feature)
    {
        return feature;
    }
    /// <summary>
    /// Subtracts the two stored addresses and divides by 72, which is the same stride
    /// EmplaceFeatureBackout advances by. For example, addresses 1000 and 1216 give 216 / 72 = 3
    /// elements. The tag argument is ignored.
    /// </summary>
    internal static int FeatureDistance(void **first, void **last, void *tag)
    {
        return ((int)*last - (int)*first) / 72;
    }
    internal static void *CheckedFeature(void *source, int count)
    {
        return source;
    }
    internal static void SeekFeatureIterator(void **iterator, void *@unchecked)
    {
        *(void **)iterator = @unchecked;
    }
    /// <summary>
    /// Always runs Module1.kux on the object first. Only when bit 0 of flags is set is the 116-byte
    /// block also released. With flags 0 the memory stays allocated and the same pointer is still
    /// returned.
    /// </summary>
    internal static void *HardLockScalarDelete(void *hardLock, uint flags)
    {
        Module1.kux(hardLock);
        if ((flags & 1) != 0)
        {
            Module1.delete(hardLock, 116);
        }
        return hardLock;
    }
    /// <summary>
    /// Follows the same pattern as HardLockScalarDelete: Module1.umn always runs, and the 4-byte
    /// block is deleted only when flags bit 0 is set.
    /// </summary>
    internal static void *CStringScalarDelete(void *str, uint flags)
    {
        Module1.umn(str);
        if ((flags & 1) != 0)
        {
            Module1.delete(str, 4);
        }
        return str;
    }
    /// <summary>
    /// Copies the end slot at offset 4 into the start slot at offset 0. Afterwards the start and
    /// end are equal, so a later DestroyFeatureBackout hands Module1.krf an empty range. The
    /// returned value is that end address.
    /// </summary>
    internal static void *ReleaseFeatureBackout(void *backout)
    {
        void *last = *(void **)((int)backout + 4);
        *(void **)backout = last;
        return last;
    }
    /// <summary>
    /// Passes Module1.krf the start slot at offset 0, the end slot at offset 4 and the allocator at
    /// offset 8. Those are the elements constructed since InitFeatureBackout, unless
    /// ReleaseFeatureBackout already emptied the range.
    /// </summary>
    internal static void DestroyFeatureBackout(void *backout)
    {
        Module1.krf(*(void **)backout, *(void **)((int)backout + 4), *(void **)((int)backout + 8));
    }
    /// <summary>
    /// Lays out three pointer slots: start, end and allocator. Start and end both point at
    /// destination, so the range is empty until EmplaceFeatureBackout adds elements.
    /// </summary>
    internal static void *InitFeatureBackout(void *backout, void *destination, void *allocator)
    {
        *(void **)backout = destination;
        *(void **)((int)backout + 4) = destination;
        *(void **)((int)backout + 8) = allocator;
        return backout;
    }
    /// <summary>
    /// Only the pointer stored at source is copied into the first slot of pair. The tag is ignored.
    /// </summary>
    internal static void *InitSentinelPair(void *pair, void *tag, void *source)
    {
        *(void **)pair = *(void **)source;
        return pair;
    }
    /// <summary>
    /// Constructs one element at the current end through Module1.unb, then advances the end by 72
    /// bytes. The end moves only after construction has returned, so an element is not counted
    /// before it exists.
    /// </summary>
    internal static void EmplaceFeatureBackout(void *backout, void *feature)
    {
        Module1.unb(*(void **)((int)backout + 4), feature);
        *(void **)((int)backout + 4) = (void *)((int)*(void **)((int)backout + 4) + 72);
    }
    /// <summary>
    /// Does the same work as EmplaceFeatureBackout: construct at the end slot, then move it forward
    /// one 72-byte step.
    /// </summary>
    internal static void EmplaceFeatureBackoutCopy(void *backout, void *feature)
    {
        Module1.unb(*(void **)((int)backout + 4), feature);
        *(void **)((int)backout + 4) = (void *)((int)*(void **)((int)backout + 4) + 72);
    }
    internal static void *ForwardSentinelAccess(void *sentinel)
    {
        return sentinel;
    }
    internal static void *ForwardFeature(void *feature)
    {
        return feature;
    }
    internal static void ConstructFeature(void *allocator, void *target, void *source)
    {
        Module1.unb(target, source);
    }
    /// <summary>
    /// Casts templateId to ushort, so only its low 16 bits reach Module1.kvp. For example, 0x10005
    /// is passed as 5.
    /// </summary>
    internal static int CreateDialog(void *dialog, uint templateId, void *parentWindow)
    {
        return Module1.kvp(dialog, (ushort)templateId, parentWindow);
    }
    internal static int OnCloseDockingPane(void *frame, void *pane)
    {
        return 1;
    }
    internal static int OnCloseMiniFrame(void *frame, void *miniFrame)
    {
        return 1;
    }
    internal static int OnTearOffMenu(void *frame, void *popupMenu, void *pane)
    {
        return 1;
    }
    internal static void OnDrawMenuLogo(void *frame, void *dc, void *popupMenu, void *rect)
    {
    }
    internal static int GetToolbarButtonToolTipText(void *frame, void *button, void *text)
    {
        return 0;
    }
    internal static int OnMenuButtonToolHitTest(void *frame, void *button, void *toolInfo)
    {
        return 0;
    }
    /// <summary>
    /// Passes the embedded structure at frame offset 308 to Module1.umw and reports 1 whatever umw
    /// does. That same offset 308 is the block EnablePaneMenu writes its view-menu fields into.
    /// </summary>
    internal static int OnShowCustomizePane(void *frame, void *menuPane, uint toolbarId)
    {
        Module1.umw((void *)((int)frame + 308), menuPane, toolbarId);
        return 1;
    }
    internal static uint GetFrameValue(void *frame)
    {
        return (uint)*(int *)((int)frame + 212);
    }
    internal static int GetToolBarButtonFlag(void *toolBar, void *button)
    {
        return *(int *)((int)toolBar + 2988);
    }
    internal static int OnSetDefaultButtonText(void *toolBar, void *button)
    {
        return 0;
    }
    internal static int ToolBarTrueA(void *toolBar)
    {
        return 1;
    }
    internal static int PaneTrue(void *pane)
    {
        return 1;
    }
    /// <summary>
    /// Tests the int at offset 2948 and returns 1 when it is zero and 0 otherwise. This is the
    /// inverse of a plain read of that field.
    /// </summary>
    internal static int IsToolBarFlagClear(void *toolBar)
    {
        return (*(int *)((int)toolBar + 2948) == 0) ? 1 : 0;
    }
    internal static void SetMenuBarMenu(void *menuBar, void *menu)
    {
    }
    internal static int ToolBarTrueB(void *toolBar)
    {
        return 1;
    }
    internal static int ToolBarCommandFalse(void *toolBar, uint command)
    {
        return 0;
    }
    internal static int ToolBarFalseA(void *toolBar)
    {
        return 0;
    }
    internal static int ToolBarTrueC(void *toolBar)
    {
        return 1;
    }
    internal static int ToolBarFalseB(void *toolBar)
    {
        return 0;
    }
    /// <summary>
    /// Reads the window handle stored at offset 32, asks GetParent for its parent and wraps the
    /// resulting handle through Module1.umx.
    /// </summary>
    internal static void *GetParentWindow(void *window)
    {
        return Module1.umx(Module1.GetParent(*(void **)((int)window + 32)));
    }
    /// <summary>
    /// Uses the owner handle at offset 92 when it is non-zero. When it is zero, falls back to the
    /// parent of the handle at offset 32, exactly as GetParentWindow does.
    /// </summary>
    internal static void *GetOwnerWindow(void *window)
    {
        uint owner = (uint)*(int *)((int)window + 92);
        void *result;
        if (owner != 0)
        {
            result = Module1.umx(owner);
        }
        else
        {
            result = Module1.umx(Module1.GetParent(*(void **)((int)window + 32)));
        }
        return result;
    }
    internal static void ToolBarDraw(void *toolBar, void *dc)
    {
    }
    internal static void ToolBarNoOp(void *toolBar)
    {
    }
    internal static int MenuBarTrue(void *menuBar)
    {
        return 1;
    }
    internal static int ToolBarButtonTrue(void *toolBar, void *button, uint value)
    {
        return 1;
    }
    internal static int MenuBarFalseA(void *menuBar)
    {
        return 0;
    }
    internal static int GetToolBarOptionA(void *toolBar)
    {
        return *(int *)((int)toolBar + 2960);
    }
    internal static int MenuBarFalseB(void *menuBar)
    {
        return 0;
    }
    internal static int ToolBarTrueD(void *toolBar)
    {
        return 1;
    }
    internal static void PaneValueNoOp(void *pane, void *value)
    {
    }
    internal static void PaneRectsNoOp(void *pane, void *first, void *second)
    {
    }
    internal static int OnAfterShowPaneMenu(void *pane, int menuResult)
    {
        return 1;
    }
    internal static int OnBeforeShowPaneMenu(void *pane, void *menu)
    {
        return 1;
    }
    internal static int OnShowControlBarMenu(void *toolBar, void *point)
    {
        return 0;
    }
    internal static void PaneNoOp(void *pane)
    {
    }
    /// <summary>
    /// Does no docking. It writes 0 through wasDocked and returns the pane pointer unchanged.
    /// </summary>
    internal static void *DockPaneStandard(void *pane, void *wasDocked)
    {
        *(int *)wasDocked = 0;
        return pane;
    }
    /// <summary>
    /// Offset 376 holds the flag shared with SetExclusiveRowMode, IsNotExclusiveRow and
    /// GetRowExpandSize. This returns the raw int, so callers should test it for non-zero rather
    /// than compare it with 1.
    /// </summary>
    internal static int IsExclusiveRow(void *pane)
    {
        return *(int *)((int)pane + 376);
    }
    internal static void SetExclusiveRowMode(void *pane, int exclusive)
    {
        *(int *)((int)pane + 376) = exclusive;
    }
    internal static int MenuBarFalseC(void *menuBar)
    {
        return 0;
    }
    internal static int IsNotExclusiveRow(void *pane)
    {
        return (*(int *)((int)pane + 376) == 0) ? 1 : 0;
    }
    /// <summary>
    /// When the offset-376 flag is set, the size is fixed at 65535. Otherwise Module1.una supplies
    /// the value.
    /// </summary>
    internal static int GetRowExpandSize(void *menuBar)
    {
        int size;
        if (*(int *)((int)menuBar + 376) != 0)
        {
            size = 65535;
        }
        else
        {
            size = Module1.una(menuBar);
        }
        return size;
    }
    internal static int PaneMinusOne(void *pane)
    {
        return -1;
    }
    internal static int GetPaneValue(void *pane)
    {
        return *(int *)((int)pane + 372);
    }
    internal static int BasePaneTrueA(void *pane)
    {
        return 1;
    }
    internal static int BasePaneTrueB(void *pane)
    {
        return 1;
    }
    internal static void OnAfterFloatMiniFrame(void *pane, void *miniFrame)
    {
    }
    internal static void SetPaneDivider(void *pane, void *divider)
    {
    }
    internal static int DockToRect(void *pane, uint alignment, void *rect, uint dockFlags, void *relativeBar, int relativeIndex, int outerEdge)
    {
        return 0;
    }
    internal static void BasePaneNoOp(void *pane)
    {
    }
    internal static void EnableGripper(void *pane, int enable)
    {
    }
    /// <summary>
    /// Overwrites the whole style word at offset 160. CanAutoHide, CanBeResized and
    /// GetControlBarStyle read their bits from this same field.
    /// </summary>
    internal static void SetControlBarStyle(void *pane, uint newStyle)
    {
        *(int *)((int)pane + 160) = (int)newStyle;
    }
    /// <summary>
    /// -61441 is ~0xF000, so bits 12–15 of the style at offset 156 are cleared and all other bits
    /// are kept before alignment is ORed in. For example, style 0x3001 with alignment 0x1000 gives
    /// 0x1001. Alignment bits outside 12–15 are ORed in too.
    /// </summary>
    internal static void SetPaneAlignment(void *pane, uint alignment)
    {
        *(int *)((int)pane + 156) = *(int *)((int)pane + 156) & -61441 | (int)alignment;
    }
    internal static int BasePaneFalseA(void *pane)
    {
        return 0;
    }
    internal static int ToolBarFalseC(void *toolBar)
    {
        return 0;
    }
    /// <summary>
    /// Returns the masked bit itself, so a set flag yields 2 rather than 1. Callers must compare
    /// with zero.
    /// </summary>
    internal static int CanAutoHide(void *pane)
    {
        return *(int *)((int)pane + 160) & 2;
    }
    /// <summary>
    /// Returns 4 when the bit is set and 0 otherwise, taken from the same style word at offset 160.
    /// </summary>
    internal static int CanBeResized(void *pane)
    {
        return *(int *)((int)pane + 160) & 4;
    }
    internal static int MenuBarFalseD(void *menuBar)
    {
        return 0;
    }
    internal static uint GetControlBarStyle(void *pane)
    {
        return (uint)*(int *)((int)pane + 160);
    }
    /// <summary>
    /// Sends message 127 to the handle at offset 32, with bigIcon as wParam and 0 as lParam, and
    /// returns the result as a pointer. GetPaneIcon does the identical call.
    /// </summary>
    internal static void *GetWindowIcon(void *window, int bigIcon)
    {
        return (void *)Module1.SendMessageW(*(void **)((int)window + 32), 127, (uint)bigIcon, 0);
    }
    internal static void *GetPaneIcon(void *pane, int bigIcon)
    {
        return (void *)Module1.SendMessageW(*(void **)((int)pane + 32), 127, (uint)bigIcon, 0);
    }
    internal static PaneDockType GetDockingMode(void *toolBar)
    {
        return PaneDockType.Immediate;
    }
    /// <summary>
    /// Offset 136 is the int that GetBasePaneState reads back. Nothing else in this class touches
    /// it.
    /// </summary>
    internal static void SetBasePaneState(void *pane, int state)
    {
        *(int *)((int)pane + 136) = state;
    }
    internal static int GetBasePaneState(void *pane)
    {
        return *(int *)((int)pane + 136);
    }
    internal static int GetBasePaneValue(void *pane)
    {
        return *(int *)((int)pane + 132);
    }
    internal static int PaneFalseA(void *pane)
    {
        return 0;
    }
    internal static int BasePaneFalseB(void *pane)
    {
        return 0;
    }
    internal static void *GetParentDockSite(void *pane)
    {
        return *(void **)((int)pane + 184);
    }
    internal static int BasePaneFalseC(void *pane)
    {
        return 0;
    }
    internal static uint GetBasePaneFlags(void *pane)
    {
        return (uint)*(int *)((int)pane + 152);
    }
    internal static int BasePaneCompareFalse(void *pane, void *otherPane)
    {
        return 0;
    }
    internal static int PaneFalseB(void *pane)
    {
        return 0;
    }
    internal static int GetToolBarOptionB(void *toolBar)
    {
        return *(int *)((int)toolBar + 2968);
    }
    internal static void EnableWnd(void *window)
    {
        Module1.EnableWindow(*(void **)((int)window + 32), 1);
    }
    internal static void DisableWnd(void *window)
    {
        Module1.EnableWindow(*(void **)((int)window + 32), 0);
    }
    internal static void DoDataExchange(void *window, void *dataExchange)
    {
    }
    internal static void Dump(void *obj, void *dc)
    {
    }
    internal static void AssertValid(void *obj)
    {
    }
    /// <summary>
    /// VariantInit runs first so the destination is initialised before VariantCopy writes into it.
    /// A negative HRESULT from the copy is handed to _com_issue_error; otherwise the destination is
    /// returned.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static void *CopyVariant(void *variant, void *source)
    {
        Module1.VariantInit(variant);
        int hr = Module1.VariantCopy(variant, source);
        if (hr < 0)
        {
            Module1._com_issue_error(hr);
        }
        return variant;
    }
    /// <summary>
    /// Only negative values count as failure here. Zero and positive success codes pass through
    /// silently.
    /// </summary>
    internal static void CheckComResult(int hr)
    {
        if (hr < 0)
        {
            Module1._com_issue_error(hr);
        }
    }
    internal static void ClearVariant(void *variant)
    {
        Module1.VariantClear(variant);
    }
    /// <summary>
    /// Compares bytes as unsigned values and stops at the first difference. For example, 0x10
    /// against 0x80 gives -1. A count of zero, or equal ranges, gives 0.
    /// </summary>
    internal static int CompareBytes(void *first1, void *first2, uint count)
    {
        byte *left = (byte *)first1;
        byte *right = (byte *)first2;
        for (uint i = 0; i < count; i++)
        {
            if (left[i] < right[i])
            {
                return -1;
            }
            if (left[i] > right[i])
            {
                return 1;
            }
        }
        return 0;
    }
    internal static void Serialize(void *obj, void *archive)
    {
    }
    internal static void SwapContainers(void *container, void *other)
    {
    }
    /// <summary>
    /// Values that are zero or negative as int pass through unchanged. A positive code keeps its
    /// low 16 bits and is ORed with 0x80070000. For example, 5 becomes 0x80070005, which is
    /// negative as int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint result;
        if ((int)x <= 0)
        {
            result = x;
        }
        else
        {
            result = ((x & 65535) | 2147942400);
        }
        return (int)result;
    }
    /// <summary>
    /// Maps the thread's last error exactly as HRESULT_FROM_WIN32 does, written inline, and always
    /// raises it through ThrowHResult.
    /// </summary>
    internal static void ThrowLastError()
    {
        uint error = Module1.GetLastError();
        uint hr;
        if ((int)error <= 0)
        {
            hr = error;
        }
        else
        {
            hr = ((error & 65535) | 2147942400);
        }
        Module1.ThrowHResult((int)hr);
    }
    /// <summary>
    /// The buffer argument is the address of a pointer slot holding 2-byte elements, and
    /// fixedBuffer is its inline fallback. A null slot address, a negative length or a null
    /// fixedBuffer each raise the same HRESULT before anything is touched.
    /// </summary>
    internal static void ReallocateBuffer(void *buffer, int length, void *fixedBuffer, int fixedBufferLength)
    {
        if (buffer == null)
        {
            Module1.ThrowHResult(-2147024809);
        }
        if (length < 0)
        {
            Module1.ThrowHResult(-2147024809);
        }
        if (fixedBuffer == null)
        {
            Module1.ThrowHResult(-2147024809);
        }
        // The current pointer decides which branch runs. If it is not the fixed buffer it is heap
        // memory: it grows with _recalloc or, when length fits, is freed and replaced by the fixed
        // buffer.
        uint current = (uint)*(int *)buffer;
        if (!((int)current == (int)fixedBuffer))
        {
            if (length > fixedBufferLength)
            {
                // _recalloc keeps the old contents when the block is resized. For example, with
                // fixedBufferLength 256, growing a heap buffer to 300 elements reallocates it to
                // 600 bytes.
                void *reallocated = Module1._recalloc(current, (uint)length, 2);
                if (reallocated == null)
                {
                    Module1.ThrowHResult(-2147024882);
                }
                *(void **)buffer = reallocated;
            }
            else
            {
                // Shrinking to 256 or fewer elements returns the heap block and points the slot
                // back at the fixed buffer. FreeBuffer relies on that, because it only frees
                // pointers that differ from the fixed buffer.
                Module1.free(current);
                *(void **)buffer = fixedBuffer;
            }
        }
        else if (length > fixedBufferLength)
        {
            *(void **)buffer = Module1.calloc((uint)length, 2);
        }
        else
        {
            *(void **)buffer = fixedBuffer;
        }
        // Catches a null from the calloc branch. ThrowHResult turns this code into a memory
        // exception.
        if (*(void **)buffer == null)
        {
            Module1.ThrowHResult(-2147024882);
        }
    }
    /// <summary>
    /// Frees only heap memory. When the pointer is the fixed buffer nothing happens, and
    /// fixedBufferLength is not used.
    /// </summary>
    internal static void FreeBuffer(void *buffer, void *fixedBuffer, int fixedBufferLength)
    {
        if ((int)buffer != (int)fixedBuffer)
        {
            Module1.free(buffer);
        }
    }
    internal static void *GetDocumentString(void *document)
    {
        return (void *)((int)document + 32);
    }
    /// <summary>
    /// The capacity at offset 20 picks the layout: below 16 the characters sit inline at offset 0,
    /// otherwise offset 0 holds a heap pointer. For example, capacity 15 returns the string's own
    /// address, while capacity 31 returns the stored pointer.
    /// </summary>
    internal static void *StringData(void *str)
    {
        void *data = str;
        int isLarge;
        if (16 > (uint)*(int *)((int)str + 20))
        {
            isLarge = 0;
        }
        else
        {
            isLarge = 1;
        }
        if ((byte)isLarge != 0)
        {
            data = *(void **)str;
        }
        return data;
    }
    internal static void *MoveChars(void *destination, void *source, uint count)
    {
        return Module1.memmove(destination, source, count);
    }
    internal static uint AllocatorMaxSize(void *allocator)
    {
        return uint.MaxValue;
    }
    internal static void *GetStringAllocator(void *stringAlloc)
    {
        return stringAlloc;
    }
    internal static void *GetStringAllocatorOfBase(void *stringAlloc)
    {
        return stringAlloc;
    }
    internal static uint StringMaxSize(void *str)
    {
        return 2147483647;
    }
    /// <summary>
    /// Compares the unsigned 32-bit values the two pointers refer to and returns the pointer, not
    /// the value. Ties go to left.
    /// </summary>
    internal static void *MaxOf(void *left, void *right)
    {
        void *larger;
        if ((uint)*(int *)left >= (uint)*(int *)right)
        {
            larger = left;
        }
        else
        {
            larger = right;
        }
        return larger;
    }
    internal static uint PassCount(uint count)
    {
        return count;
    }
    /// <summary>
    /// Requests of 4096 bytes or more go through Module1.kfx, and smaller non-zero requests go to
    /// new. A count of 0 allocates nothing and yields null.
    /// </summary>
    internal static void *AllocateChars(void *allocator, uint count)
    {
        void *memory;
        if (count >= 4096)
        {
            memory = Module1.kfx(count);
        }
        else if (count != 0)
        {
            memory = Module1.@new(count);
        }
        else
        {
            memory = null;
        }
        return memory;
    }
    internal static void *ForwardCharPointer(void *pointer)
    {
        return pointer;
    }
    internal static void ConstructCharPointer(void *allocator, void *target, void *source)
    {
        *(void **)target = *(void **)source;
    }
    internal static uint PassLength(uint length)
    {
        return length;
    }
    /// <summary>
    /// Counts bytes up to the first zero byte. An empty string returns 0, and the terminator is not
    /// included.
    /// </summary>
    internal static uint StringLength(void *first)
    {
        byte *end = (byte *)first;
        if (*end != 0)
        {
            do
            {
                end++;
            }
            while (*end != 0);
        }
        return (uint)(end - (byte *)first);
    }
    /// <summary>
    /// Measures text the same way StringLength does and passes it to Module1.kzz with that length.
    /// For example, the bytes 'a','b',0 give length 2.
    /// </summary>
    internal static void *AssignString(void *str, void *text)
    {
        byte *end = (byte *)text;
        if (*end != 0)
        {
            do
            {
                end++;
            }
            while (*end != 0);
        }
        int length = (int)(end - (byte *)text);
        return Module1.kzz(str, text, (uint)length);
    }
    /// <summary>
    /// Each step multiplies in long, so large day counts do not overflow int. For example, 1 day, 2
    /// hours, 3 minutes and 4 seconds give ((24+2)*60+3)*60+4 = 93784 seconds.
    /// </summary>
    internal static void *InitTimeSpan(void *span, int days, int hours, int minutes, int seconds)
    {
        *(long *)span = ((days * 24L + hours) * 60L + minutes) * 60L + seconds;
        return span;
    }
    internal static long GetTimeSpan(void *span)
    {
        return *(long *)span;
    }
    internal static void *InitTime(void *timeValue, long time)
    {
        *(long *)timeValue = time;
        return timeValue;
    }
    internal static long CurrentTime(void *time)
    {
        return Module1._time64(time);
    }
    internal static int PostWindowMessage(void *window, uint message, uint wParam, int lParam)
    {
        return Module1.PostMessageW(*(void **)((int)window + 32), message, wParam, lParam);
    }
    /// <summary>
    /// Shifts the int at offset 180 right by 2 and keeps bit 0, so the result is always 0 or 1. For
    /// example, 4 gives 1 and 3 gives 0.
    /// </summary>
    internal static int MatchCase(void *dialog)
    {
        return *(int *)((int)dialog + 180) >> 2 & 1;
    }
    internal static uint DefaultValue()
    {
        return 3;
    }
    internal static uint FormatMessage(uint dwFlags, void *lpSource, uint dwMessageId, uint dwLanguageId, void *lpBuffer, uint nSize, void *Arguments)
    {
        return Module1.FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
    }
    /// <summary>
    /// Adding 2147220992 shifts hr so that only values inside a 65024-wide window land on 0..65023;
    /// anything outside gives 0. For example, hr = -2147220992 + 7 yields 7.
    /// </summary>
    internal static ushort HResultToCode(int hr)
    {
        int offset = hr + 2147220992;
        int code;
        if ((uint)offset <= 65023)
        {
            code = (ushort)offset;
        }
        else
        {
            code = 0;
        }
        return (ushort)code;
    }
    /// <summary>
    /// Applies the HResultToCode mapping to the int stored at offset 4 of the error object.
    /// </summary>
    internal static ushort ErrorCode(void *error)
    {
        int offset = *(int *)((int)error + 4) + 2147220992;
        int code;
        if ((uint)offset <= 65023)
        {
            code = (ushort)offset;
        }
        else
        {
            code = 0;
        }
        return (ushort)code;
    }
    internal static void *MoveString(void *str)
    {
        return str;
    }
    internal static void *ForwardAllocator(void *allocator)
    {
        return allocator;
    }
    internal static void SwapAllocators(void *left, void *right, void *tag)
    {
    }
    internal static void SwapAllocators(void *left, void *right)
    {
    }
    internal static void CopyAllocator(void *stringAlloc, void *allocator)
    {
    }
    internal static void *MoveStringValue(void *value)
    {
        return value;
    }
    internal static void *ForwardString(void *str)
    {
        return str;
    }
    /// <summary>
    /// Reads the pointer stored at offset 4 of the structure that AfxGetModuleState returns.
    /// </summary>
    internal static void *AfxGetApp()
    {
        return *(void **)((int)Module1.AfxGetModuleState() + 4);
    }
    internal static int KillWindowTimer(void *window, uint eventId)
    {
        return Module1.KillTimer(*(void **)((int)window + 32), eventId);
    }
    /// <summary>
    /// Pairs the window handle at offset 32 with the device-context handle at offset 4 of the dc
    /// object.
    /// </summary>
    internal static int ReleaseWindowDC(void *window, void *dc)
    {
        return Module1.ReleaseDC(*(void **)((int)window + 32), *(void **)((int)dc + 4));
    }
    internal static void *FontFromHandle(void *font)
    {
        return Module1.upo(font);
    }
    /// <summary>
    /// Sends message 49 with zero arguments to the handle at offset 32. The returned handle is
    /// wrapped by Module1.upo, the same wrapper FontFromHandle uses.
    /// </summary>
    internal static void *GetWindowFont(void *window)
    {
        return Module1.upo(Module1.SendMessageW(*(void **)((int)window + 32), 49, 0, 0));
    }
    internal static void *GetWindowDeviceContext(void *window)
    {
        return Module1.upp(Module1.GetDC(*(void **)((int)window + 32)));
    }
    /// <summary>
    /// Offsets 24 and 56 are the same two fields that EnablePaneMenu writes at frame+308+24 and
    /// frame+308+56.
    /// </summary>
    internal static void SetViewMenuEntry(void *frameImpl, uint viewMenuEntryId, int viewMenuShowsToolbarsOnly)
    {
        *(int *)((int)frameImpl + 24) = (int)viewMenuEntryId;
        *(int *)((int)frameImpl + 56) = viewMenuShowsToolbarsOnly;
    }
    /// <summary>
    /// contextMenuShowsToolbarsOnly goes to Module1.uqf at offset 568. viewToolbarsMenuEntryId and
    /// viewMenuShowsToolbarsOnly are stored directly into the block at offset 308, the layout
    /// SetViewMenuEntry writes.
    /// </summary>
    internal static void EnablePaneMenu(void *frame, int enable, uint customizeCommand, void *customizeLabel, uint viewToolbarsMenuEntryId, int contextMenuShowsToolbarsOnly, int viewMenuShowsToolbarsOnly)
    {
        Module1.uqf((void *)((int)frame + 568), enable, customizeCommand, customizeLabel, contextMenuShowsToolbarsOnly);
        *(int *)((int)frame + 308 + 24) = (int)viewToolbarsMenuEntryId;
        *(int *)((int)frame + 308 + 56) = viewMenuShowsToolbarsOnly;
    }
    /// <summary>
    /// Stores four consecutive ints in the order left, top, right, bottom, and returns the same
    /// pointer so calls can be chained.
    /// </summary>
    internal static void *InitRect(void *rect, int left, int top, int right, int bottom)
    {
        *(int *)rect = left;
        *(int *)((int)rect + 4) = top;
        *(int *)((int)rect + 8) = right;
        *(int *)((int)rect + 12) = bottom;
        return rect;
    }
    internal static uint GetPaneStyle(void *pane)
    {
        return (uint)*(int *)((int)pane + 156);
    }
    internal static void SetPaneStyle(void *pane, uint newStyle)
    {
        *(int *)((int)pane + 156) = (int)newStyle;
    }
    internal static void *InitSize(void *size, int width, int height)
    {
        *(int *)size = width;
        *(int *)((int)size + 4) = height;
        return size;
    }
    internal static int SendMessage(void *hWnd, uint Msg, uint wParam, int lParam)
    {
        return Module1.SendMessageW(hWnd, Msg, wParam, lParam);
    }
    internal static void *AllocateMemory(uint size)
    {
        return Module1.@new(size);
    }
    internal static void FreeMemory(void *pointer)
    {
        Module1.delete(pointer);
    }
    internal static uint StringSize(void *str)
    {
        return (uint)*(int *)((int)str + 16);
    }
    /// <summary>
    /// Emptiness is judged only by the size at offset 16. The capacity and the character data are
    /// not examined.
    /// </summary>
    internal static bool StringEmpty(void *str)
    {
        byte empty;
        if (*(int *)((int)str + 16) != 0)
        {
            empty = 0;
        }
        else
        {
            empty = 1;
        }
        return empty != 0;
    }
    internal static void *AllocatorSelf(void *allocator)
    {
        return allocator;
    }
    internal static void *StringBufferSelf(void *buffer)
    {
        return buffer;
    }
    /// <summary>
    /// Offset 16 holds the size and offset 20 the capacity. Setting the capacity to 15 selects the
    /// inline layout that StringData checks for, and the zero byte at offset 0 terminates the
    /// inline text.
    /// </summary>
    internal static void ResetString(void *str)
    {
        *(int *)((int)str + 16) = 0;
        *(int *)((int)str + 20) = 15;
        *(byte *)str = 0;
    }
    internal static void DestroyStringBuffer(void *buffer)
    {
    }
    internal static void DestroyStringValue(void *value)
    {
    }
    internal static void DestroyStringAlloc(void *stringAlloc)
    {
    }
    internal static void DestroyStringAllocBase(void *stringAlloc)
    {
    }
    internal static void TidyStringAllocBase(void *stringAlloc)
    {
    }
    internal static void *StringValueOf(void *stringAlloc)
    {
        return stringAlloc;
    }
    internal static void *StringValueOfBase(void *stringAlloc)
    {
        return stringAlloc;
    }
    internal static void *AllocatorOfStringAlloc(void *stringAlloc)
    {
        return stringAlloc;
    }
    internal static void *AllocatorOfStringAllocBase(void *stringAlloc)
    {
        return stringAlloc;
    }
    internal static void DestroyCharPointer(void *allocator, void *pointer)
    {
    }
    internal static void *ForwardCharPointerRef(void *pointer)
    {
        return pointer;
    }
    internal static void CopyChar(void *left, void *right)
    {
        *(sbyte *)left = *(sbyte *)right;
    }
    /// <summary>
    /// Applies the same capacity-16 threshold as StringData and StringChars, but reports only which
    /// layout is in use.
    /// </summary>
    internal static bool IsLargeString(void *str)
    {
        int isLarge;
        if (16 > (uint)*(int *)((int)str + 20))
        {
            isLarge = 0;
        }
        else
        {
            isLarge = 1;
        }
        return isLarge != 0;
    }
    internal static void *UnfancyChars(void *pointer)
    {
        return pointer;
    }
    /// <summary>
    /// Repeats the StringData lookup, returning the inline address or the stored heap pointer.
    /// </summary>
    internal static void *StringValueData(void *value)
    {
        void *data = value;
        int isLarge;
        if (16 > (uint)*(int *)((int)value + 20))
        {
            isLarge = 0;
        }
        else
        {
            isLarge = 1;
        }
        if ((byte)isLarge != 0)
        {
            data = *(void **)value;
        }
        return data;
    }
    internal static void *GetStringValue(void *stringAlloc)
    {
        return stringAlloc;
    }
    internal static void *GetStringValueOfBase(void *stringAlloc)
    {
        return stringAlloc;
    }
    internal static void *StringChars(void *str)
    {
        void *data = str;
        int isLarge;
        if (16 > (uint)*(int *)((int)str + 20))
        {
            isLarge = 0;
        }
        else
        {
            isLarge = 1;
        }
        if ((byte)isLarge != 0)
        {
            data = *(void **)str;
        }
        return data;
    }
    /// <summary>
    /// Module1.umj is applied only to str2, and the pair counts as equal exactly when Module1.umf
    /// returns 0.
    /// </summary>
    internal static bool CStringEquals(void *str1, void *str2)
    {
        byte equal;
        if (Module1.umf(str1, Module1.umj(str2)) == 0)
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        return equal != 0;
    }
    /// <summary>
    /// The code that ReallocateBuffer uses for failed allocations becomes a memory exception. Every
    /// other value goes to AfxThrowOleException.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            Module1.AfxThrowMemoryException();
        }
        Module1.AfxThrowOleException(hr);
    }
    internal static void *InitToolType(void *toolType)
    {
        *(int *)toolType = 0;
        return toolType;
    }
    internal static void *InitToolType(void *toolType, int *value)
    {
        *(int *)toolType = *value;
        return toolType;
    }
    internal static bool IsToolType(void *toolType, int value)
    {
        byte equal;
        if (*(int *)toolType == value)
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        return equal != 0;
    }
    internal static void *AssignToolType(void *toolType, int *value)
    {
        *(int *)toolType = *value;
        return toolType;
    }
    internal static int GetToolType(void *toolType)
    {
        return *(int *)toolType;
    }
    /// <summary>
    /// Both bounds are inclusive, so 0 and 8 pass and 9 fails. The other range checks below follow
    /// the same inclusive pattern with their own limits.
    /// </summary>
    internal static bool IsToolTypeIn0To8(void *toolType)
    {
        int inRange;
        int type = *(int *)toolType;
        if (type >= 0 && type <= 8)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        return inRange != 0;
    }
    internal static bool IsToolTypeIn0To13(void *toolType)
    {
        int inRange;
        int type = *(int *)toolType;
        if (type >= 0 && type <= 13)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        return inRange != 0;
    }
    internal static bool IsToolTypeIn14To23(void *toolType)
    {
        int inRange;
        int type = *(int *)toolType;
        if (type >= 14 && type <= 23)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        return inRange != 0;
    }
    internal static bool IsToolTypeIn14To24(void *toolType)
    {
        int inRange;
        int type = *(int *)toolType;
        if (type >= 14 && type <= 24)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        return inRange != 0;
    }
    internal static bool IsToolTypeIn25To30(void *toolType)
    {
        int inRange;
        int type = *(int *)toolType;
        if (type >= 25 && type <= 30)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        return inRange != 0;
    }
    internal static bool IsToolTypeIn25To31(void *toolType)
    {
        int inRange;
        int type = *(int *)toolType;
        if (type >= 25 && type <= 31)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        return inRange != 0;
    }
    internal static bool IsToolTypeIn33To41(void *toolType)
    {
        int inRange;
        int type = *(int *)toolType;
        if (type >= 33 && type <= 41)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        return inRange != 0;
    }
    internal static bool IsToolTypeIn33To40(void *toolType)
    {
        int inRange;
        int type = *(int *)toolType;
        if (type >= 33 && type <= 40)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        return inRange != 0;
    }
    internal static void *AssignCuttingPathType(void *pathType, int *value)
    {
        *(int *)pathType = *value;
        return pathType;
    }
    /// <summary>
    /// Copies an int read through a typed pointer. The overload below takes an untyped pointer and
    /// reads the same int.
    /// </summary>
    internal static void *AssignBevelType(void *bevelType, int *value)
    {
        *(int *)bevelType = *value;
        return bevelType;
    }
    /// <summary>
    /// Reads the source as a 4-byte int, so value must point at least four readable bytes.
    /// </summary>
    internal static void *AssignBevelType(void *bevelType, void *value)
    {
        *(int *)bevelType = *(int *)value;
        return bevelType;
    }
    internal static bool IsBevelType(void *bevelType, int value)
    {
        byte equal;
        if (*(int *)bevelType == value)
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        return equal != 0;
    }
    internal static int GetBevelType(void *bevelType)
    {
        return *(int *)bevelType;
    }
}
