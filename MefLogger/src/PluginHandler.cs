/*
 * Loads IMefLogger plugins with MEF from the directory named by the PluginPath app setting and
 * sends each log message to all of them. InitializePlugins must run before WriteLog, because
 * composing this object against a catalog of every DLL in that directory is what fills AddinList.
 * Dispose releases the container and the catalog, then drops the list.
 */
using MefLogger.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Configuration;

namespace MefLogger
{
    class PluginHandler : IDisposable
    {
       AggregateCatalog catalog = new AggregateCatalog();
        CompositionContainer container;

        /// <summary>
        /// ComposeParts fills this with each IMefLogger export found in the catalog.
        /// </summary>
        [ImportMany(typeof(IMefLogger))]
        public List<IMefLogger> AddinList
        {
            get;
            set;
        }

        /// <summary>
        /// Initialize plugins and add catalog
        /// </summary>
        public void InitializePlugins()
        {
            AddinList = new List<IMefLogger>();
            catalog.Catalogs.Add(new DirectoryCatalog(GetConfigurationPath(), "*.dll"));           
            container = new CompositionContainer(catalog);           
            container.ComposeParts(this);      
        }

        /// <summary>
        /// Using imported plugins write log message 
        /// </summary>
        /// <param name="message">message</param>
        public void WriteLog(string message)
        {
            // Plugins are called in list order; an exception from one stops the rest from being
            // called.
            foreach (var plugin in AddinList)
            {
                plugin.Log(message);
            }
        }

        /// <summary>
        /// Getting path from application config for plugin files
        /// </summary>
        /// <returns>plugin files path</returns>
        private string GetConfigurationPath()
        {
            var assemblyPath = GetType().Assembly.Location;
            // Opens the .config file that belongs to the assembly holding this class, found by its
            // file location.
            Configuration config = ConfigurationManager.OpenExeConfiguration(assemblyPath);
            var appSettings = (AppSettingsSection)config.GetSection("appSettings");
            return appSettings.Settings["PluginPath"].Value;
        }

        public void Dispose()
        {
            container.Dispose();
            container = null;
            catalog.Dispose();
            catalog = null;
            AddinList.Clear();
            AddinList = null;
        }
    }
}
