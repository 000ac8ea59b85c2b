/*
 * Builds a Statistics configuration XML as strings and checks the production report that
 * PelmeTix.Library.Calculations gives for a short NC program. Parameter, Procedure, Update and
 * Assign each write one XML element. A procedure lists its dependences and names its module
 * through the Script function attribute. The test puts nine procedures (G00 to G03, M07, M09, M11,
 * M18, #TIME) into the configuration and compares the whole report text.
 */
using System.Linq;
using Xunit;

public class CalculationsTests
{
    /// <summary>
    /// A null keyword leaves out the Keyword element, as for the rapid feed rate and lifter time,
    /// which no NC word sets.
    /// </summary>
    static string Parameter(string type, string keyword, string reference)
    {
        return "<Parameter><Type>" + type + "</Type>" + (keyword == null ? "" : "<Keyword>" + keyword + "</Keyword>")
            + "<Reference>" + reference + "</Reference></Parameter>";
    }

    /// <summary>
    /// The module name gets a leading underscore in the Script function attribute.
    /// </summary>
    static string Procedure(string keyword, string module, params string[] depends)
    {
        return "<Procedure><Keyword>" + keyword + "</Keyword><Dependences>" + string.Concat(depends)
            + "</Dependences><Script function=\"_" + module + " : Statistics.Interface.IStatisticSingleModule\"/></Procedure>";
    }

    /// <summary>
    /// An update dependence names a parameter reference the procedure updates.
    /// </summary>
    static string Update(string reference)
    {
        return "<Dependence type=\"update\"><Reference>" + reference + "</Reference></Dependence>";
    }

    /// <summary>
    /// An assign dependence stores a fixed value into the referenced parameter.
    /// </summary>
    static string Assign(string reference, string value)
    {
        return "<Dependence type=\"assign\" value=\"" + value + "\"><Reference>" + reference + "</Reference></Dependence>";
    }

    [Fact]
    public void CalculationsRunsTheNineModulesOfTheConfiguration()
    {
        // G00 to G03 share these updates of the coordinates, centre offsets and feed. G00 also
        // assigns the rapid feed.
        string[] motion = { Update("V[X].THIS"), Update("V[Y].THIS"), Update("V[I].THIS"), Update("V[J].THIS"), Update("V[F].THIS") };
        string config = "<Configuration><Parameters>"
            + Parameter("Length", "X", "V[X].THIS") + Parameter("Length", "Y", "V[Y].THIS")
            + Parameter("Length", "I", "V[I].THIS") + Parameter("Length", "J", "V[J].THIS")
            + Parameter("LengthRate", "F", "V[F].THIS") + Parameter("LengthRate", null, "V[F].RAPID")
            + Parameter("StringValue", null, "V[PROCESS].TYPE") + Parameter("Time", null, "V[LIFTER].TIME")
            + Parameter("StringValue", "...", "V[TEXT].THIS") + Parameter("Time", "...", "V[NONAME].THIS")
            + "</Parameters><Procedures>"
            + Procedure("G00", "G00", motion.Concat(new[] { Assign("V[F].RAPID", "6000") }).ToArray())
            + Procedure("G01", "G01", motion) + Procedure("G02", "G02", motion) + Procedure("G03", "G03", motion)
            + Procedure("M07", "M07", Assign("V[LIFTER].TIME", "0.5")) + Procedure("M09", "M09")
            + Procedure("M11", "M11", Update("V[TEXT].THIS")) + Procedure("M18", "M18", Assign("V[PROCESS].TYPE", "cutting"))
            + Procedure("#TIME", "#TIME", Update("V[NONAME].THIS"))
            + "</Procedures></Configuration>";
        // One rapid move, then a straight move and two arcs, with M07, M09, M11 HELLO and #TIME 2
        // in between.
        string nc = "G00 X100 Y0\nM07\nM18\nG01 X100 Y50 F600\nG02 X100 Y150 I0 J50\nG03 X100 Y50 I0 J-50\nM09\nM11 HELLO\n#TIME 2\n";

        // 50 + 2π × 50 = 364.159 mm at 600 mm/min gives 36.416 s. The summary is 36.416 + 1
        // traverse + 1 + 1 activation + 2 = 41.416. Number_Character 5 matches the five letters of
        // HELLO.
        string result = new PelmeTix.Library().Calculations(nc, config);

        // 50 mm straight and two half circles of radius 50 at 600 mm/min; 100 mm rapid at 6000 mm/min;
        // four activations of 0.5 s; two seconds from #TIME.
        Assert.Equal("(PRODUCTION DATA)\n(Length_Cutting 364.159)\n(Length_Cutting_Straight 364.159)\n(Length_Traverse 100.000)\n"
            + "(Number_Activations 4)\n(Number_Character 5)\n(Number_Piercing 1)\n(Time_Activation_Cutting 1.000)\n"
            + "(Time_Activation_Marking 1.000)\n(Time_Cutting 36.416)\n(Time_Marking 0.000)\n(Time_Process_Changes 0.000)\n"
            + "(Time_Summary 41.416)\n(Time_Traverse 1.000)\n(/PRODUCTION DATA)", result);
    }
}
