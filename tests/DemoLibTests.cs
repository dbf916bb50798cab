/*
 * Checks three builds of DemoFactory, reached through the extern aliases, against a Host that
 * records each item it is given and the thread that gave it. WithTree builds a temporary folder
 * tree, runs a test inside it with the working directory set deep below it, then restores the
 * directory and deletes the tree. The async and thread tests click twice and wait for four items.
 * They then expect the root file before the subfolder file.
 */
extern alias thread;
extern alias basic;
extern alias async;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using IxroRia;
using Xunit;

namespace IxroRia.Tests
{
  // One class, so the tests that change the working directory never run in parallel.
  public class DemoLibTests
  {
    // Stands in for the window: records each item and the thread it came on.
    class Host : IDemo
    {
      /// <summary>
      /// Both lists grow together under the lock on Items, so Threads[i] is the thread that added
      /// Items[i].
      /// </summary>
      public readonly List<string> Items = new List<string>();
      public readonly List<int> Threads = new List<int>();
      public void Add(string item)
      {
        lock (Items)
        {
          Items.Add(item);
          Threads.Add(Thread.CurrentThread.ManagedThreadId);
        }
      }
      public void Clear() { Items.Clear(); }
      public bool Has(int count) { lock (Items) return Items.Count >= count; }
    }

    // A folder with a file and a subfolder with a file; the working directory is four levels
    // below it, under the subfolder, while the test runs.
    static string[] WithTree(Action run)
    {
      string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      // Creating the deepest folder also creates root, sub, a and b.
      string deep = Directory.CreateDirectory(Path.Combine(root, "sub", "a", "b", "c")).FullName;
      string[] expected = { Path.Combine(root, "top.txt"), Path.Combine(root, "sub", "inner.txt") };
      foreach (string file in expected)
        File.WriteAllText(file, "");
      string old = Directory.GetCurrentDirectory();
      // The working directory is process-wide, so finally restores it even when run throws.
      Directory.SetCurrentDirectory(deep);
      try
      {
        run();
      }
      finally
      {
        Directory.SetCurrentDirectory(old);
        Directory.Delete(root, true);
      }
      return expected;
    }

    [Fact]
    public void BasicDemoCountsClicksAcrossCreates()
    {
      var host = new Host();
      new basic::IxroRia.DemoFactory().Create(host).Display();
      // A fresh factory and demo still yield "2 times", so the click count must outlive each
      // instance.
      new basic::IxroRia.DemoFactory().Create(host).Display();
      Assert.Equal(new[] { "Been clicked 1 times", "Been clicked 2 times" }, host.Items);
    }

    [Fact]
    public void AsyncDemoAddsFilesFolderBeforeSubfolders()
    {
      var host = new Host();
      string[] expected = WithTree(() =>
      {
        IDemoLib demo = new async::IxroRia.DemoFactory().Create(host);
        // Two quick clicks: each lists the files once.
        demo.Display();
        demo.Display();
        Assert.True(SpinWait.SpinUntil(() => host.Has(4), 10000));
        // This wait should time out; it gives a late fifth item time to show up before the count
        // check.
        SpinWait.SpinUntil(() => host.Has(5), 500);
      });
      Assert.Equal(4, host.Items.Count);
      // Distinct keeps first occurrences in order, so the first click's two files must arrive in
      // expected order.
      Assert.Equal(expected, host.Items.Distinct());
    }

    [Fact]
    public void ThreadDemoSendsFilesToCreatingThread()
    {
      var host = new Host();
      string[] expected = WithTree(() =>
      {
        Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
        IDemoLib demo = new thread::IxroRia.DemoFactory().Create(host);
        demo.Display();
        demo.Display();
        var frame = new DispatcherFrame();
        Task.Run(() =>
        {
          SpinWait.SpinUntil(() => host.Has(4), 10000);
          SpinWait.SpinUntil(() => host.Has(5), 500);
          dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => frame.Continue = false));
        });
        // Pumps this thread's queue so work the demo posts here can run, returning once the task
        // clears Continue.
        Dispatcher.PushFrame(frame);
      });
      Assert.Equal(4, host.Items.Count);
      Assert.Equal(expected, host.Items.Distinct());
      Assert.All(host.Threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
    }
  }
}
