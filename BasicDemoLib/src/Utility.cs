/*
 * Prints a string as a console heading with a rule beneath it.
 */
using System;

namespace IxroRia
{
  /////////////////////////////////////////////////////////////////////
  // Utility class

  public static class Utility
  {
    public static void Title(this string title, char underlineChar = '=')
    {
      Console.Write("\n  {0}", title);
      // Length + 2, starting one column further left, overhangs the title by one character on each
      // side.
      Console.Write("\n {0}\n", new string(underlineChar, title.Length + 2));
    }
  }
}
