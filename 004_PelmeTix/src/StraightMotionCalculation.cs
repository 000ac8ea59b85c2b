/*
 * Estimates the length and machining time of one straight feed move and adds them to running
 * totals in eValues, reading its inputs from iValues. SingleCalculation takes the chord length,
 * picks a feedrate and an entry speed reduced by the change of direction, and appends them with
 * the length to space-separated history lists kept in iValues under INTERNAL keys.
 * CalculateTimeForDoubleArrays caps entry speeds through UpdateDoubleArrays, then sums ramp and
 * cruise times per segment. The move's time is the chain's time with it minus the time without it.
 */
using System;
using System.Collections;

using PelmeTix.Interface;

/// <summary>
/// Holds no fields; state between calls lives only in the INTERNAL.V[...] entries of iValues.
/// </summary>
public class StraightMotionCalculation : ISingleModule
{
    #region ISingleModule Members

    /// <summary>
    /// Appends f, rounded by "#0.000", to the list s_values and parses the joined string back into
    /// d_values. Example: "0.417" and f = 0.5 give "0.417 0.500" and {0.417, 0.5}; an empty list
    /// yields just {0.5}.
    /// </summary>
    protected string GetDoubleArrayFromString(string s_values, double f, out double[] d_values)
    {
        string s_inserted = s_values + " " + f.ToString("#0.000");
        string[] values = s_inserted.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        d_values = new double[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            d_values[i] = Double.Parse(values[i]);
        }
        return s_inserted;
    }

    /*===========================================================================
     * Description: limit the entry velocities by acceleration and deceleration
     *
     * Input      : l = array of distance between two point
     *              f = array of max feedrate
     *              g = array of entry velocity
     *              count = the size of array
     *              a = acceleration
     *              d = decceleration
     *
     * Output     : null (g is updated in place)
     *=========================================================================*/

    protected int[] UpdateDoubleArrays(double[] l, double[] f, double[] g, int count, double a, double d)
    {
        // for a > 0
        if (a > 0.001)
        {
            // Forward pass: each next entry speed is capped at what acceleration a allows over
            // l[i] from the speed before it; an entry that already meets the cap is kept and the
            // pass goes on.
            for (int i = 0; i <= count - 2; i++)
            {
                // Example: g[i] = 2, l[i] = 6, a = 3 gives a cap of sqrt(4 + 36) ≈ 6.32.
                if (g[i + 1] > Math.Sqrt(g[i] * g[i] + 2.0 * l[i] * a))
                {
                    g[i + 1] = Math.Sqrt(g[i] * g[i] + 2.0 * l[i] * a);
                }
                else
                {
                    continue;
                }
            }
        }

        // for d > 0
        if (d > 0.001)
        {
            // Backward pass down to index 1: each entry is capped so deceleration d over l[i] can
            // reach the following speed, which is zero after the last entry; g[0] stays as the
            // forward pass left it.
            for (int i = count - 1; i >= 0 + 1; i--)
            {
                if (g[i] > Math.Sqrt(((i >= count - 1) ? 0.0 : (g[i + 1] * g[i + 1])) + 2.0 * l[i] * d))
                {
                    g[i] = Math.Sqrt(((i >= count - 1) ? 0.0 : (g[i + 1] * g[i + 1])) + 2.0 * l[i] * d);
                }
                else
                {
                    continue;
                }
            }
        }

        return null;
    }

    /*===========================================================================
     * Description: calculate the exact time according to value array
     *
     * Input      : l = array of distance between two point
     *              f = array of max feedrate
     *              g = array of entry velocity
     *              count = the size of array
     *              a = acceleration
     *              d = decceleration
     *
     * Output     : the actual traverse time
     *=========================================================================*/

