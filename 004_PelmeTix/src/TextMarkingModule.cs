/*
 * Counts the characters of V[TEXT].THIS and one activation. It adds character count ×
 * V[F].SYMBOLRATE as Time_Marking, and the lifter time plus (height − thickness) / rate as
 * Time_Activation_Marking. Time_Summary receives both. Example: "ABC", symbol rate 0.4, time 1,
 * height 10, thickness 2 and rate 4 add 1.2, 3 and 4.2.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PelmeTix.Interface;

public class TextMarkingModule : ISingleModule
{
    public bool Name(out string Name)
    {
        Name = "_M11 : Statistics.Interface.IStatisticSingleModule";
        return true;
    }

    public bool SingleCalculation(SortedList iValues, SortedList eValues)
    {
        string[] s = null;
        double[] d = null;

        // V[TEXT].THIS
        s = iValues["V[TEXT].THIS"] as string[];
        // Missing text counts as empty, so only the activation time is added.
        string ss = (s == null ? "" : s[0]);

        // V[LIFTER].TIME (sec)
        d = iValues["V[LIFTER].TIME"] as double[];
        double t0 = (d == null ? 0.0 : d[0]);

        // V[LIFTER].RATE (mm/sec)
        d = iValues["V[LIFTER].RATE"] as double[];
        double f0 = (d == null ? 0.0 : d[0]);

        // V[F].SYMBOLRATE (mm/sec)
        d = iValues["V[F].SYMBOLRATE"] as double[];
        double fs = (d == null ? 0.0 : d[0]);

        // V[LIFTER].HEIGHT (mm)
        d = iValues["V[LIFTER].HEIGHT"] as double[];
        double h0 = (d == null ? 0.0 : d[0]);

        // V[THICKNESS].THIS (mm)
        d = iValues["V[THICKNESS].THIS"] as double[];
        double th = (d == null ? 0.0 : d[0]);

        object o = null;

        o = eValues["Number_Character"];
        // Counters are unboxed as int and times as double, so an existing entry of another type
        // throws.
        eValues["Number_Character"] = ss.Length + ((o == null) ? 0 : (int)o);

        o = eValues["Number_Activations"];
        eValues["Number_Activations"] = 1 + ((o == null) ? 0 : (int)o);

        object _ = null;

        _ = eValues["Time_Marking"];
        eValues["Time_Marking"] = ss.Length * fs + ((_ == null) ? 0.0 : (double)_);

        _ = eValues["Time_Activation_Marking"];
        eValues["Time_Activation_Marking"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - th) / f0 : 0.0) + ((_ == null) ? 0.0 : (double)_);

        _ = eValues["Time_Summary"];
        eValues["Time_Summary"] = t0 + (Math.Abs(f0) > 0.001 ? (h0 - th) / f0 : 0.0) + ss.Length * fs + ((_ == null) ? 0.0 : (double)_);

        return true;
    }
}
