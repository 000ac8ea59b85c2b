// Example host: plays the CAD program's part for the add-on parts, one verb per job.
using System;
using System.IO;

static partial class Program
{
    /// <summary>
    /// The property-pane verb runs a Windows Forms message loop, which needs the main thread in a
    /// single-threaded apartment.
    /// </summary>
    [STAThread]
    static int Main(string[] args)
    {
        // With no arguments the switch gets "", which matches no verb and falls through to the
        // usage text. Verbs are matched case-sensitively.
        switch (args.Length > 0 ? args[0] : "")
        {
            case "statistics": return Statistics(args);
            case "macro": return Macro(args);
            case "property-pane": return Pane(args);
            case "milling": return Milling(args);
            case "process-data": return ProcessData(args);
        }
        // Exit code 2 marks a usage error, here and for an unknown statistics sub-verb.
        Console.Error.WriteLine("usage: Host.exe statistics calc <nc-file> [<config-file>]\n       Host.exe statistics settings [<config-file>]\n       Host.exe statistics settings-third-party <module.dll>\n       Host.exe statistics calc-third-party <nc-file> <module.dll>\n       Host.exe milling add <material,...> <thickness,...> [<material> <thickness> <tool type> <tool name> <diameter>]\n       Host.exe process-data edit <db> [<table-ref>]\n       Host.exe process-data speed|angle <db> [<table-ref>] <process> <material> <thickness> <diameter> <elongate>\n       Host.exe process-data kerf|sigma <db> [<table-ref>] <process> <material> <thickness>\n       Host.exe process-data processes <db> [<table-ref>]\n       Host.exe process-data thickness <db> [<table-ref>] <process>\n       Host.exe macro cut <length> <x,y,bulge>...\n       Host.exe property-pane [<seconds until it closes>]");
        return 2;
    }

    /// <summary>
    /// Gives the whole text of the file named at index, or "" when the argument is absent. A named
    /// file that cannot be read throws; it does not fall back to "".
    /// </summary>
    static string ReadOrEmpty(string[] args, int index)
    {
        return args.Length > index ? File.ReadAllText(args[index]) : "";
    }

    static int Statistics(string[] args)
    {
        var library = new PelmeTix.Library();
        // Each sub-verb prints the string the library returns and exits with 0. The calc forms
        // pass NC program text, and the third-party forms pass the module path as given.
        switch (args[1])
        {
            case "calc": Console.WriteLine(library.Calculations(File.ReadAllText(args[2]), ReadOrEmpty(args, 3))); return 0;
            case "settings": Console.WriteLine(library.Settings(ReadOrEmpty(args, 2))); return 0;
            case "settings-third-party": Console.WriteLine(library.SettingsThirdParty(args[2])); return 0;
            case "calc-third-party": Console.WriteLine(library.CalculationsThirdParty(File.ReadAllText(args[2]), args[3])); return 0;
        }
        return 2;
    }
}
