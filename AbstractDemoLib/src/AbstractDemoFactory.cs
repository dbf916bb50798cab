/*
 * Abstract factory whose subclasses each build an IDemoLib for the IDemo passed as sender.
 */
namespace IxroRia
{
    public abstract class AbstractDemoFactory
    {
        public abstract IDemoLib Create(IDemo sender);
    }
}
