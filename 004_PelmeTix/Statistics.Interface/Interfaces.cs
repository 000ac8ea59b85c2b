using System.Collections;

namespace PelmeTix.Interface
{
    /// <summary>
    /// One calculation module: Name gives the script function it answers to, SingleCalculation
    /// reads the values of the command (iValues) and adds its results (eValues).
    /// </summary>
    public interface ISingleModule
    {
        bool Name(out string Name);
        bool SingleCalculation(SortedList iValues, SortedList eValues);
    }

    /// <summary>
    /// A third-party module that shows its own settings and fills the results from the whole
    /// NC program text.
    /// </summary>
    public interface IProcedures
    {
        void Settings();
        void Calculations(string ncSourceCode, SortedList results);
    }
}
