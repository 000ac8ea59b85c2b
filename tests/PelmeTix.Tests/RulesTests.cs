using Xunit;

// The rules Library.Calculations applies to each command. The #TIME module adds V[NONAME].THIS to
// Time_Summary, so it shows which value a command saw.
public class RulesTests
{
    static string Calc(string nc, string parameters, string procedures)
    {
        return new PelmeTix.Library().Calculations(nc, "<Configuration><Parameters>" + parameters + "</Parameters><Procedures>"
            + procedures.Replace("<Script/>", "<Script function=\"_#TIME : Statistics.Interface.IStatisticSingleModule\"/>")
            + "</Procedures></Configuration>");
    }

    static string Noname(string keyword)
    {
        return "<Parameter><Type>Time</Type><Keyword>" + keyword + "</Keyword><Reference>V[NONAME].THIS</Reference></Parameter>";
    }

    static string Depend(string type, string value = null)
    {
        return "<Dependences><Dependence type=\"" + type + "\"" + (value == null ? "" : " value=\"" + value + "\"")
            + "><Reference>V[NONAME].THIS</Reference></Dependence></Dependences>";
    }

    [Fact]
    public void DependsUpdateKeepTheValueIgnoreRestoresItAssignSetsIt()
    {
        string result = Calc("SET T2\nADD\nONCE T7\nADD\nFIX\nADD\n", Noname("T"),
            "<Procedure><Keyword>SET</Keyword>" + Depend("update") + "<Script/></Procedure>"
            + "<Procedure><Keyword>ONCE</Keyword>" + Depend("ignore") + "<Script/></Procedure>"
            + "<Procedure><Keyword>FIX</Keyword>" + Depend("assign", "4") + "<Script/></Procedure>"
            + "<Procedure><Keyword>ADD</Keyword><Script/></Procedure>");

        // 2 + 2, then 7 for ONCE only + 2, then 4 + 4
        Assert.Contains("(Time_Summary 21.000)", result);
    }

    [Fact]
    public void IdlePerAmountIsAddedOnEveryAmountthCallAndAmountZeroDisablesIt()
    {
        string result = Calc("P\nP\nP\nP\nP\nP\nP\nQ\nQ\n", "",
            "<Procedure><Keyword>P</Keyword><Idle>1</Idle><IdlePerAmount><Idle>10</Idle><Amount>3</Amount></IdlePerAmount></Procedure>"
            + "<Procedure><Keyword>Q</Keyword><Idle>1</Idle><IdlePerAmount><Idle>10</Idle><Amount>0</Amount></IdlePerAmount></Procedure>");

        Assert.Contains("(Time_Summary 29.000)", result);
    }

    [Fact]
    public void TriggerOfTheMostRecentEarlierCommandAddsItsTimes()
    {
        string result = Calc("B\nA\nB\nB\nA\nB\n", "",
            "<Procedure><Keyword>A</Keyword></Procedure>"
            + "<Procedure><Keyword>B</Keyword><Triggers><Trigger keyword=\"A\" idle=\"3\"><IdlePerAmount><Idle>10</Idle><Amount>2</Amount>"
            + "</IdlePerAmount></Trigger><Trigger keyword=\"B\" idle=\"0\"/></Triggers></Procedure>");

        // A before B twice: 3 + 3, and the second time the extra 10
        Assert.Contains("(Time_Process_Changes 16.000)", result);
    }

    [Fact]
    public void KeywordWithDotsPassesTheMiddleTextAndAnUnparsableValueKeepsThePreviousOne()
    {
        string result = Calc("WAIT(4)\nWAIT(X)\n", Noname("..."),
            "<Procedure><Keyword>WAIT(...)</Keyword>" + Depend("update") + "<Script/></Procedure>");

        Assert.Contains("(Time_Summary 8.000)", result);
    }

    [Fact]
    public void ParameterFormsWithIndexAndSeparatorGiveTheValue()
    {
        string result = Calc("SET P12=5\nSET P3\nSET PX=9\n", Noname("P"),
            "<Procedure><Keyword>SET</Keyword>" + Depend("update") + "<Script/></Procedure>");
        string text = Calc("M11 T=AB CD\nM11 TXY\n", "<Parameter><Type>StringValue</Type><Keyword>T</Keyword><Reference>V[TEXT].THIS</Reference></Parameter>",
            "<Procedure><Keyword>M11</Keyword><Dependences><Dependence type=\"update\"><Reference>V[TEXT].THIS</Reference></Dependence></Dependences>"
            + "<Script function=\"_M11 : Statistics.Interface.IStatisticSingleModule\"/></Procedure>");

        // "PX=9" has a letter before the separator, so "X=9" does not parse and 3 stays
        Assert.Contains("(Time_Summary 11.000)", result);
        // a string needs the separator: "TXY" is skipped and "AB CD" stays
        Assert.Contains("(Number_Character 10)", text);
    }

