using MefLogger;

namespace LoggerExample
{
    class Program
    {
        /// <summary>
        /// Logs each command-line argument as one message through the loaded plugins
        /// </summary>
        /// <param name="args">messages</param>
        static void Main(string[] args)
        {
            Logger logger = Logger.GetLogger();
            foreach (var message in args)
            {
                logger.Log(message);
            }
            logger.Dispose();
        }
    }
}