    protected double CalculateTimeForDoubleArrays(double[] l, double[] f, double[] g, int count, double a, double d)
    {
        // g is changed in place, so SingleCalculation hands the first of its two calls a copy.
        UpdateDoubleArrays(l, f, g, count, a, d);

        double t = 0.0;
        for (int i = 0; i < count; i++)
        {
            double v = g[i];
            // Exit speed is the next entry speed, or zero for the last counted segment.
            double w = (i >= count - 1) ? 0.0 : g[i + 1];
            double temp = f[i];
            if (temp < 0.001)
            {
                continue;
            }

            if (a <= 0.001 && d <= 0.001)
            {
                t += l[i] / temp;
            }
            else
            {
                // Signed rates of the two ramps: +a when speeding up, -d when slowing down.
                double a_i = (v < temp) ? a : -d;
                double d_i = (temp < w) ? a : -d;

                double t_a = (Math.Abs(a_i) > 0.001) ? (Math.Abs((temp - v) / a_i)) : 0.0;
                double t_d = (Math.Abs(d_i) > 0.001) ? (Math.Abs((w - temp) / d_i)) : 0.0;

                // Ramp distances toward and away from temp. Example: v = 0, temp = 10, w = 0, a =
                // d = 5 gives 10 + 10; with l[i] = 30 the segment takes 2 + 1 + 2 = 5.
                double d_a_max = v * t_a + 0.5 * a_i * t_a * t_a;
                double d_d_max = w * t_d - 0.5 * d_i * t_d * t_d;

                // Ramps longer than the segment mean temp is never reached, so a case below gives
                // the time.
                if (d_a_max + d_d_max > l[i])
                {
                    if (Math.Abs(a_i - d_i) < 0.001)
                    {
                        t += l[i] / temp;
                    }
                    else if (Math.Abs(a_i) < 0.001)
                    {
                        if (Math.Abs(d_i) < 0.001 || Math.Abs(v) < 0.001)
                        {
                            t += l[i] / temp;
                        }
                        else
                        {
                            t_d = (w - v) / d_i;
                            // Ramp at d_i from v to w, then the remaining distance at the entry
                            // speed v.
                            t_a = (l[i] - (w * t_d) + 0.5 * d_i * t_d * t_d) / v;
                            t += t_a + t_d;
                        }
                    }
                    else if (Math.Abs(d_i) < 0.001)
                    {
                        if (Math.Abs(a_i) < 0.001 || Math.Abs(w) < 0.001)
                        {
                            t += l[i] / temp;
                        }
                        else
                        {
                            t_d = (w - v) / a_i;
                            // Ramp at a_i from v to w, then the remaining distance at the exit
                            // speed w.
                            t_a = (l[i] - v * t_d - 0.5 * a_i * t_d * t_d) / w;
                            t += t_a + t_d;
                        }
                    }
                    else
                    {
                        t_a = t_d = 0.0;
                        // Quadratic for the first ramp time when l[i] is split into a ramp at a_i
                        // and one at d_i with no cruise. Example: v = w = 0, a = d = 5, l[i] = 10
                        // gives t_a = t_d ≈ 1.414 and 2.83 in all.
                        double ca = a_i * (d_i - a_i);
                        double cb = v * (d_i - a_i) * 2.0;
                        double cc = w * w - v * v - 2.0 * l[i] * d_i;
                        double cd = Math.Max(cb * cb - 4.0 * ca * cc, 0.0);

                        t_a = Math.Max(0.5 * (-cb + Math.Sqrt(cd)) / ca, 0.5 * (-cb - Math.Sqrt(cd)) / ca);
                        t_a = Math.Max(t_a, 0.0);
                        t_d = Math.Max((w - v) / d_i - a_i / d_i * t_a, 0.0);

                        if (t_a + t_d >= 0.001)
                        {
                            t += t_a + t_d;
                        }
                        else
                        {
                            t += l[i] / temp;
                        }
                    }
                }
                else
                {
                    t += t_a + (l[i] - d_a_max - d_d_max) / temp + t_d;
                }
            }
        }

        return (double)t;
    }

