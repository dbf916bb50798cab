/*
 * Each Create call hands the host a new BasicDemo wired to the given sender.
 */
namespace IxroRia
{
  /////////////////////////////////////////////////////////////////////
  // Instantiates BasicDemo for the host
  public class DemoFactory : AbstractDemoFactory
  {
    public override IDemoLib Create(IDemo sender)
    {
      return new BasicDemo(sender);
    }
  }
}
