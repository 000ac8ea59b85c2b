// Example host verb "macro": the CAD hands the add-on a polyline and reads back the cut vertices.
using System;
using System.Globalization;
using System.Linq;
using MFCMIFC80;

static partial class Program
{
    static int Macro(string[] args)
    {
        switch (args[1])
        {
            case "cut":
                var points = args.Skip(3).Select(a => a.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray())
                    .Select(v => new SPoint(v[0], v[1], v[2])).ToArray();
                using (var macro = new MacroScriptsExtension(points))
                {
                    var vertices = macro.GetCuttingElementIterator(double.Parse(args[2], CultureInfo.InvariantCulture));
                    while (vertices.MoveNext())
                        Console.WriteLine(vertices.Current.OuterXml);
                }
                return 0;
        }
        return 2;
    }
}
