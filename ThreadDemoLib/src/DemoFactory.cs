/*
 * Builds a new ThreadDemo per call, which later posts found file paths to the passed sender.
 */
namespace IxroRia
{
  public class DemoFactory : AbstractDemoFactory
  {
    public override IDemoLib Create(IDemo sender)
    {
      return new ThreadDemo(sender);
    }
  }
}
