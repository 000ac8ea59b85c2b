/*
 * Counts one pierce, also as an activation. It adds to Time_Activation_Cutting and Time_Summary
 * the lifter time, the approach (height − thickness) / rate and the pierce thickness / depth rate.
 * Each division is dropped when its divisor is within 0.001 of zero. Example: time 0.5, height 10,
 * thickness 2, rate 4 and depth rate 1 add 0.5 + 2 + 2 = 4.5.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PelmeTix.Interface;

public class PiercingTimeModule : ISingleModule
{
    public bool Name(out string Name)
    {
        Name = "_M07 : Statistics.Interface.IStatisticSingleModule";
        return true;
    }

    public bool SingleCalculation(SortedList iValues, SortedList eValues)
    {
        double[] d = null;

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

        // V[THICKNESS].THIS (mm)
        d = iValues["V[THICKNESS].THIS"] as double[];
        double th = (d == null ? 0.0 : d[0]);

        object o = null;

        o = eValues["Number_Piercing"];
        // Counters must already be boxed ints, and the time totals below boxed doubles; any other
        // type makes the unboxing throw.
        eValues["Number_Piercing"] = 1 + ((o == null) ? 0 : (int)o);

        o = eValues["Number_Activations"];
        eValues["Number_Activations"] = 1 + ((o == null) ? 0 : (int)o);

        object _ = null;

        _ = eValues["Time_Activation_Cutting"];
        eValues["Time_Activation_Cutting"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - th) / f0 : 0.0) + (Math.Abs(d0) > 0.001 ? th / d0 : 0.0) + ((_ == null) ? 0.0 : (double)_);

        _ = eValues["Time_Summary"];
        eValues["Time_Summary"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - th) / f0 : 0.0) + (Math.Abs(d0) > 0.001 ? th / d0 : 0.0) + ((_ == null) ? 0.0 : (double)_);

        return true;
    }
}
