using System.Threading;

namespace QUADATOR
{
    /// <summary>
    /// Keeps a second instance of the program from starting. The first caller takes a named mutex
    /// for the caption and holds it until the process ends; a later caller with the same caption,
    /// in this or another process, finds it taken.
    /// </summary>
    public static class ProcessChecker
    {
        private static Mutex instanceMutex;

        public static bool IsOnlyProcess(string caption)
        {
            bool createdNew;
            Mutex mutex = new Mutex(true, caption, out createdNew);

            if (createdNew)
            {
                instanceMutex = mutex;
            }
            else
            {
                mutex.Close();
            }
            return createdNew;
        }
    }
}
