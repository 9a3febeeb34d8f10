namespace Startup
{
    /// <summary>
    /// Called at the start of several constructors; it does nothing.
    /// </summary>
    internal static class NoOpHost
    {
        internal static void Touch()
        {
        }
    }
}
