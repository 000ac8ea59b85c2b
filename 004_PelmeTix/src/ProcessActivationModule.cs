/*
 * Adds one activation for a drilling, marking or cutting start, chosen by V[PROCESS].TYPE. Each of
 * these branches adds the lifter time plus (height − drill depth) / rate. Only drilling also
 * counts a drill and adds drill depth / depth rate as Time_Drilling, which goes into Time_Summary
 * as well. Any other type changes nothing and still returns true.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PelmeTix.Interface;

public class ProcessActivationModule : ISingleModule
{
    public bool Name(out string Name)
    {
        Name = "_M18 : Statistics.Interface.IStatisticSingleModule";
        return true;
    }

    public bool SingleCalculation(SortedList iValues, SortedList eValues)
    {
        string[] s = null;
        double[] d = null;

        // V[PROCESS].TYPE
        s = iValues["V[PROCESS].TYPE"] as string[];
        string t = (s == null ? "" : s[0]);

        // V[LIFTER].TIME (sec)
        d = iValues["V[LIFTER].TIME"] as double[];
        double t0 = (d == null ? 0.0 : d[0]);

        // V[LIFTER].RATE (mm/sec)
        d = iValues["V[LIFTER].RATE"] as double[];
        double f0 = (d == null ? 0.0 : d[0]);

        // V[LIFTER].HEIGHT (mm)
        d = iValues["V[LIFTER].HEIGHT"] as double[];
        double h0 = (d == null ? 0.0 : d[0]);

        // V[LIFTER].DEPTHRATE (mm/sec)
        d = iValues["V[LIFTER].DEPTHRATE"] as double[];
        double d0 = (d == null ? 0.0 : d[0]);

        // V[DRILLDEPTH].THIS (mm)
        d = iValues["V[DRILLDEPTH].THIS"] as double[];
        double td = (d == null ? 0.0 : d[0]);

        object o = null;

        // Example: time 0.5, height 10, depth 6, rate 2 and depth rate 3 add 2.5 activation, 2
        // drilling and 4.5 to the summary.
        if (t == "drilling")
        {
            o = eValues["Number_Drilling"];
            // Counters are unboxed as int and times as double, so an existing entry of another
            // type throws.
            eValues["Number_Drilling"] = 1 + ((o == null) ? 0 : (int)o);

            o = eValues["Number_Activations"];
            eValues["Number_Activations"] = 1 + ((o == null) ? 0 : (int)o);

            o = eValues["Time_Activation_Drilling"];
            eValues["Time_Activation_Drilling"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - td) / f0 : 0.0) + ((o == null) ? 0.0 : (double)o);

            o = eValues["Time_Drilling"];
            eValues["Time_Drilling"] = (Math.Abs(d0) > 0.001 ? td / d0 : 0.0) + ((o == null) ? 0.0 : (double)o);

            o = eValues["Time_Summary"];
            eValues["Time_Summary"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - td) / f0 : 0.0) + (Math.Abs(d0) > 0.001 ? td / d0 : 0.0) + ((o == null) ? 0.0 : (double)o);

            return true;
        }

        // Marking and cutting also subtract the drill depth, not a thickness, from the height.
        if (t == "marking")
        {
            o = eValues["Number_Activations"];
            eValues["Number_Activations"] = 1 + ((o == null) ? 0 : (int)o);

            o = eValues["Time_Activation_Marking"];
            eValues["Time_Activation_Marking"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - td) / f0 : 0.0) + ((o == null) ? 0.0 : (double)o);

            o = eValues["Time_Summary"];
            eValues["Time_Summary"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - td) / f0 : 0.0) + ((o == null) ? 0.0 : (double)o);


            return true;
        }

        if (t == "cutting")
        {
            o = eValues["Number_Activations"];
            eValues["Number_Activations"] = 1 + ((o == null) ? 0 : (int)o);

            o = eValues["Time_Activation_Cutting"];
            eValues["Time_Activation_Cutting"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - td) / f0 : 0.0) + ((o == null) ? 0.0 : (double)o);

            o = eValues["Time_Summary"];
            eValues["Time_Summary"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - td) / f0 : 0.0) + ((o == null) ? 0.0 : (double)o);

            return true;
        }

        return true;
    }
}
