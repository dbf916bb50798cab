/*
 * Counts Display calls, writing each running total to the console and handing the same message to
 * the host's IDemo.
 */
using System;

namespace IxroRia
{
  /////////////////////////////////////////////////////////////////////
  // Demonstrates reporting click counts back to the host

  public class BasicDemo : IDemoLib
  {
    IDemo sender_ = null;

    public BasicDemo(IDemo sender)
    {
      sender_ = sender;
      "Demonstrate BasicDemoLib".Title();
    }
    /// <summary>
    /// Static, so the count is shared by every instance and is never reset per instance.
    /// </summary>
    static int clickCount = 0;
    public void Display()
    {
      clickCount++;
      string msg = "Been clicked " + clickCount.ToString() + " times";
      Console.Write("\n  {0}", msg);
      sender_.Add(msg);
    }
  }

}
