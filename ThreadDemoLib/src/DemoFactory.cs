using System.Security.Permissions;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting;
using System.Windows.Threading;

namespace IxroRia
{
  public class DemoFactory : AbstractDemoFactory
  {
    /// <summary>
    /// Each call returns a new demo bound to the given host.
    /// </summary>
    public override IDemoLib Create(IDemo sender)
    {
      return new ThreadDemo(sender);
    }
  }
}
