/*
 * Exercises the PelmeTix library the way its callers use it. Calculations run through the separate
 * Host.exe under mono, and the tests compare what it prints. Settings edits script the library's
 * dialogs through Dialogs.Run, then check both the returned configuration XML and the messages
 * collected in Dialogs.Messages. Third-party and script modules are compiled at run time, then
 * loaded by the library from a file path. Folder and Shipped are read once and shared by all
 * tests.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PelmeTix;
using Xunit;

public class StatisticsJobsTests
{
    /// <summary>
    /// CodeBase is the assembly's load location as a file URI, and LocalPath turns it into a file
    /// system path. Host.exe and Statistics.Production.xml must sit in that same folder.
    /// </summary>
    static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(Library).Assembly.CodeBase).LocalPath);
    /// <summary>
    /// Read once so the Cancel tests can use Assert.Same: the library must hand back this exact
    /// string instance, and an equal copy would fail.
    /// </summary>
    static readonly string Shipped = File.ReadAllText(Path.Combine(Folder, "Statistics.Production.xml"));

    // Runs the example host next to the test, as the CAD program would start the library.
    static string Host(string verb, params string[] files)
    {
        // Each path is quoted so spaces survive: files /tmp/a and /tmp/b give the arguments
        // Host.exe statistics calc "/tmp/a" "/tmp/b". UseShellExecute must be false for standard
        // output to be redirected.
        var start = new ProcessStartInfo("mono", "Host.exe statistics " + verb + " \"" + string.Join("\" \"", files) + "\"")
        { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true };
        using (Process host = Process.Start(start))
        {
            // a message box would keep the host waiting
            if (!host.WaitForExit(60000)) host.Kill();
            // After a kill, the output written up to that point is still read. A host stuck on a
            // dialog therefore fails the comparison instead of hanging the run.
            return host.StandardOutput.ReadToEnd();
        }
    }

    static string Temp(string text)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void CalcWithoutConfigurationUsesTheShippedFile()
    {
        string nc = "G00 X10 Y0\nM07\nG01 X110 F6000\nG02 X110 Y0 I10 J0\nG03 X90 Y0 I-10 J0\nM09\nM11 T=AB C\nM07\nM18 D3\n#TIME 5\n";

        // Only the NC file is passed, so the host gets no configuration argument and the expected
        // text is what the shipped file gives. Entries come sorted by name, with lengths and times
        // to three decimals and counts as whole numbers.
        string result = Host("calc", Temp(nc));

        // 100 mm straight, a full circle and a half circle of radius 10; M07 after M09 and M09 after
        // M07 each add the 3 s switch time; idles of M07 (1 s, twice) and M09 (0.5 s); 5 s of #TIME.
        Assert.Equal("(PRODUCTION DATA)\n(Length_Cutting 194.248)\n(Length_Cutting_Straight 194.248)\n(Length_Traverse 10.000)\n"
            + "(Number_Activations 5)\n(Number_Character 4)\n(Number_Drilling 1)\n(Number_Piercing 2)\n(Time_Activation_Cutting 6.300)\n"
            + "(Time_Activation_Drilling 0.750)\n(Time_Activation_Marking 1.300)\n(Time_Cutting 2.192)\n(Time_Drilling 1.500)\n"
            + "(Time_Marking 0.800)\n(Time_Process_Changes 6.000)\n(Time_Summary 26.542)\n(Time_Traverse 0.200)\n(/PRODUCTION DATA)\n", result);
    }

    [Fact]
    public void CalcWithoutConfigurationFileShowsTheLibrarysMessage()
    {
        var library = new Library();
        // A data folder that does not exist leaves the library no shipped file to fall back on
        // when the configuration passed in is empty.
        library.SetLibraryDataFolder("/nonexistent");

        string result = Dialogs.Run(() => library.Calculations("G00 X1", ""));

        // Instead of result lines the answer is an empty string, and exactly one message was
        // shown: the missing-configuration text.
        Assert.Equal("", result);
        Assert.Equal(new[] { PelmeTix.Properties.Resources.ConfigurationFileMissingOrWrong }, Dialogs.Messages);
    }

    [Fact]
    public void SettingsEditsCommandsAndVariablesThroughTheDialogs()
    {
        // The steps follow the forms in the order they open. Row 6 (M09) gets a trigger on G00 and
        // an assign dependence on the rapid feed rate, the Parameters tab gets a new Z parameter,
        // and OK on the summary returns the edited XML.
        string result = Dialogs.Run(() => new Library().Settings(Shipped),
            ("SummaryForm", f => Dialogs.DoubleClick(f, "m_ProceduresListView", 6)),        // M09
            ("ProceduresForm", f => Dialogs.Click(f, "m_TriggerAppendButton")),
            ("TriggerProcedureForm", f =>
            {
                // Combo items read keyword, " / ", then the description. A command without a
                // description shows as "M12 / " in a later test.
                Dialogs.Field<ComboBox>(f, "m_LastComboBox").SelectedItem = "G00 / Rapid traverse";
                Dialogs.Set(f, "m_IdleEdit", "1.5"); Dialogs.Set(f, "m_IdleAmountEdit", "0"); Dialogs.Set(f, "m_AmountEdit", "0");
                Dialogs.Click(f, "m_OKButton");
            }),
            ("ProceduresForm", f => Dialogs.Click(f, "m_DependAppendButton")),
            ("DependsProcedureForm", f =>
            {
                Dialogs.Field<ComboBox>(f, "m_ParameterComboBox").SelectedItem = "V[F].RAPID / Rapid feed rate";
                Dialogs.Field<ComboBox>(f, "m_ParameterTypeComboBox").SelectedItem = "assign";
                Dialogs.Set(f, "m_ParameterValueEdit", "5000");
                Dialogs.Click(f, "m_OKButton");
            }),
            ("ProceduresForm", f => Dialogs.Click(f, "m_OKButton")),
            ("SummaryForm", f => { Dialogs.Field<TabControl>(f, "m_ConfigurationTabControl").SelectedIndex = 1; Dialogs.Click(f, "m_AddItemButton"); }),
            ("ParametersForm", f =>
            {
                Dialogs.Set(f, "m_KeywordEdit", "Z"); Dialogs.Set(f, "m_ReferenceEdit", "V[Z].THIS");
                Dialogs.Field<ComboBox>(f, "m_TypeComboBox").SelectedItem = "Length";
                Dialogs.Click(f, "m_OKButton");
            }),
            ("SummaryForm", f => Dialogs.Click(f, "m_OKButton")));

        Assert.Contains("<Trigger keyword=\"G00\" idle=\"1.500\" />", result);
        // The typed 5000 comes back as 5000.000, while a NumberValue dependence typed as 5.00
        // comes back as 5 in a later test.
        Assert.Contains("<Dependence type=\"assign\" value=\"5000.000\"><Reference>V[F].RAPID</Reference>", result);
        Assert.Contains("<Type>Length</Type><Keyword>Z</Keyword><Reference>V[Z].THIS</Reference>", result);
        Assert.Empty(Dialogs.Messages);
    }

    [Fact]
    public void SettingsCancelReturnsTheInput()
    {
        string result = Dialogs.Run(() => new Library().Settings(Shipped),
            ("SummaryForm", f => { Dialogs.Field<ListView>(f, "m_ProceduresListView").Items[0].Selected = true; Dialogs.Click(f, "m_DeleteItemButton"); }),
            ("SummaryForm", f => Dialogs.Click(f, "m_CancelButton")));

        // Same checks reference equality: after the deletion, Cancel returns the very input string
        // rather than a rebuilt copy.
        Assert.Same(Shipped, result);
    }

    [Fact]
    public void SettingsRejectsBadEntriesWithTheDialogsMessages()
    {
        // A dialog that refuses OK stays open, which is why ProcessesForm and TriggerProcedureForm
        // each appear twice in a row. The refusals are: no keyword, then keyword M30 with idle
        // abc, then a trigger with no earlier command chosen.
        string result = Dialogs.Run(() => new Library().Settings(Shipped),
            ("SummaryForm", f => Dialogs.Click(f, "m_AddItemButton")),
            ("ProceduresForm", f => { Dialogs.Set(f, "m_IdleEdit", "0"); Dialogs.Click(f, "m_OKButton"); }),
            ("ProceduresForm", f => { Dialogs.Set(f, "m_KeywordEdit", "M30"); Dialogs.Set(f, "m_IdleEdit", "abc"); Dialogs.Click(f, "m_OKButton"); }),
            ("ProceduresForm", f => Dialogs.Click(f, "m_TriggerAppendButton")),
            ("TriggerProcedureForm", f =>
            {
                // Index -1 clears the selection, so the trigger has no command to refer to.
                Dialogs.Field<ComboBox>(f, "m_LastComboBox").SelectedIndex = -1;
                Dialogs.Set(f, "m_IdleEdit", "1"); Dialogs.Set(f, "m_IdleAmountEdit", "0"); Dialogs.Set(f, "m_AmountEdit", "0");
                Dialogs.Click(f, "m_OKButton");
            }),
            ("TriggerProcedureForm", f => Dialogs.Click(f, "m_CancelButton")),
            ("ProceduresForm", f => Dialogs.Click(f, "m_CancelButton")),
            ("SummaryForm", f => Dialogs.Click(f, "m_CancelButton")));

        Assert.Same(Shipped, result);
        // Each refusal added one message, in the order the steps caused them, and cancelling all
        // three dialogs left the input untouched.
        Assert.Equal(new[] { PelmeTix.Properties.Resources.EmptyProcedureKeyword, PelmeTix.Properties.Resources.WrongProcedureIdle,
            PelmeTix.Properties.Resources.WrongProcedureTriggerFormat }, Dialogs.Messages);
    }

    // A parameter without a reference, a command without a keyword, a text parameter whose
    // reference is in lower case and a dependence on a parameter that is not there.
    static readonly string Loose = "<Configuration><Parameters>"
        + "<Parameter><Type>NumberValue</Type><Keyword>N</Keyword><Reference>V[COUNT].THIS</Reference></Parameter>"
        + "<Parameter><Type>StringValue</Type><Keyword>T</Keyword><Reference>v[text].this</Reference></Parameter>"
        + "<Parameter><Type>Time</Type><Keyword>Q</Keyword></Parameter>"
        + "</Parameters><Procedures><Procedure><Relevance>No keyword</Relevance></Procedure>"
        + "<Procedure><Keyword>M11</Keyword><Dependences><Dependence type=\"assign\" value=\"AB CD\"><Reference>V[TEXT].THIS</Reference></Dependence>"
        + "<Dependence type=\"assign\" value=\"1\"><Reference>V[GONE].THIS</Reference></Dependence></Dependences></Procedure>"
        + "<Procedure><Keyword>M12</Keyword></Procedure></Procedures></Configuration>";

    // Clicks OK and, should the dialog refuse it, Cancel, so the run goes on to its checks.
    static void Confirm(Form form)
    {
        Dialogs.Click(form, "m_OKButton");
        // A refusal has already put its message into Dialogs.Messages, so callers still fail on
        // their Assert.Empty. Cancel only closes the dialog so the next step can run.
        if (form.DialogResult != DialogResult.OK) Dialogs.Click(form, "m_CancelButton");
    }

    [Fact]
    public void SettingsListsWhatItCanAndKeepsATextValueWhole()
    {
        // The command without a keyword is not listed, so row 0 of the summary is M11, and row 0
        // of its dependences is the text assign AB CD.
        string result = Dialogs.Run(() => new Library().Settings(Loose),
            ("SummaryForm", f => Dialogs.DoubleClick(f, "m_ProceduresListView", 0)),           // M11
            ("ProceduresForm", f => Dialogs.DoubleClick(f, "m_DependListView", 0)),
            ("DependsProcedureForm", Confirm),
            ("ProceduresForm", Confirm),
            ("SummaryForm", f => Dialogs.Click(f, "m_OKButton")));

        // The value keeps its space after both dialogs were confirmed. The reference stays in the
        // dependence's upper case, though the parameter's own reference is lower case.
        Assert.Contains("<Dependence type=\"assign\" value=\"AB CD\"><Reference>V[TEXT].THIS</Reference>", result);
        Assert.Empty(Dialogs.Messages);
    }

    [Fact]
    public void SettingsTakesTheNumbersItsChecksAcceptAndNeedsNoExtraTimeWhenItIsOff()
    {
        string result = Dialogs.Run(() => new Library().Settings(Loose),
            ("SummaryForm", f => Dialogs.Click(f, "m_AddItemButton")),
            ("ProceduresForm", f => { Dialogs.Set(f, "m_KeywordEdit", "M30"); Dialogs.Set(f, "m_IdleEdit", "2"); Dialogs.Click(f, "m_TriggerAppendButton"); }),
            ("TriggerProcedureForm", f => { Dialogs.Set(f, "m_IdleEdit", "1"); Confirm(f); }),                  // M11, extra time off
            ("ProceduresForm", f => Dialogs.Click(f, "m_TriggerAppendButton")),
            ("TriggerProcedureForm", f =>
            {
                Dialogs.Field<ComboBox>(f, "m_LastComboBox").SelectedItem = "M12 / ";
                Dialogs.Field<CheckBox>(f, "m_IdleAmountCheckBox").Checked = true;
                // The check accepts 1,000 with its group separator and saves it as 1000. The
                // ticked box above is what makes this trigger carry an IdlePerAmount element.
                Dialogs.Set(f, "m_IdleEdit", "1"); Dialogs.Set(f, "m_IdleAmountEdit", "2"); Dialogs.Set(f, "m_AmountEdit", "1,000");
                Confirm(f);
            }),
            ("ProceduresForm", f => Dialogs.Click(f, "m_DependAppendButton")),
            ("DependsProcedureForm", f =>
            {
                Dialogs.Field<ComboBox>(f, "m_ParameterComboBox").SelectedItem = "V[COUNT].THIS / ";
                Dialogs.Field<ComboBox>(f, "m_ParameterTypeComboBox").SelectedItem = "assign";
                Dialogs.Set(f, "m_ParameterValueEdit", "5.00");
                Confirm(f);
            }),
            ("ProceduresForm", Confirm),
            ("SummaryForm", f => Dialogs.Click(f, "m_OKButton")));

        Assert.Contains("<Keyword>M30</Keyword>", result);
        Assert.Contains("<Dependence type=\"assign\" value=\"5\"><Reference>V[COUNT].THIS</Reference>", result);
        Assert.Contains("<Trigger keyword=\"M11\" idle=\"1.000\" />", result);
        Assert.Contains("<Trigger keyword=\"M12\" idle=\"1.000\"><IdlePerAmount><Idle>2.000</Idle><Amount>1000</Amount></IdlePerAmount></Trigger>", result);
        Assert.Empty(Dialogs.Messages);
    }

    // The caller's own third-party module, built here from source.
    static string ThirdPartyModule()
    {
        // The assembly goes to a fixed name in the temp folder and is compiled against System.dll
        // and the assembly that declares IProcedures.
        var parameters = new CompilerParameters { OutputAssembly = Path.Combine(Path.GetTempPath(), "ThirdPartyModule.dll") };
        parameters.ReferencedAssemblies.Add("System.dll");
        parameters.ReferencedAssemblies.Add(typeof(PelmeTix.Interface.IProcedures).Assembly.Location);
        // Settings leaves a marker in the current AppDomain so its run can be seen from here.
        // Calculations stores the count of newline-separated pieces under Number_Lines.
        CompilerResults compiled = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(parameters,
            "public class Lines : PelmeTix.Interface.IProcedures {"
            + " public void Settings() { System.AppDomain.CurrentDomain.SetData(\"ThirdPartySettings\", \"shown\"); }"
            + " public void Calculations(string nc, System.Collections.SortedList results) { results[\"Number_Lines\"] = nc.Split('\\n').Length; } }");
        Assert.False(compiled.Errors.HasErrors);
        return parameters.OutputAssembly;
    }

    [Fact]
    public void ThirdPartyModuleShowsItsSettingsAndCalculates()
    {
        string module = ThirdPartyModule();

        Assert.Null(new Library().SettingsThirdParty(module));
        Assert.Equal("shown", AppDomain.CurrentDomain.GetData("ThirdPartySettings"));
        // G00\nG01 splits into 2 pieces. The library's answer wraps them in the PRODUCTION DATA
        // markers but, unlike the host's printed output, has no final newline.
        Assert.Equal("(PRODUCTION DATA)\n(Number_Lines 2)\n(/PRODUCTION DATA)", new Library().CalculationsThirdParty("G00\nG01", module));
    }

    [Fact]
    public void ThirdPartyMissingOrWrongModuleGivesTheLibrarysAnswer()
    {
        string wrong = typeof(Library).Assembly.Location;

        var library = new Library();

        // new string[2] is two nulls: both calls answer null, and each showed the missing-or-wrong
        // message.
        Assert.Equal(new string[2], Dialogs.Run(() => new[] { library.SettingsThirdParty("/nonexistent/module.dll"), library.SettingsThirdParty(wrong) }));
        Assert.Equal(new[] { PelmeTix.Properties.Resources.ModuleMissingOrWrong, PelmeTix.Properties.Resources.ModuleMissingOrWrong }, Dialogs.Messages);
        Assert.Equal("", library.CalculationsThirdParty("G00", "/nonexistent/module.dll"));
        Assert.Equal("", library.CalculationsThirdParty("G00", wrong));
    }

    [Fact]
    public void ScriptSourceIsCompiledAndRunsInCalc()
    {
        // The Script element carries C# source in CDATA. The class adds 1.5 to Time_Dwell on each
        // call and treats a missing entry as 0 on the first call.
        string config = "<Configuration><Parameters/><Procedures><Procedure><Keyword>DWELL</Keyword><Idle>0</Idle><Script><![CDATA["
            + "public class Dwell : PelmeTix.Interface.ISingleModule {"
            + " public bool Name(out string name) { name = \"Dwell\"; return true; }"
            + " public bool SingleCalculation(System.Collections.SortedList i, System.Collections.SortedList e) {"
            + " e[\"Time_Dwell\"] = 1.5 + (e[\"Time_Dwell\"] == null ? 0.0 : (double)e[\"Time_Dwell\"]); return true; } }"
            + "]]></Script></Procedure></Procedures></Configuration>";

        string result = Host("calc", Temp("DWELL\nDWELL\n"), Temp(config));

        // Two DWELL lines give 1.5 + 1.5 = 3.000. With idle 0 the summary and process-change times
        // stay 0.000, so the script's value is not counted into Time_Summary.
        Assert.Equal("(PRODUCTION DATA)\n(Time_Dwell 3.000)\n(Time_Process_Changes 0.000)\n(Time_Summary 0.000)\n(/PRODUCTION DATA)\n", result);
    }
}
