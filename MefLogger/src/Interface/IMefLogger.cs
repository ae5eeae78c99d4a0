namespace MefLogger.Interface
{
    /// <summary>
    /// Contract of a logger plugin; PluginHandler imports every export of it.
    /// </summary>
    public interface IMefLogger
    {
        void Log(string message);
    }
}
