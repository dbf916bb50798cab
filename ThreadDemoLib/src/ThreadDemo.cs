using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using System.IO;

namespace IxroRia
{
  /////////////////////////////////////////////////////////////
  // 1. DispatcherObject, from which WPF Controls are derived,
  //    uses a thread message mechanism instead of the async/await
  //    capability of C#.
  // 2. To display for long running text task in a WPF Control, like a
  //    Button, we need to perform the long running task in a
  //    separate thread and, instead of updating the WPF control
  //    on that thread, send a message to the thread associated
  //    with the control to perform the display operation.
  /////////////////////////////////////////////////////////////
  public partial class ThreadDemo : IDemoLib
  {
    public ThreadDemo(IDemo sender)
    {
      sender_ = sender;
      // Captured on the constructing thread so the background thread can post display updates back
      // to it; construct on the thread that owns the controls.
      dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
      Utility.Title("Demonstrate ThreadDemoLib", '=');
    }

    List<string> files = new List<string>();
    /// <summary>
    /// Recurses depth-first and appends to the shared list; a folder that can't be read is skipped.
    /// </summary>
    private void GetFiles(string path)
    {
      Console.Write("\n  {0}", path);
      string[] directories;
      try
      {
        files.AddRange(Directory.GetFiles(path));
        directories = Directory.GetDirectories(path);
      }
      catch (UnauthorizedAccessException)
      {
        return;
      }
      directories.ToList().ForEach(d => GetFiles(d));
    }
    public void Display()
    {
      // AsyncDisplay runs on a new foreground thread, so Display returns at once but the process
      // stays alive until that work ends.
      Thread t1 = new Thread(new ThreadStart(AsyncDisplay));
      t1.Start();
    }

    // Runs on the separate thread: walks the files there, then sends each one to the thread
    // that owns the controls.
    private void AsyncDisplay()
    {
      string visual = "Been clicked " + Interlocked.Increment(ref clickCount) + " times";
      Console.Write("\n  {0}", visual);
      Console.Write("\n\n  File Paths:\n");

      string[] found;
      // One walk at a time, each from an empty list; the display gets its own copy.
      lock (files)
      {
        files.Clear();
        GetFiles(Path.GetFullPath("../../../.."));
        found = files.ToArray();
      }
      foreach (string file in found)
        dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action<string>(sender_.Add), file);
    }

    /// <summary>
    /// Static, so the count is shared by every instance.
    /// </summary>
    static int clickCount = 0;
    private IDemo sender_;
    private Dispatcher dispatcher;
  }
}
