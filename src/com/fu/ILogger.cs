/*
 * Declares a logger interface whose only method, Log, takes a single boolean.
 */
namespace com.fu
{
    public interface ILogger
    {
        void Log(bool aBool);
    }
}
