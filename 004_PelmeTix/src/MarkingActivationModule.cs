/*
 * Counts one marking activation and adds its lifter time to Time_Activation_Marking and
 * Time_Summary. That time is V[LIFTER].TIME plus (height − thickness) / rate, with the division
 * dropped when the rate is within 0.001 of zero. Example: time 0.5, height 10, thickness 2 and
 * rate 4 add 0.5 + 2 = 2.5.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PelmeTix.Interface;

public class MarkingActivationModule : ISingleModule
{
    public bool Name(out string Name)
    {
        Name = "_M09 : Statistics.Interface.IStatisticSingleModule";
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

        // V[THICKNESS].THIS (mm)
        d = iValues["V[THICKNESS].THIS"] as double[];
        double th = (d == null ? 0.0 : d[0]);

        object o = null;

        o = eValues["Number_Activations"];
        // Counters are unboxed as int and times as double, so an existing entry of another type
        // throws InvalidCastException.
        eValues["Number_Activations"] = 1 + ((o == null) ? 0 : (int)o);

        object _ = null;

        _ = eValues["Time_Activation_Marking"];
        eValues["Time_Activation_Marking"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - th) / f0 : 0.0) + ((_ == null) ? 0.0 : (double)_);

        _ = eValues["Time_Summary"];
        eValues["Time_Summary"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - th) / f0 : 0.0) + ((_ == null) ? 0.0 : (double)_);

        return true;
    }
}
