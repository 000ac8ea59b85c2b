/*
 * Adds the first value of V[NONAME].THIS, or 0 when absent, to Time_Summary; an existing total
 * must be a boxed double or the unboxing throws.
 */
using System.Collections;
using System.Collections.Generic;

using PelmeTix.Interface;

public class _Hash_Time : ISingleModule
{
    public bool Name(out string Name)
    {
        Name = "_#TIME : Statistics.Interface.IStatisticSingleModule";
        return true;
    }

    public bool SingleCalculation(SortedList iValues, SortedList eValues)
    {
        double[] d = null;

        // V[NONAME].THIS
        d = iValues["V[NONAME].THIS"] as double[];
        double m = (d == null ? 0.0 : d[0]);

        object o = eValues["Time_Summary"];
        eValues["Time_Summary"] = m + ((o == null) ? 0.0 : (double)o);

        return true;
    }
}
