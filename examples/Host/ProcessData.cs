using System;
using System.Globalization;
using XprJobsModule;

static partial class Program
{
    // process-data edit <db> [<table-ref>]
    // process-data speed|angle <db> [<table-ref>] <process> <material> <thickness> <diameter> <elongate>
    // process-data kerf|sigma <db> [<table-ref>] <process> <material> <thickness>
    // process-data processes <db> [<table-ref>]
    // process-data thickness <db> [<table-ref>] <process>
    static int ProcessData(string[] args)
    {
        int count;
        switch (args[1])
        {
            case "edit": case "processes": count = 0; break;
            case "thickness": count = 1; break;
            case "kerf": case "sigma": count = 3; break;
            case "speed": case "angle": count = 5; break;
            default: return 2;
        }
        // The table reference is there when one more argument than the query takes is given.
        var tableRef = args.Length > 3 + count ? args[3] : "";
        var first = args.Length - count;
        Func<int, double> number = i => double.Parse(args[first + i], CultureInfo.InvariantCulture);
        var settings = new Settings(args[2], tableRef);
        switch (args[1])
        {
            case "edit": new SettingsForm(args[2], tableRef).ShowDialog(); break;
            case "speed": Console.WriteLine(settings.GetSpeedParameters(args[first], args[first + 1], number(2), number(3), number(4))); break;
            case "angle": Console.WriteLine(settings.GetAngleParameters(args[first], args[first + 1], number(2), number(3), number(4))); break;
            case "kerf": Console.WriteLine(settings.GetKerfParameter(args[first], args[first + 1], number(2)).ToString(CultureInfo.InvariantCulture)); break;
            case "sigma": Console.WriteLine(settings.GetSigmaParameter(args[first], args[first + 1], number(2)).ToString(CultureInfo.InvariantCulture)); break;
            case "processes": Console.WriteLine(settings.GetProcessStrings()); break;
            case "thickness": foreach (double value in settings.GetThicknessData(args[first])) Console.WriteLine(value.ToString(CultureInfo.InvariantCulture)); break;
        }
        return 0;
    }
}
