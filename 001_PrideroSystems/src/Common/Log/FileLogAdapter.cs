using System.IO;
using Pridero.Common.Utils;

namespace Pridero.Common.Log
{
    /// <summary>
    /// Appends the log lines to a file (LogType file). A relative name is taken from the
    /// program's folder, like config.xml, not from the current directory.
    /// </summary>
    public class FileLogAdapter : LogAdapter
    {
        private string path;
        private StreamWriter writer;

        public FileLogAdapter(string fileName)
        {
            path = Path.Combine(FileUtils.getApplicationPath(), fileName);
        }

        internal override void Open()
        {
            if (writer == null)
            {
                writer = new StreamWriter(path, true);
                writer.AutoFlush = true;
            }
        }

        internal override void Write(string line)
        {
            Open();
            writer.WriteLine(line);
        }

        internal override void Close()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }
    }
}
