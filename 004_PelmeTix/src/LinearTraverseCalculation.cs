/*
 * Adds the length and time of one straight rapid move to the Length_Traverse, Time_Traverse and
 * Time_Summary totals in eValues, using the V[F].RAPID feedrate and a closed-form ramp, cruise,
 * ramp time. It then empties the INTERNAL history lists in iValues so the next chained move does
 * not build on this one.
 */
using System;
using System.Collections;
using System.Linq;

using PelmeTix.Interface;

public class LinearTraverseCalculation : ISingleModule
{
    #region ISingleModule Members

    public bool Name(out string Name)
    {
        Name = "_G00 : Statistics.Interface.IStatisticSingleModule";

        return true;
    }

    public bool SingleCalculation(SortedList iValues, SortedList eValues)
    {
        double[] d_values = null;
        //get values from CAD
        d_values = iValues["V[X].THIS"] as double[];
        double x_distance = (d_values == null) ? 0.0 : d_values[0] - d_values[1];
        d_values = iValues["V[Y].THIS"] as double[];
        double y_distance = (d_values == null) ? 0.0 : d_values[0] - d_values[1];
        d_values = iValues["V[F].RAPID"] as double[];
        double f = (d_values == null) ? 0.0 : d_values[0];
        d_values = iValues["V[F].ACCELERATION"] as double[];
        double a = (d_values == null) ? 0.0 : d_values[0];
        d_values = iValues["V[F].DECELERATION"] as double[];
        double d = (d_values == null) ? 0.0 : d_values[0];

        //calculate model time
        //calculate time for single command
        double l = Math.Sqrt(x_distance * x_distance + y_distance * y_distance);
        object o_length = eValues["Length_Traverse"];
        // The length is added even when the move has zero length or no feedrate.
        eValues["Length_Traverse"] = l + ((o_length == null) ? 0.0 : (double)o_length);

        f /= 60.0;
        double t = 0.0;
        // A feedrate of at most 0.01 after the division by 60 adds no time.
        if (Math.Abs(f) > 0.01)
        {
            if (Math.Abs(a) < 0.001 && Math.Abs(d) < 0.001)
            {
                t = l / f;
            }
            else if (Math.Abs(a) < 0.001)
            {
                // When l is shorter than the ramp distance f²/2d, the move is one ramp from rest,
                // t = sqrt(2l/d); otherwise the ramp costs f/2d beyond l/f.
                t = (l < 0.5 * f * f / d) ? Math.Sqrt(2.0 * l / d) : (l / f) + (0.5 * f / d);
            }
            else if (Math.Abs(d) < 0.001)
            {
                t = (l < 0.5 * f * f / a) ? Math.Sqrt(2.0 * l / a) : (l / f) + (0.5 * f / a);
            }
            else
            {
                // Example: f = 10, a = d = 5: the ramps need 10 + 10, so l = 30 gives 3 + 1 + 1 =
                // 5 and l = 10 gives sqrt(8) ≈ 2.83 with no cruise.
                t = (l < 0.5 * f * f / a + 0.5 * f * f / d) ? Math.Sqrt(2.0 * l * (a + d) / a / d) : (l / f) + (0.5 * f / a) + (0.5 * f / d);
            }
        }
        object o_time = eValues["Time_Traverse"];
        eValues["Time_Traverse"] = t + ((o_time == null) ? 0.0 : (double)o_time);
        o_time = eValues["Time_Summary"];
        eValues["Time_Summary"] = t + ((o_time == null) ? 0.0 : (double)o_time);

        //internal data
        string[] s_values;
        // The history lists are emptied in both slots or created empty; INTERNAL.V[DIRECTION] is
        // not touched.
        if ((s_values = iValues["INTERNAL.V[FEEDRATE]"] as string[]) != null)
        {
            s_values[0] = s_values[1] = "";
        }
        else
        {
            iValues["INTERNAL.V[FEEDRATE]"] = new string[] { "", "" };
        }

        if ((s_values = iValues["INTERNAL.V[FACTOR]"] as string[]) != null)
        {
            s_values[0] = s_values[1] = "";
        }
        else
        {
            iValues["INTERNAL.V[FACTOR]"] = new string[] { "", "" };
        }

        if ((s_values = iValues["INTERNAL.V[LENGTH]"] as string[]) != null)
        {
            s_values[0] = s_values[1] = "";
        }
        else
        {
            iValues["INTERNAL.V[LENGTH]"] = new string[] { "", "" };
        }

        return true;
    }

    #endregion
}
