using System;

namespace IxroRia
{ 
  public static class Utility
  {   
    //----< creates a standard underlined title for demonstrations >-----
    //
    // if you don't specificy the underline character it will default
    // to '='

    public static void Title(this string title, char underlineChar = '=')
    {
      Console.Write("\n  {0}", title);
      // Underline is two longer than the title and starts one column left, so a 10-character title
      // gets 12 marks.
      Console.Write("\n {0}\n", new String(underlineChar, title.Length + 2));
    }
  }
}
