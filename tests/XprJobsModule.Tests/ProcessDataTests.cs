/*
 * Tests XprJobsModule against a fresh SQLite process database per test, built by Sample.
 * SettingsForm is driven through Dialogs.Run to check the grid, filters, add, remove, update and
 * material mapping. Settings is called directly to check what its queries return. Edit opens the
 * form on the plain [Process Data] table and always appends a closing step, and expected texts
 * come from the module's own resources through Texts.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using XprJobsModule;
using Xunit;

public class ProcessDataTests
{
    static readonly ResourceManager Texts = new ResourceManager("XprJobsModule.Properties.Resources", typeof(SettingsForm).Assembly);

    // Plasma/Steel at 2 and 5 mm, Laser/Stainless at 1 mm and an all-process, all-material row at 3 mm.
    static Database Sample()
    {
        // Row fills columns from the left and pads the rest with 0. The first row's coefficients
        // run in groups of four after thickness, sigma and the two kerfs: the speed test's 2.800
        // matches 1.0 + 0.5·2 + 0.0·2² + 0.1·2³.
        return new Database()
            .Row("Plasma", "Steel", 2.0, 0.5, 1.2, 1.5, 1.0, 0.5, 0.0, 0.1, 2.0, 0.0, 0.0, 0.0, 3.0, 0.0, 0.0, 0.0, 4.0, 0.0, 0.0, 0.0,
                 5.0, 0.0, 0.0, 0.0, 6.0, 0.0, 0.0, 0.0, -1.0)
            .Row("Plasma", "Steel", 5.0, 0.8)
            .Row("Laser", "Stainless", 1.0, 0.2)
            .Row("*", "*", 3.0);
    }

    static DataGridView Grid(Form form) => Dialogs.Field<DataGridView>(form, "m_ProcessDataGridView");

    static string Box(Form form, string name) => Dialogs.Field<TextBox>(form, name).Text;

    /// <summary>
    /// Reads the named column of every grid row as text, in display order, so the asserts see what
    /// the grid shows rather than what the table stores.
    /// </summary>
    static string[] Column(Form form, string name) => Grid(form).Rows.Cast<DataGridViewRow>().Select(row => row.Cells[name].Value.ToString()).ToArray();

    // The form saves pending edits this way when its question whether to accept them is answered yes.
    static void SavePendingEdits(Form form) => typeof(SettingsForm).GetMethod("m_UpdateDatabaseRecordFunction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { false });

    static void Edit(string path, params (string form, System.Action<Form> act)[] steps)
    {
        // The closing step comes last, so ShowDialog returns only after the test's own steps have
        // run. The empty second argument selects [Process Data], while "B" selects [Process Data -
        // B].
        Dialogs.Run(() => new SettingsForm(path, "").ShowDialog(), steps.Concat(new (string, System.Action<Form>)[] { ("SettingsForm", form => form.Close()) }).ToArray());
    }

    [Fact]
    public void EditListsTheRowsAndUpdateSavesTheEditedBoxOfTheSelectedRecord()
    {
        var db = Sample();
        string[] processes = null, shown = null;
        Edit(db.Path, ("SettingsForm", form =>
        {
            // Read before any selection; the * row shows the all-processes text instead of the
            // star.
            processes = Column(form, "Process");
            // Moving to row 1, the Plasma 5 mm record, fills the edit boxes that Update saves
            // from.
            Grid(form).CurrentCell = Grid(form).Rows[1].Cells[0];
            shown = new[] { Box(form, "m_ProcessSelectEdit"), Box(form, "m_ThicknessSelectEdit"), Box(form, "m_SigmaClearenceEdit") };
            Dialogs.Field<TextBox>(form, "m_SigmaClearenceEdit").Text = "0.9";
            Dialogs.Click(form, "m_UpdateDataItemButton");
        }));

        Assert.Equal(new[] { "Plasma", "Plasma", "Laser", Texts.GetString("StaticStrings_FullProcessSet") }, processes);
        Assert.Equal("Plasma", shown[0]);
        Assert.Equal(new[] { 5.0, 0.8 }, shown.Skip(1).Select(text => double.Parse(text, System.Globalization.CultureInfo.InvariantCulture)));
        // Only the selected 5 mm record changed; the 2 mm record with the same process and
        // material keeps 0.5.
        Assert.Equal(0.9, db.Scalar("SELECT [Sigma Clearence] FROM [Process Data] WHERE [Thickness] = 5"));
        Assert.Equal(0.5, db.Scalar("SELECT [Sigma Clearence] FROM [Process Data] WHERE [Thickness] = 2"));
    }

    [Fact]
    public void QueriesAnswerFromTheMappedMaterialType()
    {
        // St37 is not a Process Data material. The Mapping Material table turns it into Steel, so
        // these queries hit the Plasma/Steel rows.
        var settings = new Settings(Sample().Path, "");

        Assert.Equal("2.800|||2.000|||3.000|||4.000|||5.000|||6.000|||0.000", settings.GetSpeedParameters("Plasma", "St37", 2, 3.5, 0));
        Assert.Equal("197.204|||278.602", settings.GetAngleParameters("Plasma", "St37", 2, 3.5, 0));
        // 1.5 is the row's circle kerf, not its level A kerf of 1.2.
        Assert.Equal(1.5, settings.GetKerfParameter("Plasma", "St37", 2));
        Assert.Equal(0.8, settings.GetSigmaParameter("Plasma", "St37", 5));
        // Plasma comes before Laser, each followed by the separator; the * row adds no entry.
        Assert.Equal("Plasma|||Laser|||", settings.GetProcessStrings());
        // Only Plasma's own thicknesses count; the 3 mm row of the * process is not among them.
        Assert.Equal(new ArrayList { 2.0, 5.0 }, settings.GetThicknessData("Plasma"));
    }

    [Fact]
    public void AngleForARoundHoleFollowsTheCutAngleAndIsHeldAt180And270OnlyPast165Degrees()
    {
        var settings = new Settings(Sample().Path, "");

        Assert.Equal("345.000|||352.500", settings.GetAngleParameters("Plasma", "St37", 5, 3.5, 0));
        Assert.Equal("180.000|||270.000", settings.GetAngleParameters("Plasma", "St37", 2, 3, 0));
    }

    [Fact]
    public void FiltersNarrowTheGridAndTheFirstEntryListsAllRows()
    {
        var db = Sample();
        int[] counts = null;
        string[] materials = null;
        Edit(db.Path, ("SettingsForm", form =>
        {
            var settings = (SettingsForm)form;
            // The first entry is the all-materials text, and the * row's material adds no entry of
            // its own.
            materials = settings.m_MaterialFilterCombo.Items.Cast<string>().ToArray();
            // The filters combine: Plasma keeps 2 rows, 5.000 narrows to 1, and Stainless to 0.
            // Resetting process and thickness keeps only the Stainless filter, which leaves the
            // Laser row, so the * rows match none of these filters.
            settings.m_ProcessFilterCombo.SelectedItem = "Plasma";
            int byProcess = Grid(form).Rows.Count;
            settings.m_ThicknessFilterCombo.SelectedItem = "5.000";
            int byThickness = Grid(form).Rows.Count;
            settings.m_MaterialFilterCombo.SelectedItem = "Stainless";
            int none = Grid(form).Rows.Count;
            settings.m_ProcessFilterCombo.SelectedIndex = 0;
            settings.m_ThicknessFilterCombo.SelectedIndex = 0;
            counts = new[] { byProcess, byThickness, none, Grid(form).Rows.Count };
        }));

        Assert.Equal(new[] { Texts.GetString("StaticStrings_FullMaterialSet"), "Steel", "Stainless" }, materials);
        Assert.Equal(new[] { 2, 1, 0, 1 }, counts);
    }

    [Fact]
    public void AddStoresTheAllTextAsStarAndRemoveDeletesOnlyTheSelectedRecord()
    {
        var db = Sample();
        string added = null;
        Edit(db.Path,
            ("SettingsForm", form => Dialogs.Field<ToolStripMenuItem>(form, "m_AddDataContextMenuItem").PerformClick()),
            ("AddDataRecord", form =>
            {
                var dialog = (AddDataRecord)form;
                // The all-processes text typed here is what the table stores as *.
                dialog.m_ProcessAddRecordCombo.Text = Texts.GetString("StaticStrings_FullProcessSet");
                dialog.m_MaterialAddRecordCombo.Text = "Steel";
                dialog.m_ThicknessAddRecordCombo.Text = "4";
                form.AcceptButton.PerformClick();
            }),
            ("SettingsForm", form =>
            {
                // After Add the new record is selected, and its process box shows the all text
                // again, not the star.
                added = Box(form, "m_ProcessSelectEdit") + " " + Box(form, "m_MaterialSelectEdit");
                Dialogs.Click(form, "m_RemoveDataItemsButton");
            }));

        Assert.Equal(Texts.GetString("StaticStrings_FullProcessSet") + " Steel", added);
        Assert.Equal(4L, db.Scalar("SELECT COUNT(*) FROM [Process Data]"));
        Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM [Process Data] WHERE [Thickness] = 4"));
    }

    [Fact]
    public void AddWithAnEmptyKeyFieldShowsTheFormsMessageAndAddsNothing()
    {
        var db = Sample();
        Edit(db.Path,
            ("SettingsForm", form => Dialogs.Field<ToolStripMenuItem>(form, "m_AddDataContextMenuItem").PerformClick()),
            ("AddDataRecord", form =>
            {
                ((AddDataRecord)form).m_MaterialAddRecordCombo.Text = "Steel";
                ((AddDataRecord)form).m_ThicknessAddRecordCombo.Text = "4";
                // The process field is left empty, so the form refuses the record and nothing is
                // inserted.
                form.AcceptButton.PerformClick();
            }));

        Assert.Equal(new[] { Texts.GetString("StaticStrings_ImpossibleAddNewRecord") }, Dialogs.Messages);
        Assert.Equal(4L, db.Scalar("SELECT COUNT(*) FROM [Process Data]"));
    }

    [Fact]
    public void RemoveAndUpdateOfARowWithoutAReadableKeyTouchNoOtherRecord()
    {
        // A fifth Plasma/Steel row whose thickness is null, so its key cannot be read back.
        var db = Sample().Row("Plasma", "Steel", System.DBNull.Value);
        string selected = null;
        Edit(db.Path, ("SettingsForm", form =>
        {
            Grid(form).CurrentCell = Grid(form).Rows[4].Cells[0];
            selected = Box(form, "m_ProcessSelectEdit") + "|" + Box(form, "m_ThicknessSelectEdit");
            Dialogs.Click(form, "m_RemoveDataItemsButton");
            Dialogs.Field<TextBox>(form, "m_SigmaClearenceEdit").Text = "0.9";
            Dialogs.Click(form, "m_UpdateDataItemButton");
        }));

        Assert.Equal("Plasma|", selected);
        // Neither Remove nor Update touched a record: all five rows remain and none took the sigma
        // 0.9.
        Assert.Equal(5L, db.Scalar("SELECT COUNT(*) FROM [Process Data]"));
        Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM [Process Data] WHERE [Sigma Clearence] = 0.9"));
    }

    [Fact]
    public void SavingPendingEditsOfARowWithoutAReadableKeyTouchesNoOtherRecord()
    {
        var db = Sample().Row("Plasma", "Steel", System.DBNull.Value);
        Edit(db.Path, ("SettingsForm", form =>
        {
            Grid(form).CurrentCell = Grid(form).Rows[4].Cells[0];
            Dialogs.Field<TextBox>(form, "m_SigmaClearenceEdit").Text = "0.9";
            SavePendingEdits(form);
        }));

        Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM [Process Data] WHERE [Sigma Clearence] = 0.9"));
    }

    [Fact]
    public void MaterialMappingInsertsANewNameRetypesAKnownOneAndTheTooltipsShow()
    {
        var db = Sample();
        string[] tips = new string[3];
        System.Action<Form> map = form => Dialogs.Field<ToolStripMenuItem>(form, "m_ChangeMaterialContextMenuItem").PerformClick();
        System.Func<string, string, System.Action<Form>> choose = (type, name) => form =>
        {
            ((AddMaterialRecord)form).m_MaterialTypeRecordCombo.SelectedItem = type;
            ((AddMaterialRecord)form).m_MaterialNameRecordCombo.Text = name;
            form.AcceptButton.PerformClick();
        };
        System.Func<Form, string> materialTip = form => Dialogs.Field<ToolTip>(form, "m_MaterialTypeToolTip").GetToolTip(Dialogs.Field<TextBox>(form, "m_MaterialSelectEdit"));
        // First S235 is mapped to Steel as a new name, then the known St37 is retyped to
        // Stainless; the tooltip is read after each step.
        Edit(db.Path,
            ("SettingsForm", map), ("AddMaterialRecord", choose("Steel", "S235")),
            ("SettingsForm", form => { tips[0] = materialTip(form); map(form); }), ("AddMaterialRecord", choose("Stainless", "St37")),
            ("SettingsForm", form =>
            {
                tips[1] = materialTip(form);
                tips[2] = Dialogs.Field<ToolTip>(form, "m_InfoImageToolTip").GetToolTip(Dialogs.Field<TextBox>(form, "m_ParamC3Point7Edit"));
            }));

        string steel = string.Format(Texts.GetString("StaticStrings_SuccessfullyMapping"), "Steel") + "\n";
        // The tooltip is the resource text with the type, a newline and the quoted names mapped to
        // it. Those are St37 and S235 at first, then only S235 once St37 is Stainless. A
        // coefficient box's info tooltip is its control's name.
        Assert.Equal(new[] { steel + "'St37', 'S235'", steel + "'S235'", "m_ParamC3Point7Edit" }, tips);
        Assert.Equal("Stainless", db.Scalar("SELECT [Material type] FROM [Mapping Material] WHERE [Material] = 'St37'"));
        // St37, X5CrNi and S235 remain: the retype changed a row instead of adding one.
        Assert.Equal(3L, db.Scalar("SELECT COUNT(*) FROM [Mapping Material]"));
    }

    [Fact]
    public void EditOnAMissingTableShowsTheQueryAndTheDatabase()
    {
        var db = Sample();
        bool addEnabled = true;
        Dialogs.Run(() => new SettingsForm(db.Path, "B").ShowDialog(), ("SettingsForm", form => { addEnabled = Dialogs.Field<Button>(form, "m_AddDataItemButton").Enabled; form.Close(); }));

        // The message names the failed query on the suffixed table and the database path, and Add
        // is left disabled.
        Assert.Equal(new[] { string.Format(Texts.GetString("StaticStrings_ExceptionMessage"), "SELECT * FROM [Process Data - B]", db.Path) }, Dialogs.Messages);
        Assert.False(addEnabled);
    }

    [Fact]
    public void EditOnAMissingDatabaseShowsTheErrorAndOffersNoAdd()
    {
        var missing = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "missing-process-data.db");
        bool addEnabled = true;
        Dialogs.Run(() => new SettingsForm(missing, "").ShowDialog(), ("SettingsForm", form => { addEnabled = Dialogs.Field<Button>(form, "m_AddDataItemButton").Enabled; form.Close(); }));

        Assert.Single(Dialogs.Messages);
        Assert.False(addEnabled);
    }

    [Fact]
    public void ChangeMaterialWithoutAMappingTableShowsTheQueryAndTheDatabase()
    {
        var db = Sample();
        // Without the mapping table, the Change material menu item fails on its query.
        db.Run("DROP TABLE [Mapping Material]");
        Edit(db.Path, ("SettingsForm", form => Dialogs.Field<ToolStripMenuItem>(form, "m_ChangeMaterialContextMenuItem").PerformClick()));

        Assert.Equal(new[] { string.Format(Texts.GetString("StaticStrings_ExceptionMessage"), "SELECT * FROM [Mapping Material]", db.Path) }, Dialogs.Messages);
    }

    [Fact]
    public void SpeedAtZeroThicknessIsTheConstantTermAndTextMatchesIgnoreCaseAndPadding()
    {
        // A Plasma/Steel row at 0 mm: the first coefficient group is 1.5, 9, 9, 9 and the second
        // starts with 2.5.
        var db = Sample().Row("Plasma", "Steel", 0.0, 0.0, 0.0, 0.0, 1.5, 9.0, 9.0, 9.0, 2.5);

        // At thickness 0 only each group's constant term remains, and PLASMA and " st37 " still
        // match.
        Assert.Equal("1.500|||2.500|||0.000|||0.000|||0.000|||0.000|||0.000", new Settings(db.Path, "").GetSpeedParameters("PLASMA", " st37 ", 0, 10, 0));
    }

    [Fact]
    public void UnknownMaterialProcessTableOrDatabaseGiveEmptyAnswers()
    {
        var db = Sample();
        var settings = new Settings(db.Path, "");
        var missing = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "missing-process-data.db");

        // S235 has no mapping, so there is no material to look up.
        Assert.Equal("", settings.GetSpeedParameters("Plasma", "S235", 2, 3.5, 0));
        // St37 maps to Steel, but Laser only has a Stainless row, so the kerf is 0.
        Assert.Equal(0, settings.GetKerfParameter("Laser", "St37", 1));
        Assert.Empty(settings.GetThicknessData("Water"));
        Assert.Equal("", new Settings(db.Path, "B").GetProcessStrings());
        // A missing database gives an empty answer and, as the last assert checks, is not created
        // by the query.
        Assert.Equal("", new Settings(missing, "").GetAngleParameters("Plasma", "St37", 2, 3.5, 0));
        Assert.False(System.IO.File.Exists(missing));
    }

    [Fact]
    public void ThicknessRangeIsTheSmallestAndLargestOfTheProcess()
    {
        // A 1 mm row joins the 2 and 5 mm rows; the answer holds only the smallest and the largest
        // thickness.
        var db = Sample().Row("Plasma", "Steel", 1.0);

        Assert.Equal(new ArrayList { 1.0, 5.0 }, new Settings(db.Path, "").GetThicknessData("Plasma"));
    }
}
