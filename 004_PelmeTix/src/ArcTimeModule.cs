/*
 * Estimates the length and time of one circular arc move and adds them to running totals in
 * eValues. SingleCalculation derives the arc length from the X/Y end offset and the I/J centre
 * offset. It then appends this arc's length, feedrate and corner speed to space-separated history
 * strings kept in iValues under INTERNAL keys. The histories are parsed into parallel arrays.
 * UpdateDoubleArrays caps the corner speeds and CalculateTimeForDoubleArrays sums the segment
 * times. The arc's time is the time of the whole chain minus the time of the chain without it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using PelmeTix.Interface;

public class ArcTimeModule : ISingleModule
{
    /// <summary>
    /// Appends f, with three decimals, to the space-separated list in s_values, parses every entry
    /// into d_values and returns the extended list for storing. Example: " 5.000" and f 2 give "
    /// 5.000 2.000" and {5, 2}. Both formatting and parsing use the current culture.
    /// </summary>
    protected string GetDoubleArrayFromString(string s_values, double f, out double [] d_values)
    {
        string s_sub = s_values + " " + f.ToString("#0.000");
        string[] s_splited = s_sub.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        d_values = new double[s_splited.Length];

        for (int i = 0; i < s_splited.Length; ++i)
        {
            d_values[i] = double.Parse(s_splited[i]);
        }

        return s_sub;
    }

    /// <summary>
    /// Caps the entry speeds in g in place. g[i] is the speed at the start of segment i, which has
    /// length l[i]. A pass is skipped when its limit is 0.001 or less. Example: g[0] 0, l[0] 2 and
    /// a 1 cap g[1] at sqrt(4) = 2.
    /// </summary>
    protected int[] UpdateDoubleArrays(double[] l, double[] f, double[] g, int count, double a, double d)
    {
        if (a > 0.001)
        {
            for (int i = 0; i <= count - 2; ++i)
            {
                // Forward pass: the speed at i+1 is at most sqrt(g[i]^2 + 2·l[i]·a). A segment
                // that needs no cap is passed over.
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

        // Backward pass: g[i] is lowered so that braking at d over l[i] still reaches g[i+1], or 0
        // after the last segment. g[0] is never capped here.
        if (d > 0.001)
        {
            for (int i = count - 1; i >= 1; --i)
            {
                if (g[i] > Math.Sqrt((i >= count - 1 ? 0.0 : g[i + 1] * g[i + 1]) + 2.0 * l[i] * d))
                {
                    g[i] = Math.Sqrt((i >= count - 1 ? 0.0 : g[i + 1] * g[i + 1]) + 2.0 * l[i] * d);
                }
                else
                {
                    continue;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Caps g through UpdateDoubleArrays, which changes the caller's array. It then sums the time
    /// of the first count segments. Each segment ramps from g[i] to its feed f[i], cruises, then
    /// ramps to the next entry speed, or to 0 after the last segment.
    /// </summary>
    protected double CalculateTimeForDoubleArrays(double[] l, double[] f, double[] g, int count, double a, double d)
    {
        UpdateDoubleArrays(l, f, g, count, a, d);

        double t = 0.0;

        for (int i = 0; i < count; ++i)
        {
            double g_i = g[i];
            double g_i_inc = (i >= count - 1 ? 0.0 : g[i + 1]);
            double f_i = f[i];

            if (f_i < 0.001)
            {
                continue;
            }

            // With neither limit set, speed changes are instant and the segment takes l/f.
            if (a <= 0.001 && d <= 0.001)
            {
                t += l[i] / f_i;
                continue;
            }

            // A ramp uses a when the speed rises and -d when it falls. Example: l 10, f 2, both
            // ends 0 and a = d = 1 give ramps of 2 s and 2 m each, so the segment takes 2 + 6/2 +
            // 2 = 7.
            double a_i = (g_i < f_i ? a : -d);
            double a_i_inc = (f_i < g_i_inc ? a : -d);
            double t_i = (Math.Abs(a_i) > 0.001 ? Math.Abs((f_i - g_i) / a_i) : 0.0);
            double t_i_inc = (Math.Abs(a_i_inc) > 0.001 ? Math.Abs((g_i_inc - f_i) / a_i_inc) : 0.0);
            double s_i = g_i * t_i + 0.5 * a_i * t_i * t_i;
            double s_i_inc = g_i_inc * t_i_inc - 0.5 * a_i_inc * t_i_inc * t_i_inc;

            // The ramps need more than l[i], so the feed is never reached.
            if (s_i + s_i_inc > l[i])
            {
                if (Math.Abs(a_i - a_i_inc) < 0.001)
                {
                    t += l[i] / f_i;
                }
                else if (Math.Abs(a_i) < 0.001)
                {
                    // Only the exit ramp changes speed, taking g_i straight to g_i_inc; the rest
                    // is travelled at g_i.
                    if (Math.Abs(a_i_inc) < 0.001 || Math.Abs(g_i) < 0.001)
                    {
                        t += l[i] / f_i;
                    }
                    else
                    {
                        t_i_inc = (g_i_inc - g_i) / a_i_inc;
                        t_i = (l[i] - g_i_inc * t_i_inc + 0.5 * a_i_inc * t_i_inc * t_i_inc) / g_i;

                        t += t_i + t_i_inc;
                    }
                }
                else if (Math.Abs(a_i_inc) < 0.001)
                {
                    // Only the entry ramp changes speed, from g_i to g_i_inc; the rest is
                    // travelled at g_i_inc.
                    if (Math.Abs(a_i) < 0.001 || Math.Abs(g_i_inc) < 0.001)
                    {
                        t += l[i] / f_i;
                    }
                    else
                    {
                        t_i_inc = (g_i_inc - g_i) / a_i;
                        t_i = (l[i] - g_i * t_i_inc - 0.5 * a_i * t_i_inc * t_i_inc) / g_i_inc;

                        t += t_i + t_i_inc;
                    }
                }
                else
                {
                    // The segment ramps at a_i to a peak, then at a_i_inc to g_i_inc. Requiring
                    // both ramps to cover exactly l[i] gives as_·t² + bs_·t + cs_ = 0. The larger
                    // root is used, and the discriminant and times are clamped at 0.
                    t_i = t_i_inc = 0.0;

                    double as_ = a_i * (a_i_inc - a_i);
                    double bs_ = g_i * (a_i_inc - a_i) * 2.0;
                    double cs_ = g_i_inc * g_i_inc - g_i * g_i - 2 * l[i] * a_i_inc;

                    double ws_ = Math.Max(bs_ * bs_ - 4.0 * as_ * cs_, 0.0);

                    t_i = Math.Max(0.5 * (-bs_ + Math.Sqrt(ws_)) / as_, 0.5 * (-bs_ - Math.Sqrt(ws_)) / as_);
                    t_i = Math.Max(t_i, 0.0);

                    t_i_inc = Math.Max((g_i_inc - g_i) / a_i_inc - a_i / a_i_inc * t_i, 0.0);

                    if (t_i + t_i_inc < 0.001)
                    {
                        t += l[i] / f_i;
                        continue;
                    }

                    t += t_i + t_i_inc;
                }
            }
            else
            {
                t += t_i + (l[i] - s_i - s_i_inc) / f_i + t_i_inc;
            }
        }

        return t;
    }

    public bool Name(out string Name)
    {
        Name = "_G03 : Statistics.Interface.IStatisticSingleModule";
        return true;
    }

    /// <summary>
    /// Reads inputs from iValues, where a missing entry counts as 0 or "". Totals in eValues are
    /// unboxed as double, so an existing total of another type throws.
    /// </summary>
    public bool SingleCalculation(SortedList iValues, SortedList eValues)
    {
        double[] d = null;
        string[] s = null;

        d = iValues["V[X].THIS"] as double[];
        double x_0 = (d == null ? 0.0 : d[0] - d[1]); // absolute X

        d = iValues["V[Y].THIS"] as double[];
        double y_0 = (d == null ? 0.0 : d[0] - d[1]); // absolute Y

        d = iValues["V[I].THIS"] as double[];
        double i_0 = (d == null ? 0.0 : d[0]); // relative I

        d = iValues["V[J].THIS"] as double[];
        double j_0 = (d == null ? 0.0 : d[0]); // relative J

        double r_0 = Math.Sqrt(i_0 * i_0 + j_0 * j_0); // radius

        double len = 0.0; // arc length

        // An end point within 0.1 of the start is taken as a full circle.
        if ((x_0 * x_0 + y_0 * y_0) < 0.01)
        {
            len = 2.0 * Math.PI * r_0;
        }
        else
        {

            double t0 = Math.Atan2(j_0, i_0); // absolute start angle
            double t1 = Math.Atan2(j_0 - y_0, i_0 - x_0); // absolute end angle

            if (t0 < 0.0) t0 += Math.PI * 2.0; if (t0 > Math.PI * 2.0) t0 -= 2.0 * Math.PI;
            if (t1 < 0.0) t1 += Math.PI * 2.0; if (t1 > Math.PI * 2.0) t1 -= 2.0 * Math.PI;
            // The swept angle always lies in (0, 2π]. Example: I 10, J 0, X 10, Y 10 give t0 0 and
            // t1 3π/2, so len ≈ 47.12.
            if (t1 <= t0) t1 += Math.PI * 2.0;

            len = r_0 * (t1 - t0);
        }

        s = iValues["V[PROCESS].TYPE"] as string[];
        string p = (s == null ? "" : s[0]);

        // feedrate
        d = iValues["V[F].THIS"] as double[];
        double f_speed = Math.Abs(d == null ? 0.0 : d[0]);
        double f_symbol = Math.Abs(d == null ? 0.0 : d[1]);

        // The fallbacks take both the speed and the corner speed from their first value.
        if (f_speed < 0.001 && p == "cutting")
        {
            // from database 
            d = iValues["V[F].DATABASE"] as double[];
            f_speed = Math.Abs(d == null ? 0.0 : d[0]);
            f_symbol = Math.Abs(d == null ? 0.0 : d[0]);
        }

        if (f_speed < 0.001)
        {
            d = iValues["V[F].DEFAULT"] as double[];
            f_speed = Math.Abs(d == null ? 0.0 : d[0]);
            f_symbol = Math.Abs(d == null ? 0.0 : d[0]);
        }

        // f/min -> f/sec
        f_speed /= 60.0;
        f_symbol /= 60.0;

        // bevel
        d = iValues["V[A].THIS"] as double[];
        double ang = (d == null ? 0.0 : d[0]);

        // A zero-length arc empties all three histories and returns before any totals change, so
        // the next move starts a new chain.
        if (len < 0.001)
        {
            if ((s = iValues["INTERNAL.V[FEEDRATE]"] as string[]) != null)
            {
                s[0] = s[1] = "";
            }
            else
            {
                iValues["INTERNAL.V[FEEDRATE]"] = new string[] { "", "" };
            }

            if ((s = iValues["INTERNAL.V[FACTOR]"] as string[]) != null)
            {
                s[0] = s[1] = "";
            }
            else
            {
                iValues["INTERNAL.V[FACTOR]"] = new string[] { "", "" };
            }

            if ((s = iValues["INTERNAL.V[LENGTH]"] as string[]) != null)
            {
                s[0] = s[1] = "";
            }
            else
            {
                iValues["INTERNAL.V[LENGTH]"] = new string[] { "", "" };
            }

            return true;
        }

        d = iValues["V[F].ACCELERATION"] as double[];
        double a = Math.Abs(d == null ? 0.0 : d[0]);

        d = iValues["V[F].DECELERATION"] as double[];
        double b = Math.Abs(d == null ? 0.0 : d[0]);

        double dir = Math.Atan2(i_0 - x_0, -j_0 + y_0); //task edge direction

        double old_dir = 0.0; // 前回の角度

        // The previous direction is read from slot 1, and this move's direction is written to slot
        // 0.
        if ((d = iValues["INTERNAL.V[DIRECTION]"] as double[]) != null)
        {
            old_dir = d[1];
            d[0] = dir;
        }
        else
        {
            iValues["INTERNAL.V[DIRECTION]"] = new double[] { dir, 0.0 };
        }

        // create data

        double[] velos = null;

        // Slot 1 holds the earlier values; slot 0 gets them with this arc appended.
        if ((s = iValues["INTERNAL.V[FEEDRATE]"] as string[]) != null)
        {
            s[0] = GetDoubleArrayFromString(s[1], f_speed, out velos);
        }
        else
        {
            iValues["INTERNAL.V[FEEDRATE]"] = new string[] { GetDoubleArrayFromString("", f_speed, out velos), "" };
        }

        double[] factors = null;

        if ((s = iValues["INTERNAL.V[FACTOR]"] as string[]) != null)
        {
            // The corner speed is f_symbol·(1 − |sin(Δ/2)|): a straight continuation keeps all of
            // it, a 90° turn keeps about 0.293 and a reversal gives 0.
            s[0] = GetDoubleArrayFromString(s[1], f_symbol - f_symbol * Math.Abs(Math.Sin(0.5 * (dir - old_dir))), out factors);
        }
        else
        {
            iValues["INTERNAL.V[FACTOR]"] = new string[] { GetDoubleArrayFromString("", 0.0, out factors), "" };
        }
        // Forces the chain to start from rest.
        factors[0] = 0.0;

        double[] lengths = null;

        if ((s = iValues["INTERNAL.V[LENGTH]"] as string[]) != null)
        {
            s[0] = GetDoubleArrayFromString(s[1], len, out lengths);
        }
        else
        {
            iValues["INTERNAL.V[LENGTH]"] = new string[] { GetDoubleArrayFromString("", len, out lengths), "" };
        }

        string ss = "Length_Traverse";

        if (p == "marking")
        {
            ss = "Length_Marking";
        }
        else if (p == "cutting" && Math.Abs(ang) < 0.001)
        {
            ss = "Length_Cutting_Straight";
        }
        else if (p == "cutting")
        {
            ss = "Length_Cutting_Bevel";
        }

        object o;

        o = eValues[ss];
        eValues[ss] = len + ((o == null) ? 0.0 : (double)o);

        o = eValues["Length_Cutting"];
        if (p == "cutting")
        {
            eValues["Length_Cutting"] = len + ((o == null) ? 0.0 : (double)o);
        }

        // The first call times the chain without this arc, so that chain ends at rest. It works on
        // a copy because UpdateDoubleArrays caps in place, and its caps must not reach the second
        // call. Subtracting the first total from the second leaves this arc's added time,
        // including any slowing of earlier segments.
        double t_Acc = -CalculateTimeForDoubleArrays(lengths, velos, (double[])factors.Clone(), lengths.Length - 1, a, b);
        double t_Dec = CalculateTimeForDoubleArrays(lengths, velos, factors, lengths.Length, a, b);

        string t = "Time_Traverse";

        if (p == "marking")
        {
            t = "Time_Marking";
        }
        else if (p == "cutting")
        {
            t = "Time_Cutting";
        }

        object _;
        _ = eValues[t];
        eValues[t] = t_Acc + t_Dec + ((_ == null) ? 0.0 : (double)_);

        _ = eValues["Time_Summary"];
        eValues["Time_Summary"] = t_Acc + t_Dec + ((_ == null) ? 0.0 : (double)_);

        return true;
    }
}
