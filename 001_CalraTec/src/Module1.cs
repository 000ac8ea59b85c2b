/*
 * Low-level helpers that work on raw memory through pointers. They include constructors,
 * copy-assignments and teardown calls for small value types, and getters and setters that read or
 * write fixed byte offsets inside geometry, label and block objects. There is also an in-place
 * point rotation, a set of globals whose values are chosen from ebd, and creators that allocate
 * and construct COM components. Nearly every accessor takes the object as a and touches one
 * constant offset, so all of them depend on the exact layout of those types, with pointers held in
 * 4-byte int slots. Counted handles go through ihr, ihs and iht, and string members through umg,
 * umk and umn.
 */
using System;
using System.Runtime.CompilerServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Identity helper that hands back the pointer it was given and touches no memory.
    /// </summary>
    internal static std.fb* ihb(std.fb* a)
    {
        return a;
    }

    /// <summary>
    /// The two-argument overload also returns a unchanged and ignores A_0 entirely, so nothing is
    /// copied from the second object.
    /// </summary>
    [SpecialName]
    internal static std.fb* ihb(std.fb* a, std.fb* A_0)
    {
        return a;
    }

    /// <summary>
    /// Resets the object to its initial state. The two bytes at 0 and 1 and the six doubles from 8
    /// to 48 are zeroed, and bytes 2 to 7 are left as they were. The sub-objects at 0x38 and 0x44
    /// are then set up through izk and izh.
    /// </summary>
    internal static void ihf(CTimeCalcOption* a)
    {
        *(sbyte*)a = 0;
        *(sbyte*)((byte*)a + 1) = 0;
        *(double*)((byte*)a + 8) = 0.0;
        *(double*)((byte*)a + 16) = 0.0;
        *(double*)((byte*)a + 24) = 0.0;
        *(double*)((byte*)a + 32) = 0.0;
        *(double*)((byte*)a + 40) = 0.0;
        *(double*)((byte*)a + 48) = 0.0;
        // The sub-objects at 0x38 and 0x44 lie just past the last double, which ends at byte 56
        // (0x38), so the scalar fields and these two never overlap.
        izk((std.hz*)((byte*)a + 0x38));
        izh((std.hy*)((byte*)a + 0x44));
    }

    /// <summary>
    /// Default constructor. Both int slots are zeroed and the string member at +8 is initialised
    /// through umg with no argument. Its counterpart isu tears that same slot down with umn.
    /// </summary>
    internal static CAppColors.ColorItem* ihg(CAppColors.ColorItem* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        umg((ATL.dj*)((byte*)a + 8));
        return a;
    }

    /// <summary>
    /// Stores the one color value in both int slots at 0 and 4, so the two start out equal. The
    /// name is passed to the string member at +8 through umg. Example: _color 0x00FF00 leaves both
    /// slots holding 0x00FF00.
    /// </summary>
    internal static CAppColors.ColorItem* ihg(CAppColors.ColorItem* a, uint _color, char* _pszColorName)
    {
        *(int*)a = (int)_color;
        *(int*)((byte*)a + 4) = (int)_color;
        umg((ATL.dj*)((byte*)a + 8), _pszColorName);
        return a;
    }

    /// <summary>
    /// Hands the whole CarriageInfo to jbw as a std.fe, so the carriage data starts at offset 0 of
    /// the object.
    /// </summary>
    internal static void ihi(CarriageInfo* a)
    {
        jbw((std.fe*)a);
    }

    /// <summary>
    /// Copy-assignment that delegates entirely to iyp on the std.fe view of both objects, then
    /// returns the target for chaining.
    /// </summary>
    [SpecialName]
    internal static CarriageInfo* ihj(CarriageInfo* a, CarriageInfo* A_0)
    {
        iyp((std.fe*)a, (std.fe*)A_0);
        return a;
    }

    /// <summary>
    /// Passes the counter pointer held in the first slot to ihs, but only when it is non-zero, so
    /// an empty count is a no-op.
    /// </summary>
    internal static void ihy(algebra.detail.shared_count* a)
    {
        uint counter = (uint)(*(int*)a);
        if (counter != 0)
        {
            ihs(counter);
        }
    }

    /// <summary>
    /// Copy constructor. The counter pointer is copied first and ihr is then called on it only if
    /// it is non-zero, so two objects end up sharing one counter.
    /// </summary>
    [SpecialName]
    internal static algebra.detail.shared_count* ihz(algebra.detail.shared_count* a, algebra.detail.shared_count* r)
    {
        int counter = *(int*)r;
        *(int*)a = counter;
        if (counter != 0)
        {
            ihr(counter);
        }
        return a;
    }

    /// <summary>
    /// Assignment between two counts. ihr runs on the incoming counter before ihs runs on the old
    /// one, and only then is the new pointer stored. When a and r share the same counter, ihr
    /// therefore reaches it before ihs does. A null source simply clears a after releasing its old
    /// counter.
    /// </summary>
    internal static algebra.detail.shared_count* iia(algebra.detail.shared_count* a, algebra.detail.shared_count* r)
    {
        algebra.detail.sp_counted_base* newCounter = (algebra.detail.sp_counted_base*)(*(int*)r);
        if (newCounter != null)
        {
            ihr(newCounter);
        }
        uint oldCounter = (uint)(*(int*)a);
        if (oldCounter != 0)
        {
            ihs(oldCounter);
        }
        *(int*)a = (int)newCounter;
        return a;
    }

    /// <summary>
    /// Same copy pattern as ihz, but a non-zero counter goes through iht instead of ihr.
    /// </summary>
    [SpecialName]
    internal static algebra.detail.weak_count* iib(algebra.detail.weak_count* a, algebra.detail.weak_count* r)
    {
        int counter = *(int*)r;
        *(int*)a = counter;
        if (counter != 0)
        {
            iht(counter);
        }
        return a;
    }

    /// <summary>
    /// Clears all four doubles at offsets 0, 8, 16 and 24, so a Vector2 is 32 bytes. It then writes
    /// _x and _y into the first two. Example: iic(v, 3.0, 4.0) leaves {3, 4, 0, 0}.
    /// </summary>
    internal static Mathematica.Vector2* iic(Mathematica.Vector2* a, double _x, double _y)
    {
        *(double*)a = 0.0;
        *(double*)((byte*)a + 8) = 0.0;
        // The loop starts at index 2 because the first two doubles were just zeroed above. It
        // stops before 4, so it clears only offsets 16 and 24.
        int index = 2;
        do
        {
            *(double*)((byte*)a + index * 8) = 0.0;
            index = index + 1;
        }
        while (index < 4);
        *(double*)a = _x;
        *(double*)((byte*)a + 8) = _y;
        return a;
    }

    /// <summary>
    /// Any non-zero byte at +4 reads as true.
    /// </summary>
    internal static bool iih(Mathematica.Point* a)
    {
        return *((byte*)a + 4) != 0;
    }

    internal static Mathematica.Vector2* iik(Mathematica.Point* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 8);
    }

    /// <summary>
    /// Reads a one-byte flag at 0x88 (136), deep inside the Rect, and treats any non-zero value as
    /// true.
    /// </summary>
    internal static bool iip(Mathematica.Rect* a)
    {
        return *((byte*)a + 0x88) != 0;
    }

    /// <summary>
    /// Flag byte at +8. The three doubles that follow start at 12, 20 and 28, so they sit on 4-byte
    /// rather than 8-byte boundaries.
    /// </summary>
    internal static bool iiw(Mathematica.Straight* a)
    {
        return *((byte*)a + 8) != 0;
    }

    internal static double iiz(Mathematica.Straight* a)
    {
        return *(double*)((byte*)a + 12);
    }

    internal static double ija(Mathematica.Straight* a)
    {
        return *(double*)((byte*)a + 20);
    }

    internal static double ijb(Mathematica.Straight* a)
    {
        return *(double*)((byte*)a + 28);
    }

    internal static bool ijg(Mathematica.Line* a)
    {
        return *((byte*)a + 8) != 0;
    }

    internal static Mathematica.Vector2* ijj(Mathematica.Line* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 8);
    }

    /// <summary>
    /// The four Vector2 members of a Line sit 32 bytes apart, at 8, 40, 72 and 104, which matches
    /// the four-double size set up by iic.
    /// </summary>
    internal static Mathematica.Vector2* ijk(Mathematica.Line* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 40);
    }

    internal static Mathematica.Vector2* ijn(Mathematica.Line* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 72);
    }

    internal static Mathematica.Vector2* ijo(Mathematica.Line* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 104);
    }

    internal static Mathematica.Vector2* ijt(Mathematica.Circle* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 8);
    }

    internal static bool iju(Mathematica.Circle* a)
    {
        return *((byte*)a + 52) != 0;
    }

    /// <summary>
    /// Returns the address of the double at +40 rather than its value, so callers can read or write
    /// it in place.
    /// </summary>
    internal static double* ijx(Mathematica.Circle* a)
    {
        return (double*)((byte*)a + 40);
    }

    /// <summary>
    /// Returns a pointer to the OGL_DIRECTION field at +72 for in-place access.
    /// </summary>
    internal static Mathematica.OGL_DIRECTION* ijy(Mathematica.Circle* a)
    {
        return (Mathematica.OGL_DIRECTION*)((byte*)a + 72);
    }

    internal static bool ikd(Mathematica.CircleArc* a)
    {
        return *((byte*)a + 52) != 0;
    }

    internal static Mathematica.Vector2* iki(Mathematica.CircleArc* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 24);
    }

    internal static Mathematica.Vector2* ikj(Mathematica.CircleArc* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 56);
    }

    internal static Mathematica.Vector2* ikk(Mathematica.CircleArc* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 72);
    }

    internal static Mathematica.Vector2* ikl(Mathematica.CircleArc* a)
    {
        return (Mathematica.Vector2*)((byte*)a + 88);
    }

    /// <summary>
    /// The double at +16 is the same value that ikn tests for sign.
    /// </summary>
    internal static double ikm(Mathematica.CircleArc* a)
    {
        return *(double*)((byte*)a + 16);
    }

    /// <summary>
    /// True only when the double at +16 is strictly greater than zero. Zero, negative values and
    /// NaN all yield false, so 0.0 counts as not positive.
    /// </summary>
    internal static bool ikn(Mathematica.CircleArc* a)
    {
        byte positive;
        if (*(double*)((byte*)a + 16) > 0.0)
        {
            positive = 1;
        }
        else
        {
            positive = 0;
        }
        return positive != 0;
    }

    /// <summary>
    /// Always reports false for any Block and reads nothing from it.
    /// </summary>
    internal static bool ikt(Mathematica.Block* a)
    {
        return false;
    }

    /// <summary>
    /// Hands the object to umc viewed as a CClassFactory, so the class-factory part starts at
    /// offset 0.
    /// </summary>
    internal static void ikv(InsideCOM.fp* a)
    {
        umc((InsideCOM.CClassFactory*)a);
    }

    /// <summary>
    /// Zeroes both coordinates: y at +8 is written first, then x at 0.
    /// </summary>
    internal static PPoint* ikw(PPoint* a)
    {
        *(double*)((byte*)a + 8) = 0.0;
        *(double*)a = 0.0;
        return a;
    }

    /// <summary>
    /// The layer pointer is stored in the 4-byte slot at +8. iky reads it back from the same slot,
    /// and the parent (+12), select (+16) and highlight (+20) slots follow it.
    /// </summary>
    internal static void ikx(CGeoObject* a, CGeoLayer* pLayer)
    {
        *(int*)((byte*)a + 8) = (int)pLayer;
    }

    internal static CGeoLayer* iky(CGeoObject* a)
    {
        return (CGeoLayer*)(*(int*)((byte*)a + 8));
    }

    internal static void ikz(CGeoObject* a, int bSelect)
    {
        *(int*)((byte*)a + 16) = bSelect;
    }

    internal static int ila(CGeoObject* a)
    {
        return *(int*)((byte*)a + 16);
    }

    internal static void ilb(CGeoObject* a, int bHighLight)
    {
        *(int*)((byte*)a + 20) = bHighLight;
    }

    internal static int ilc(CGeoObject* a)
    {
        return *(int*)((byte*)a + 20);
    }

    internal static void ilf(CGeoObject* a, IGeoBlock* pParent)
    {
        *(int*)((byte*)a + 12) = (int)pParent;
    }

    internal static IGeoBlock* ilg(CGeoObject* a)
    {
        return (IGeoBlock*)(*(int*)((byte*)a + 12));
    }

    /// <summary>
    /// Intentionally empty body, so calling it has no effect on the object.
    /// </summary>
    internal static void ilh(CGeoObject* a)
    {
    }

    /// <summary>
    /// Unlike CGeoObject, these fields are reached at negative offsets from the CGeoPoint pointer.
    /// Layer is at -376, then parent, select and highlight 4 bytes apart, with manipulation at
    /// -360. That is the same order as CGeoObject's +8 to +20 slots, shifted by 384 bytes, so
    /// callers must pass the pointer at that position.
    /// </summary>
    internal static void ilm(CGeoPoint* a, CGeoLayer* pLayer)
    {
        *(int*)((byte*)a - 376) = (int)pLayer;
    }

    internal static CGeoLayer* iln(CGeoPoint* a)
    {
        return (CGeoLayer*)(*(int*)((byte*)a - 376));
    }

    internal static void ilo(CGeoPoint* a, IGeoBlock* pParent)
    {
        *(int*)((byte*)a - 372) = (int)pParent;
    }

    internal static void ilq(CGeoPoint* a, int bSelect)
    {
        *(int*)((byte*)a - 368) = bSelect;
    }

    internal static void ilr(CGeoPoint* a, int bHighLight)
    {
        *(int*)((byte*)a - 364) = bHighLight;
    }

    internal static int ils(CGeoPoint* a)
    {
        return *(int*)((byte*)a - 368);
    }

    internal static int ilt(CGeoPoint* a)
    {
        return *(int*)((byte*)a - 364);
    }

    /// <summary>
    /// Visibility is fixed: this getter always returns 1 and its setter ilv discards its argument,
    /// so a point cannot be hidden through these calls.
    /// </summary>
    internal static int ilu(CGeoPoint* a)
    {
        return 1;
    }

    internal static void ilv(CGeoPoint* a, int bIsVisible)
    {
    }

    /// <summary>
    /// Always returns 0 without reading the object.
    /// </summary>
    internal static int ilw(CGeoPoint* a)
    {
        return 0;
    }

    internal static int ilx(CGeoPoint* a)
    {
        return *(int*)((byte*)a - 360);
    }

    internal static void ily(CGeoPoint* a, int bManipulation)
    {
        *(int*)((byte*)a - 360) = bManipulation;
    }

    internal static void ilz(CGeoPoint* a)
    {
    }

    /// <summary>
    /// The rectangle and scale arguments are ignored, so pRect is left exactly as passed.
    /// </summary>
    internal static void ima(CGeoPoint* a, Mathematica.Rect* pRect, double fScale)
    {
    }

    /// <summary>
    /// CGeoLine uses the same negative-offset layout as CGeoPoint: layer -376, parent -372, select
    /// -368, highlight -364 and manipulation -360.
    /// </summary>
    internal static void imh(CGeoLine* a, CGeoLayer* pLayer)
    {
        *(int*)((byte*)a - 376) = (int)pLayer;
    }

    internal static CGeoLayer* imi(CGeoLine* a)
    {
        return (CGeoLayer*)(*(int*)((byte*)a - 376));
    }

    internal static void imj(CGeoLine* a, IGeoBlock* pParent)
    {
        *(int*)((byte*)a - 372) = (int)pParent;
    }

    internal static void iml(CGeoLine* a, int bSelect)
    {
        *(int*)((byte*)a - 368) = bSelect;
    }

    internal static void imm(CGeoLine* a, int bHighLight)
    {
        *(int*)((byte*)a - 364) = bHighLight;
    }

    internal static int imn(CGeoLine* a)
    {
        return *(int*)((byte*)a - 368);
    }

    internal static int imo(CGeoLine* a)
    {
        return *(int*)((byte*)a - 364);
    }

    /// <summary>
    /// As with points, visibility is always 1 and the imq setter ignores its input.
    /// </summary>
    internal static int imp(CGeoLine* a)
    {
        return 1;
    }

    internal static void imq(CGeoLine* a, int bIsVisible)
    {
    }

    internal static int imr(CGeoLine* a)
    {
        return 0;
    }

    internal static int ims(CGeoLine* a)
    {
        return *(int*)((byte*)a - 360);
    }

    internal static void imt(CGeoLine* a, int bManipulation)
    {
        *(int*)((byte*)a - 360) = bManipulation;
    }

    internal static void imu(CGeoLine* a)
    {
    }

    /// <summary>
    /// CGeoCircleArc repeats the same negative-offset slots as CGeoPoint and CGeoLine, so the three
    /// kinds share one set of field positions.
    /// </summary>
    internal static void inb(CGeoCircleArc* a, CGeoLayer* pLayer)
    {
        *(int*)((byte*)a - 376) = (int)pLayer;
    }

    internal static CGeoLayer* inc(CGeoCircleArc* a)
    {
        return (CGeoLayer*)(*(int*)((byte*)a - 376));
    }

    internal static void ind(CGeoCircleArc* a, IGeoBlock* pParent)
    {
        *(int*)((byte*)a - 372) = (int)pParent;
    }

    internal static void inf(CGeoCircleArc* a, int bSelect)
    {
        *(int*)((byte*)a - 368) = bSelect;
    }

    internal static void ing(CGeoCircleArc* a, int bHighLight)
    {
        *(int*)((byte*)a - 364) = bHighLight;
    }

    internal static int inh(CGeoCircleArc* a)
    {
        return *(int*)((byte*)a - 368);
    }

    internal static int ini(CGeoCircleArc* a)
    {
        return *(int*)((byte*)a - 364);
    }

    internal static int inj(CGeoCircleArc* a)
    {
        return 1;
    }

    internal static void ink(CGeoCircleArc* a, int bIsVisible)
    {
    }

    internal static int inl(CGeoCircleArc* a)
    {
        return 0;
    }

    internal static int inm(CGeoCircleArc* a)
    {
        return *(int*)((byte*)a - 360);
    }

    internal static void inn(CGeoCircleArc* a, int bManipulation)
    {
        *(int*)((byte*)a - 360) = bManipulation;
    }

    internal static void ino(CGeoCircleArc* a)
    {
    }

    /// <summary>
    /// For blocks only getters are shown for layer, select and highlight. They use the same -376,
    /// -368 and -364 slots as the other geometry kinds.
    /// </summary>
    internal static CGeoLayer* inw(CGeoBlock* a)
    {
        return (CGeoLayer*)(*(int*)((byte*)a - 376));
    }

    internal static int inx(CGeoBlock* a)
    {
        return *(int*)((byte*)a - 368);
    }

    internal static int iny(CGeoBlock* a)
    {
        return *(int*)((byte*)a - 364);
    }

    internal static int inz(CGeoBlock* a)
    {
        return 1;
    }

    internal static void ioa(CGeoBlock* a, int bIsVisible)
    {
    }

    internal static int iob(CGeoBlock* a)
    {
        return 0;
    }

    internal static int ioc(CGeoBlock* a)
    {
        return *(int*)((byte*)a - 360);
    }

    internal static void iod(CGeoBlock* a, int bManipulation)
    {
        *(int*)((byte*)a - 360) = bManipulation;
    }

    /// <summary>
    /// Block-specific ints sit at positive offsets 24 through 52, one per 4 bytes: type, size type,
    /// the value at 32, close type, order type, working type, the value at 48 and linking type.
    /// Each getter reads the slot its setter writes, with no range check.
    /// </summary>
    internal static void iog(CGeoBlock* a, int nType)
    {
        *(int*)((byte*)a + 24) = nType;
    }

    internal static int ioh(CGeoBlock* a)
    {
        return *(int*)((byte*)a + 24);
    }

    internal static void ioi(CGeoBlock* a, int nSizeType)
    {
        *(int*)((byte*)a + 28) = nSizeType;
    }

    internal static int ioj(CGeoBlock* a)
    {
        return *(int*)((byte*)a + 28);
    }

    internal static int iok(CGeoBlock* a)
    {
        return *(int*)((byte*)a + 32);
    }

    internal static void iol(CGeoBlock* a, int bCloseType)
    {
        *(int*)((byte*)a + 36) = bCloseType;
    }

    internal static int iom(CGeoBlock* a)
    {
        return *(int*)((byte*)a + 36);
    }

    internal static void ion(CGeoBlock* a, int bOrderType)
    {
        *(int*)((byte*)a + 40) = bOrderType;
    }

    internal static int ioo(CGeoBlock* a)
    {
        return *(int*)((byte*)a + 40);
    }

    internal static void iop(CGeoBlock* a, int nWorkingType)
    {
        *(int*)((byte*)a + 44) = nWorkingType;
    }

    internal static int ioq(CGeoBlock* a)
    {
        return *(int*)((byte*)a + 44);
    }

    internal static int ior(CGeoBlock* a)
    {
        return *(int*)((byte*)a + 48);
    }

    internal static void ios(CGeoBlock* a, int nLinkingType)
    {
        *(int*)((byte*)a + 52) = nLinkingType;
    }

    internal static int iot(CGeoBlock* a)
    {
        return *(int*)((byte*)a + 52);
    }

    /// <summary>
    /// Ignores the manipulation flag for macros, unlike the point, line and arc setters, which
    /// store it at -360.
    /// </summary>
    internal static void ipk(CGeoMacro* a, int bManipulation)
    {
    }

    /// <summary>
    /// Returns the address of the counted-handle sub-object at +4, so changes made through it
    /// affect the macro itself.
    /// </summary>
    internal static algebra.fr* ipl(CGeoMacro* a)
    {
        return (algebra.fr*)((byte*)a + 4);
    }

    /// <summary>
    /// Teardown for the handle. Only the counter at +4 is passed to ihs when non-zero, and the
    /// first word is left as is.
    /// </summary>
    internal static void ipn(algebra.fr* a)
    {
        uint counter = (uint)(*(int*)((byte*)a + 4));
        if (counter != 0)
        {
            ihs(counter);
        }
    }

    /// <summary>
    /// Assignment for the handle. The first word is copied directly. The counter at +4 then follows
    /// the same order as iia: ihr on the new one first, then ihs on the old, then the store. That
    /// keeps self-assignment from reaching ihs before ihr.
    /// </summary>
    internal static algebra.fr* ipo(algebra.fr* a, algebra.fr* A_0)
    {
        *(int*)a = *(int*)A_0;
        algebra.detail.sp_counted_base* newCounter = (algebra.detail.sp_counted_base*)(*(int*)((byte*)A_0 + 4));
        if (newCounter != null)
        {
            ihr(newCounter);
        }
        uint oldCounter = (uint)(*(int*)((byte*)a + 4));
        if (oldCounter != 0)
        {
            ihs(oldCounter);
        }
        *(int*)((byte*)a + 4) = (int)newCounter;
        return a;
    }

    internal static void ipt(CGeoInfoPoint* a)
    {
    }

    internal static void ipu(CGeoInfoPoint* a, Mathematica.Rect* pRect, double fScale)
    {
    }

    /// <summary>
    /// Unlike CGeoPoint, whose visibility is fixed at 1, a base point keeps real visibility in the
    /// int at +16, and iqa writes it.
    /// </summary>
    internal static int ipz(CGeoBasePoint* a)
    {
        return *(int*)((byte*)a + 16);
    }

    internal static void iqa(CGeoBasePoint* a, int bIsVisible)
    {
        *(int*)((byte*)a + 16) = bIsVisible;
    }

    internal static void iqb(CGeoBasePoint* a)
    {
    }

    /// <summary>
    /// Calls umn on the string member at offset 0 of the font data.
    /// </summary>
    internal static void iqe(Mathematica.FontData3D* a)
    {
        umn((ATL.dj*)a);
    }

    internal static void iqk(CGeoLabel* a)
    {
    }

    internal static void iql(CGeoLabel* a)
    {
    }

    /// <summary>
    /// Label visibility is the int at +100, separate from the flag word at +16 that the following
    /// accessors split into bits.
    /// </summary>
    internal static int iqm(CGeoLabel* a)
    {
        return *(int*)((byte*)a + 100);
    }

    internal static void iqn(CGeoLabel* a, int isVisible)
    {
        *(int*)((byte*)a + 100) = isVisible;
    }

    internal static int iqo(CGeoLabel* a)
    {
        return *(int*)((byte*)a + 12);
    }

    internal static void iqp(CGeoLabel* a, int type)
    {
        *(int*)((byte*)a + 12) = type;
    }

    /// <summary>
    /// The int at +16 packs several fields. Bit 4 (0x10) is read by iqs, bit 5 (0x20) by iqq and
    /// bit 7 (0x80) by iqt. A four-bit code in bits 8 to 11 is read by iqu. Each getter shifts the
    /// word and masks one bit, returning 0 or 1.
    /// </summary>
    internal static int iqq(CGeoLabel* a)
    {
        return (*(int*)((byte*)a + 16) >> 5) & 1;
    }

    /// <summary>
    /// Yields 1 when any of bits 8 to 11 is set (mask 3840, which is 0xF00), which is the same as
    /// iqu returning a non-zero code. Example: a word of 0x0300 gives 1, and 0x00B0 gives 0.
    /// </summary>
    internal static int iqr(CGeoLabel* a)
    {
        int result;
        if ((*(int*)((byte*)a + 16) & 3840) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static int iqs(CGeoLabel* a)
    {
        return (*(int*)((byte*)a + 16) >> 4) & 1;
    }

    internal static int iqt(CGeoLabel* a)
    {
        return (*(int*)((byte*)a + 16) >> 7) & 1;
    }

    /// <summary>
    /// Extracts the four-bit code from bits 8 to 11, so the result ranges from 0 to 15. Example:
    /// 0x0A20 gives 0xA, which is 10.
    /// </summary>
    internal static int iqu(CGeoLabel* a)
    {
        return (*(int*)((byte*)a + 16) >> 8) & 15;
    }

    /// <summary>
    /// Clears bits 8 to 11 with -3841, the inverse of 0xF00, then ORs in code shifted left by 8.
    /// The other bits of the word are kept. Only codes 0 to 15 fit the field. Example: code 3 on
    /// 0x0020 gives 0x0320.
    /// </summary>
    internal static void iqv(CGeoLabel* a, int code)
    {
        *(int*)((byte*)a + 16) = (*(int*)((byte*)a + 16) & -3841) | (code * 256);
    }

    /// <summary>
    /// Sets or clears bit 5 (0x20) and leaves the rest of the word untouched. -33 is the inverse of
    /// 0x20. Any non-zero enable counts as on.
    /// </summary>
    internal static void iqw(CGeoLabel* a, int enable)
    {
        if (enable != 0)
        {
            *(int*)((byte*)a + 16) = *(int*)((byte*)a + 16) | 0x20;
        }
        else
        {
            *(int*)((byte*)a + 16) = *(int*)((byte*)a + 16) & -33;
        }
    }

    /// <summary>
    /// Same pattern for bit 4. 0x10 sets it and -17, the inverse of 0x10, clears it.
    /// </summary>
    internal static void iqx(CGeoLabel* a, int enable)
    {
        if (enable != 0)
        {
            *(int*)((byte*)a + 16) = *(int*)((byte*)a + 16) | 0x10;
        }
        else
        {
            *(int*)((byte*)a + 16) = *(int*)((byte*)a + 16) & -17;
        }
    }

    /// <summary>
    /// Same pattern for bit 7. 0x80 sets it and -129, the inverse of 0x80, clears it.
    /// </summary>
    internal static void iqy(CGeoLabel* a, int enable)
    {
        if (enable != 0)
        {
            *(int*)((byte*)a + 16) = *(int*)((byte*)a + 16) | 0x80;
        }
        else
        {
            *(int*)((byte*)a + 16) = *(int*)((byte*)a + 16) & -129;
        }
    }

    internal static double iqz(CGeoLabel* a)
    {
        return *(double*)((byte*)a + 56);
    }

    internal static void ira(CGeoLabel* a, double rotation)
    {
        *(double*)((byte*)a + 56) = rotation;
    }

    internal static double irb(CGeoLabel* a)
    {
        return *(double*)((byte*)a + 80);
    }

    internal static void irc(CGeoLabel* a, double speed)
    {
        *(double*)((byte*)a + 80) = speed;
    }

    /// <summary>
    /// Returns the whole flag word at +16, including every bit that iqq through iqu decode.
    /// </summary>
    internal static int ird(CGeoLabel* a)
    {
        return *(int*)((byte*)a + 16);
    }

    /// <summary>
    /// Overwrites the whole word at +16, replacing at once every bit that iqv, iqw, iqx and iqy
    /// manage individually.
    /// </summary>
    internal static void ire(CGeoLabel* a, int format)
    {
        *(int*)((byte*)a + 16) = format;
    }

    internal static int irf(CGeoLabel* a)
    {
        return *(int*)((byte*)a + 20);
    }

    internal static void irg(CGeoLabel* a, int binding)
    {
        *(int*)((byte*)a + 20) = binding;
    }

    /// <summary>
    /// The int at +20 also holds packed data: the low four bits are a position from 0 to 15, and
    /// bit 5 is read separately by irj.
    /// </summary>
    internal static int irh(CGeoLabel* a)
    {
        return *(int*)((byte*)a + 20) & 15;
    }

    /// <summary>
    /// Clears the low four bits with -16, the inverse of 0xF, then ORs position in. Values above 15
    /// are not masked and also reach higher bits. Example: position 2 on 0x25 gives 0x22.
    /// </summary>
    internal static void iri(CGeoLabel* a, int position)
    {
        *(int*)((byte*)a + 20) = (*(int*)((byte*)a + 20) & -16) | position;
    }

    internal static int irj(CGeoLabel* a)
    {
        return (*(int*)((byte*)a + 20) >> 5) & 1;
    }

    internal static int irk(CGeoLabel* a)
    {
        return *(int*)((byte*)a + 24);
    }

    internal static void irl(CGeoLabel* a, int font)
    {
        *(int*)((byte*)a + 24) = font;
    }

    /// <summary>
    /// The name string lives at +28. It is read through umj as an ATL.kw and written through umk as
    /// an ATL.dj on the same address.
    /// </summary>
    internal static char* irm(CGeoLabel* a)
    {
        return umj((ATL.kw*)((byte*)a + 28));
    }

    internal static void irn(CGeoLabel* a, char* name)
    {
        umk((ATL.dj*)((byte*)a + 28), name);
    }

    /// <summary>
    /// Any non-zero int at +88 reads as true, and irp stores the caller's int there unchanged.
    /// </summary>
    internal static bool iro(CGeoLabel* a)
    {
        byte zooming;
        if (*(int*)((byte*)a + 88) == 0)
        {
            zooming = 0;
        }
        else
        {
            zooming = 1;
        }
        return zooming != 0;
    }

    internal static void irp(CGeoLabel* a, int zooming)
    {
        *(int*)((byte*)a + 88) = zooming;
    }

    /// <summary>
    /// Always returns null for any primitive.
    /// </summary>
    internal static void* irs(CBasePrim* a)
    {
        return null;
    }

    /// <summary>
    /// Rotates the point in place by angle radians, since Math.Sin and Math.Cos take radians. A
    /// positive angle turns it counter-clockwise. x and y are both read before either is written,
    /// because each new coordinate needs both old ones. Example: (1, 0) with angle π/2 becomes
    /// about (0, 1).
    /// </summary>
    internal static void irv(PPoint* point, double angle)
    {
        double sine, cosine, y;
        double x = *(double*)point;
        y = *(double*)((byte*)point + 8);
        cosine = Math.Cos(angle);
        sine = Math.Sin(angle);
        *(double*)point = cosine * x - sine * y;
        *(double*)((byte*)point + 8) = sine * x + cosine * y;
    }

    /// <summary>
    /// Passes the PPoint stored at +24 by value to irw together with the min and max pointers, so
    /// the vertex contributes only that one point.
    /// </summary>
    internal static void isd(CPVertex* a, PPoint* min, PPoint* max)
    {
        irw(*(PPoint*)((byte*)a + 24), min, max);
    }

    /// <summary>
    /// Copy-assignment. irz copies the CBasePrim part first, then the four doubles at 72 to 96 and
    /// the int at 104 are copied. The result is that a ends up equal to A_0.
    /// </summary>
    internal static CPVertex* isg(CPVertex* a, CPVertex* A_0)
    {
        irz((CBasePrim*)a, (CBasePrim*)A_0);
        *(double*)((byte*)a + 72) = *(double*)((byte*)A_0 + 72);
        *(double*)((byte*)a + 80) = *(double*)((byte*)A_0 + 80);
        *(double*)((byte*)a + 88) = *(double*)((byte*)A_0 + 88);
        *(double*)((byte*)a + 96) = *(double*)((byte*)A_0 + 96);
        *(int*)((byte*)a + 104) = *(int*)((byte*)A_0 + 104);
        return a;
    }

    /// <summary>
    /// Teardown of the ColorItem's string member at +8, the slot that ihg sets up with umg.
    /// </summary>
    internal static void isu(CAppColors.ColorItem* a)
    {
        umn((ATL.dj*)((byte*)a + 8));
    }

    /// <summary>
    /// Copies both color ints and assigns the name string through umk on the +8 slot.
    /// </summary>
    internal static CAppColors.ColorItem* isv(CAppColors.ColorItem* a, CAppColors.ColorItem* A_0)
    {
        *(int*)a = *(int*)A_0;
        *(int*)((byte*)a + 4) = *(int*)((byte*)A_0 + 4);
        umk((ATL.dj*)((byte*)a + 8), (ATL.dj*)((byte*)A_0 + 8));
        return a;
    }

    /// <summary>
    /// Only the string member at +24 is initialised through umg. The first 24 bytes are not written
    /// here.
    /// </summary>
    internal static PlowBoltData* isz(PlowBoltData* a)
    {
        umg((ATL.dj*)((byte*)a + 24));
        return a;
    }

    internal static void ita(PlowBoltData* a)
    {
        umn((ATL.dj*)((byte*)a + 24));
    }

    internal static void ite(std.fx* a)
    {
        umn((ATL.dj*)((byte*)a + 4));
    }

    /// <summary>
    /// Each of these five methods sets one global from ebd alone. Any positive ebd picks the first
    /// constant, and zero or a negative value picks the second. They read ebd once, so the results
    /// stay stale if ebd changes later, until they are called again. Example: ebd = 1 sets dvk to
    /// 8.0, and ebd = 0 sets it to 200.0.
    /// </summary>
    internal static void iul()
    {
        double value;
        if (ebd > 0)
        {
            value = 8.0;
        }
        else
        {
            value = 200.0;
        }
        dvk = value;
    }

    internal static void ium()
    {
        double value;
        if (ebd > 0)
        {
            value = 7874.02;
        }
        else
        {
            value = 200000.0;
        }
        dvh = value;
    }

    internal static void iun()
    {
        double value;
        if (ebd > 0)
        {
            value = 0.001;
        }
        else
        {
            value = 0.01;
        }
        dvd = value;
    }

    internal static void iuo()
    {
        double value;
        if (ebd > 0)
        {
            value = 0.024;
        }
        else
        {
            value = 0.24;
        }
        dvb = value;
    }

    internal static void iup()
    {
        double value;
        if (ebd > 0)
        {
            value = 0.005;
        }
        else
        {
            value = 0.1;
        }
        duz = value;
    }

    /// <summary>
    /// Two std.er values count as different when their first 4-byte words differ. iwn is its exact
    /// negation.
    /// </summary>
    internal static bool iwm(std.er* a, std.er* _Right)
    {
        return *(int*)a != *(int*)_Right;
    }

    internal static bool iwn(std.er* a, std.er* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }

    /// <summary>
    /// Reads the pointer stored at a, then adds 16 to its numeric value. The result is the address
    /// 16 bytes past the stored pointer, not a field of a itself.
    /// </summary>
    internal static std.ga* iwp(std.fz* a)
    {
        return (std.ga*)(*(int*)a + 16);
    }

    internal static uint iws(std.gb* a)
    {
        return (uint)(*(int*)((byte*)a + 4));
    }

    /// <summary>
    /// Copies the first word of a into the caller's b and returns b, so the result lives in
    /// caller-owned storage.
    /// </summary>
    internal static std.fz* iwt(std.gb* a, std.fz* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// Allocates 568 bytes and builds the component in them through jek with the outer IUnknown.
    /// The argument a is not used. On success the new pointer goes to *ppNewComponent and 0 is
    /// returned. A null allocation returns the negative failure HRESULT and leaves *ppNewComponent
    /// untouched.
    /// </summary>
    internal static int iww(InsideCOM.gk* a, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        InsideCOM.lx* component;
        InsideCOM.lx* memory = (InsideCOM.lx*)@new(568u);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                component = jek(memory, pIUnknownOuter);
                // The flag is set only after jek returns. If jek throws, the finally block sees it
                // still false and frees the 568 bytes before the exception continues.
                constructed = true;
            }
            else
            {
                component = null;
                // The flag is also set on the null path, so the finally block never calls delete
                // on a null allocation.
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 568u);
            }
        }
        int hr;
        if (component == null)
        {
            hr = -2147024882;
        }
        else
        {
            *(int*)ppNewComponent = (int)component;
            hr = 0;
        }
        return hr;
    }

    /// <summary>
    /// Same allocate, construct and report pattern as iww, with 472 bytes and jel. The same size is
    /// passed to delete if construction throws.
    /// </summary>
    internal static int iwy(InsideCOM.gm* a, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        InsideCOM.ma* component;
        InsideCOM.ma* memory = (InsideCOM.ma*)@new(472u);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                component = jel(memory, pIUnknownOuter);
                constructed = true;
            }
            else
            {
                component = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 472u);
            }
        }
        int hr;
        if (component == null)
        {
            hr = -2147024882;
        }
        else
        {
            *(int*)ppNewComponent = (int)component;
            hr = 0;
        }
        return hr;
    }

    /// <summary>
    /// Same pattern with 472 bytes and jem as the constructor.
    /// </summary>
    internal static int ixa(InsideCOM.gn* a, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        InsideCOM.mb* component;
        InsideCOM.mb* memory = (InsideCOM.mb*)@new(472u);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                component = jem(memory, pIUnknownOuter);
                constructed = true;
            }
            else
            {
                component = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 472u);
            }
        }
        int hr;
        if (component == null)
        {
            hr = -2147024882;
        }
        else
        {
            *(int*)ppNewComponent = (int)component;
            hr = 0;
        }
        return hr;
    }

    /// <summary>
    /// Same pattern with 752 bytes and jen. A failed construction frees the same 752 bytes.
    /// </summary>
    internal static int ixc(InsideCOM.go* a, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        InsideCOM.mc* component;
        InsideCOM.mc* memory = (InsideCOM.mc*)@new(752u);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                component = jen(memory, pIUnknownOuter);
                constructed = true;
            }
            else
            {
                component = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 752u);
            }
        }
        int hr;
        if (component == null)
        {
            hr = -2147024882;
        }
        else
        {
            *(int*)ppNewComponent = (int)component;
            hr = 0;
        }
        return hr;
    }

    /// <summary>
    /// Same pattern with 752 bytes and jeo.
    /// </summary>
    internal static int ixe(InsideCOM.gp* a, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        InsideCOM.md* component;
        InsideCOM.md* memory = (InsideCOM.md*)@new(752u);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                component = jeo(memory, pIUnknownOuter);
                constructed = true;
            }
            else
            {
                component = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 752u);
            }
        }
        int hr;
        if (component == null)
        {
            hr = -2147024882;
        }
        else
        {
            *(int*)ppNewComponent = (int)component;
            hr = 0;
        }
        return hr;
    }

    /// <summary>
    /// Same pattern with 744 bytes and jep.
    /// </summary>
    internal static int ixg(InsideCOM.gq* a, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        InsideCOM.me* component;
        InsideCOM.me* memory = (InsideCOM.me*)@new(744u);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                component = jep(memory, pIUnknownOuter);
                constructed = true;
            }
            else
            {
                component = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 744u);
            }
        }
        int hr;
        if (component == null)
        {
            hr = -2147024882;
        }
        else
        {
            *(int*)ppNewComponent = (int)component;
            hr = 0;
        }
        return hr;
    }

    /// <summary>
    /// Same pattern with 720 bytes and jeq.
    /// </summary>
    internal static int ixi(InsideCOM.gr* a, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        InsideCOM.mf* component;
        InsideCOM.mf* memory = (InsideCOM.mf*)@new(720u);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                component = jeq(memory, pIUnknownOuter);
                constructed = true;
            }
            else
            {
                component = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 720u);
            }
        }
        int hr;
        if (component == null)
        {
            hr = -2147024882;
        }
        else
        {
            *(int*)ppNewComponent = (int)component;
            hr = 0;
        }
        return hr;
    }

    /// <summary>
    /// Same pattern with 608 bytes and jer. A return of 0 means *ppNewComponent now holds the new
    /// component.
    /// </summary>
    internal static int ixk(InsideCOM.gs* a, IUnknown* pIUnknownOuter, InsideCOM.CUnknown** ppNewComponent)
    {
        InsideCOM.mg* component;
        InsideCOM.mg* memory = (InsideCOM.mg*)@new(608u);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                component = jer(memory, pIUnknownOuter);
                constructed = true;
            }
            else
            {
                component = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 608u);
            }
        }
        int hr;
        if (component == null)
        {
            hr = -2147024882;
        }
        else
        {
            *(int*)ppNewComponent = (int)component;
            hr = 0;
        }
        return hr;
    }
}
