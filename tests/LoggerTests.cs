/*
 * Checks that Logger writes messages through the TextLogger plugin into addinlog.txt as one line
 * each, in call order, and that GetLogger returns one shared instance until Dispose, after which
 * it builds a new one.
 */
using System.IO;
using Xunit;

namespace MefLogger.Tests
{
    /// <summary>
    /// Runs Logger with the real TextLogger plugin that the build copies into Plugins.
    /// </summary>
    public class LoggerTests
    {
        [Fact]
        public void LoggedMessagesAreAppendedAsLinesInOrder()
        {
            // Clearing the file first leaves only this test's two lines to compare.
            File.Delete("addinlog.txt");
            Logger logger = Logger.GetLogger();
            logger.Log("first");
            logger.Log("second");
            logger.Dispose();
            Assert.Equal(new[] { "first", "second" }, File.ReadAllLines("addinlog.txt"));
        }

        [Fact]
        public void GetLoggerGivesSameInstanceUntilDisposeThenReloadsPlugins()
        {
            Logger first = Logger.GetLogger();
            Assert.Same(first, Logger.GetLogger());
            first.Dispose();
            Logger second = Logger.GetLogger();
            Assert.NotSame(first, second);
            // The file is cleared only after the first logger is disposed, so it holds only the
            // second logger's output.
            File.Delete("addinlog.txt");
            second.Log("after dispose");
            second.Dispose();
            Assert.Equal(new[] { "after dispose" }, File.ReadAllLines("addinlog.txt"));
        }
    }
}
