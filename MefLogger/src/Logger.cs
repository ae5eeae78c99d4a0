/*
 * Keeps one shared Logger that passes every Log call to a PluginHandler, whose plugins are loaded
 * when that first instance is built.
 */
using System;

namespace MefLogger
{
    public class Logger : IDisposable
    {
        static Logger singletonLogger;
        PluginHandler pluginHandler;
        private Logger()
        {
            pluginHandler = new PluginHandler();
            pluginHandler.InitializePlugins();
        }

        /// <summary>
        /// Logger singleton
        /// </summary>
        /// <returns> singleton object of Logger</returns>
        public static Logger GetLogger()
        {
            if (singletonLogger == null)
                singletonLogger = new Logger();
            return singletonLogger;
        }

        public void Log(string message)
        {
            pluginHandler.WriteLog(message);
        }

        public void Dispose()
        {
            pluginHandler.Dispose();
            pluginHandler = null;
            // Clearing the static reference makes the next GetLogger call build a new Logger and
            // load the plugins again.
            singletonLogger = null;
        }
    }
}