    // G01, G02 and G03 run their motion modules with the given acceleration and deceleration.
    static string Motion(string nc, string acceleration, string deceleration)
    {
        string motion = "<Dependences><Dependence type=\"update\"><Reference>V[X].THIS</Reference></Dependence>"
            + "<Dependence type=\"update\"><Reference>V[Y].THIS</Reference></Dependence><Dependence type=\"ignore\"><Reference>V[I].THIS</Reference></Dependence>"
            + "<Dependence type=\"ignore\"><Reference>V[J].THIS</Reference></Dependence><Dependence type=\"update\"><Reference>V[F].THIS</Reference></Dependence>"
            + "<Dependence type=\"assign\" value=\"" + acceleration + "\"><Reference>V[F].ACCELERATION</Reference></Dependence>"
            + "<Dependence type=\"assign\" value=\"" + deceleration + "\"><Reference>V[F].DECELERATION</Reference></Dependence></Dependences>";
        string parameters = "";
        foreach (string axis in new[] { "X", "Y", "I", "J", "F" })
            parameters += "<Parameter><Type>Length</Type><Keyword>" + axis + "</Keyword><Reference>V[" + axis + "].THIS</Reference></Parameter>";
        parameters += "<Parameter><Type>LengthAcceleration</Type><Reference>V[F].ACCELERATION</Reference></Parameter>"
            + "<Parameter><Type>LengthAcceleration</Type><Reference>V[F].DECELERATION</Reference></Parameter>";
        string procedures = "";
        foreach (string g in new[] { "G01", "G02", "G03" })
            procedures += "<Procedure><Keyword>" + g + "</Keyword>" + motion + "<Script function=\"_" + g + " : Statistics.Interface.IStatisticSingleModule\"/></Procedure>";

        return Calc(nc, parameters, procedures);
    }

    // Two moves of about 10 mm in one direction with acceleration 100 mm/s² and no deceleration:
    // the first counts 0.1 s at full feed, the second adds the ramp from 0 to 44.7 mm/s, 0.447 s.
    [Theory]
    [InlineData("G01 X10 F6000\nG01 X20\n", "(Time_Traverse 0.547)")]
    [InlineData("G02 I1.6 J0 F6000\nG02 I1.6 J0\n", "(Time_Traverse 0.549)")]
    [InlineData("G03 I1.6 J0 F6000\nG03 I1.6 J0\n", "(Time_Traverse 0.549)")]
    public void MotionWithAccelerationOnlyRampsUpThroughTheChain(string nc, string expected)
    {
        Assert.Contains(expected, Motion(nc, "100", "0"));
    }

    // Moves of 10 mm (full circles of 10.053 mm) at 100 mm/s; the chain's time is the sum of its
    // segments' ramps, with every entry speed capped by what a and d allow.
    [Theory]
    // a = 100 only, forward and back again: the entry after the reversal (speed 0) is capped at
    // sqrt(2·10·100) = 44.72, so 0.1 + 0.447 + 0.1 s.
    [InlineData("G01 X10 F6000\nG01 X0\nG01 X-10\n", "100", "0", "(Time_Traverse 0.647)")]
    [InlineData("G02 I1.6 J0 F6000\nG02 I-1.6 J0\nG02 I-1.6 J0\n", "100", "0", "(Time_Traverse 0.649)")]
    [InlineData("G03 I1.6 J0 F6000\nG03 I-1.6 J0\nG03 I-1.6 J0\n", "100", "0", "(Time_Traverse 0.649)")]
    // d = 100 only, 50 then 100 mm/s: entry 44.72; 7.5 mm at 50 mm/s plus 0.053 s down to 44.72,
    // then 0.447 s down to 0: 0.65 s.
    [InlineData("G01 X10 F3000\nG01 X20 F6000\n", "0", "100", "(Time_Traverse 0.650)")]
    [InlineData("G02 I1.6 J0 F3000\nG02 I1.6 J0 F6000\n", "0", "100", "(Time_Traverse 0.652)")]
    [InlineData("G03 I1.6 J0 F3000\nG03 I1.6 J0 F6000\n", "0", "100", "(Time_Traverse 0.652)")]
    // a = 1000, d = 100, three moves on and one back: entries 0, 63.25, 44.72, 0 give 0.180 +
    // 0.185 + 0.447 + 0.469 s.
    [InlineData("G01 X10 F6000\nG01 X20\nG01 X30\nG01 X20\n", "1000", "100", "(Time_Traverse 1.281)")]
    [InlineData("G02 I1.6 J0 F6000\nG02 I1.6 J0\nG02 I1.6 J0\nG02 I-1.6 J0\n", "1000", "100", "(Time_Traverse 1.285)")]
    [InlineData("G03 I1.6 J0 F6000\nG03 I1.6 J0\nG03 I1.6 J0\nG03 I-1.6 J0\n", "1000", "100", "(Time_Traverse 1.285)")]
    public void MotionCapsEveryEntrySpeedOfTheChain(string nc, string acceleration, string deceleration, string expected)
    {
        Assert.Contains(expected, Motion(nc, acceleration, deceleration));
    }
}
