using System;
using System.IO;

namespace Pridero.Common.Utils
{
    public static class FileUtils
    {
        /// <summary>
        /// The folder of the running program, where config.xml, the log and the data live.
        /// </summary>
        public static string getApplicationPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// A path relative to the program's folder ("data/inst/x.ovi") made absolute.
        /// </summary>
        public static string getFilePath(string relativePath)
        {
            return Path.Combine(getApplicationPath(), relativePath);
        }
    }
}
