using System;
using System.Threading.Tasks;
using System.IO;
using System.Collections.Generic;
namespace IxroRia
{
  public class DemoFactory : AbstractDemoFactory
  {
    public override IDemoLib Create(IDemo sender)
    {
      return new ThreadDemo(sender);
    }
  }
  public static class Utility
  {
    public static void Title(this string title, char underlineChar = '=')
    {
      Console.Write("\n  {0}", title);
      // The underline is two characters longer than the title.
      Console.Write("\n {0}\n", new string(underlineChar, title.Length + 2));
    }
  }
  public class ThreadDemo: IDemoLib
  {
    IDemo sender_;
    List<string> files = new List<string>();  //global list for files

   public ThreadDemo(IDemo sender)
    {
      // sender passed in is the GUI window itself as a IDemo 
      sender_ = sender;

      // dumb output on client side
      Utility.Title("Demonstrate AsyncDemoLib",'=');
    }
    /// <summary>
    /// Depth-first; each folder's own files are added before its subfolders are visited. A folder
    /// that can't be read is skipped.
    /// </summary>
    void GetFiles(string path)
    {
      Console.Write("\n  {0}", path);
      string[] dirs;
      try
      {
        files.AddRange(Directory.GetFiles(path));
        dirs = Directory.GetDirectories(path);
      }
      catch (UnauthorizedAccessException)
      {
        return;
      }
      foreach(string dir in dirs)
        GetFiles(dir);
    }

    /// <summary>
    /// Static, so the count is shared by every ThreadDemo instance the factory creates.
    /// </summary>
    static int clickCount = 0; // how many times has client called Display?

    // Demonstrate calling an async function repeatedly. 
    // Each call adds a new visual to the input window.
    public async void Display()
    {
      ++ThreadDemo.clickCount;
      string visual = "Been clicked " + ThreadDemo.clickCount + " times";
      Console.Write("\n  {0}", visual);
      Console.Write("\n\n  File Paths:\n");

      // Resolves four levels above the current working directory.
      string path = Path.GetFullPath("../../../..");
      // The continuation after await resumes on the caller's context, so when Display is called
      // from the UI thread, sender_.Add runs there.
      string[] found = await Task.Run(() =>
      {
        // One walk at a time, each from an empty list; the display gets its own copy.
        lock (files)
        {
          files.Clear();
          GetFiles(path);
          return files.ToArray();
        }
      });
      foreach (string file in found)
        sender_.Add(file);
    }
  }
}
