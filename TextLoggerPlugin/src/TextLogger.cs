/*
 * Exports a MEF logger that appends each message as one line to a text file.
 */
using MefLogger.Interface;
using System.IO;
using System.ComponentModel.Composition;

namespace TextLoggerPlugin
{
    [Export(typeof(IMefLogger))]
    public class TextLogger : IMefLogger
    {
        public void Log(string message)
        {
            // The relative path resolves against the current working directory, and AppendText
            // creates the file if it is absent.
            StreamWriter SWriter = File.AppendText("addinlog.txt");
            SWriter.WriteLine(message);
            SWriter.Close();
        }
    }
}
