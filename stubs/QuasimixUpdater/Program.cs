// Stands in for the updater program that Valnezo.Global.CheckForUpdates starts from the folder of
// the register's exe and waits for. It checks for nothing and ends at once, so start-up goes on.
namespace QuasimixUpdater
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
