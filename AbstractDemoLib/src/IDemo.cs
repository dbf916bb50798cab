/*
 * Contract for objects that accept string items through Add and reset through Clear.
 */
namespace IxroRia
{
    public interface IDemo
    {
        void Add(string item);
        void Clear();
    }
}
