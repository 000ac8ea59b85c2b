/*
 * Scans a macro's packed table of 120-byte description records and copies into the caller's array
 * each record whose int at offset 8 equals the requested position. It also orders two records by
 * the data at offset 88 and flags space, underscore, hyphen, newline and tab as word separators.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	private const int MacroDescriptionSize = 120;
	private const int MacroPositionOffset = 8;
	private const int MacroNameOffset = 88;

	internal static int WordSplitter([MarshalAs(UnmanagedType.U2)] char character)
	{
		switch (character)
		{
			case ' ':
			case '_':
			case '-':
			case '\n':
			case '\t':
				return 1;
			default:
				return 0;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NameSorterLess(NameSorter* sorter, MacroDescription* lh, MacroDescription* rh)
	{
		return umf((ATL.dj*)((byte*)lh + MacroNameOffset), umj((ATL.kw*)((byte*)rh + MacroNameOffset))) < 0;
	}

	internal static unsafe int GetMacroDescriptionsAtPosition(CMacro* macro, int a_nMacroPosition, std.abt* a_arrMacroDescriptions)
	{
		byte** result = (byte**)a_arrMacroDescriptions;
		muy((MacroDescription*)result[0], (MacroDescription*)result[1], (std.afj*)a_arrMacroDescriptions);
		// Setting the end pointer back to the start empties the output array, so the returned
		// count covers only this call's matches.
		result[1] = result[0];

		byte** macros = (byte**)((byte*)macro + 4);
		// The record count comes from the begin/end pointers at offset 4, so a 360-byte span gives
		// 3 records.
		for (int index = 0; index < (int)((macros[1] - macros[0]) / MacroDescriptionSize); index++)
		{
			MacroDescription* description = (MacroDescription*)(macros[0] + index * MacroDescriptionSize);
			if (*(int*)((byte*)description + MacroPositionOffset) == a_nMacroPosition)
			{
				tqv(a_arrMacroDescriptions, description);
			}
		}

		// The array's byte span divided by the record size gives the match count.
		return (int)((result[1] - result[0]) / MacroDescriptionSize);
	}
}
