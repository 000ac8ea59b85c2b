using System;

public static class Utilities
{
  /// <summary>
  /// Reports the text of an exception that is about to be rethrown.
  /// </summary>
  public static void DebugReport(string text)
  {
    Console.Error.WriteLine(text);
  }
}