    public bool Name(out string Name)
    {
        Name = "_G01 : Statistics.Interface.IStatisticSingleModule";

        return true;
    }

    public bool SingleCalculation(SortedList iValues, SortedList eValues)
    {
        double[] d_values = null;

        //get values from CAD
        d_values = iValues["V[X].THIS"] as double[];
        // Index 0 minus index 1 of each axis array gives the move's vector; a missing axis counts
        // as zero.
        double x_distance = (d_values == null) ? 0.0 : d_values[0] - d_values[1];
        d_values = iValues["V[Y].THIS"] as double[];
        double y_distance = (d_values == null) ? 0.0 : d_values[0] - d_values[1];

        //calculate model time
        //calculate time for single command
        double l = Math.Sqrt(x_distance * x_distance + y_distance * y_distance);

        string[] s_values = iValues["V[PROCESS].TYPE"] as string[];
        string process_type = (s_values == null) ? "" : s_values[0];

        d_values = iValues["V[F].THIS"] as double[]; // unit = mm / min;
        double vim = Math.Abs((d_values == null) ? 0.0 : d_values[0]);   // this block max feedrate
        double vi = Math.Abs((d_values == null) ? 0.0 : d_values[1]);    // last block max feedrate
        // Fallback order for the feedrate: V[F].THIS, then V[F].DATABASE for cutting, then
        // V[F].DEFAULT, with both speeds set from the fallback.
        if (vim < 0.001 && process_type == "cutting")
        {
            d_values = iValues["V[F].DATABASE"] as double[];
            vim = Math.Abs((d_values == null) ? 0.0 : d_values[0]);
            vi = Math.Abs((d_values == null) ? 0.0 : d_values[0]);
        }
        if (vim < 0.001)
        {
            d_values = iValues["V[F].DEFAULT"] as double[];
            vim = Math.Abs((d_values == null) ? 0.0 : d_values[0]);
            vi = Math.Abs((d_values == null) ? 0.0 : d_values[0]);
        }
        vim /= 60.0;    // unit: mm/min -> mm/s
        vi /= 60.0;     // unit: mm/min -> mm/s

        d_values = iValues["V[A].THIS"] as double[];
        double rad = (d_values == null) ? 0.0 : d_values[0];


        // A near-zero move adds nothing and empties the history lists so the next move starts a
        // new chain.
        if (l < 0.001)
        {
            //internal data----------------------------------------------
            string[] s_values_c;

            if ((s_values_c = iValues["INTERNAL.V[FEEDRATE]"] as string[]) != null)
            {
                s_values_c[0] = s_values_c[1] = "";
            }
            else
            {
                iValues["INTERNAL.V[FEEDRATE]"] = new string[] { "", "" };
            }

            if ((s_values_c = iValues["INTERNAL.V[FACTOR]"] as string[]) != null)
            {
                s_values_c[0] = s_values_c[1] = "";
            }
            else
            {
                iValues["INTERNAL.V[FACTOR]"] = new string[] { "", "" };
            }

            if ((s_values_c = iValues["INTERNAL.V[LENGTH]"] as string[]) != null)
            {
                s_values_c[0] = s_values_c[1] = "";
            }
            else
            {
                iValues["INTERNAL.V[LENGTH]"] = new string[] { "", "" };
            }
            //-----------------------------------------------

            return true;
        }
        //get acceleration and decceleration
 
        d_values = iValues["V[F].ACCELERATION"] as double[];
        double ai = Math.Abs((d_values == null) ? 0.0 : d_values[0]);
        d_values = iValues["V[F].DECELERATION"] as double[];
        double di = Math.Abs((d_values == null) ? 0.0 : d_values[0]);

        //calculate direction change
        double theta = Math.Atan2(y_distance, x_distance);
        // theta is the chord direction; it goes into slot 0 of INTERNAL.V[DIRECTION] while
        // pre_theta comes from slot 1, and a missing entry is created with pre_theta left at 0.
        double pre_theta = 0.0;
        if ((d_values = iValues["INTERNAL.V[DIRECTION]"] as double[]) != null)
        {
            pre_theta = d_values[1];
            d_values[0] = theta;
        }
        else
        {
            iValues["INTERNAL.V[DIRECTION]"] = new double[] { theta, 0.0 };
        }

        //calculate max feed time

        double[] feedrate_array = null;
        if ((s_values = iValues["INTERNAL.V[FEEDRATE]"] as string[]) != null)
        {
            s_values[0] = GetDoubleArrayFromString(s_values[1], vim, out feedrate_array);
        }
        else
        {
            iValues["INTERNAL.V[FEEDRATE]"] = new string[] { GetDoubleArrayFromString("", vim, out feedrate_array), "" };
        }

        double[] factor_array = null;
        if ((s_values = iValues["INTERNAL.V[FACTOR]"] as string[]) != null)
        {
            // Entry speed is vi·(1 − |sin(Δθ/2)|): going straight on keeps vi, a 90° turn about 29
            // % of it, a reversal none.
            s_values[0] = GetDoubleArrayFromString(s_values[1], vi - vi * Math.Abs(Math.Sin((theta - pre_theta) * 0.5)), out factor_array);
        }
        else
        {
            iValues["INTERNAL.V[FACTOR]"] = new string[] { GetDoubleArrayFromString("", 0.0, out factor_array), "" };
        }
        // Only the array is zeroed, so the chain starts from rest on every call while the stored
        // list keeps its value.
        factor_array[0] = 0;

        double[] length_array = null;
        if ((s_values = iValues["INTERNAL.V[LENGTH]"] as string[]) != null)
        {
            s_values[0] = GetDoubleArrayFromString(s_values[1], l, out length_array);
        }
        else
        {
            iValues["INTERNAL.V[LENGTH]"] = new string[] { GetDoubleArrayFromString("", l, out length_array), "" };
        }

        //TIME SAVE
        string model_time_type = "Length_Traverse";
        if (process_type == "marking")
        {
            model_time_type = "Length_Marking";
        }
        else if (process_type == "cutting" && Math.Abs(rad) < 0.001)
        {
            model_time_type = "Length_Cutting_Straight";
        }
        else if (process_type == "cutting")
        {
            model_time_type = "Length_Cutting_Bevel";
        }
        object o_length = eValues[model_time_type];

        // A stored total must be a boxed double, or the unboxing cast throws.
        eValues[model_time_type] = l + ((o_length == null) ? 0.0 : (double)o_length);

        o_length = eValues["Length_Cutting"];
        if (process_type == "cutting") eValues["Length_Cutting"] = l + ((o_length == null) ? 0.0 : (double)o_length);

        //compute the time difference
        double t_dec = -CalculateTimeForDoubleArrays(length_array, feedrate_array, (double[])factor_array.Clone(), length_array.Length - 1, ai, di);
        // The chain is timed without this move, on a copy of the entry speeds, and with it; their
        // difference is this move's time, including any change to how the previous move ends.
        double t_acc = CalculateTimeForDoubleArrays(length_array, feedrate_array, factor_array, length_array.Length, ai, di);


        //add the accumulated time of this process
        model_time_type = "Time_Traverse";
        if (process_type == "marking")
        {
            model_time_type = "Time_Marking";
        }
        else if (process_type == "cutting")
        {
            model_time_type = "Time_Cutting";
        }

        o_length = eValues[model_time_type];

        eValues[model_time_type] = (t_acc + t_dec) + ((o_length == null) ? 0.0 : (double)o_length);

        o_length = eValues["Time_Summary"];
        // The same difference is also added to Time_Summary.
        eValues["Time_Summary"] = (t_acc + t_dec) + ((o_length == null) ? 0.0 : (double)o_length);

        return true;
    }

    #endregion
}
