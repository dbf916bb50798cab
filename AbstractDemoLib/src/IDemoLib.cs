/*
 * Contract with a single Display operation; each implementation decides what is shown.
 */
namespace IxroRia
{
    public interface IDemoLib
    {
        void Display();
    }
}
