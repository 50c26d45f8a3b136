/*
 * Collects log lines in memory through one shared instance and writes them to a desktop text file
 * when Rhino closes. The instance is built on first use of the type, which deletes any old file
 * and subscribes to the closing event.
 */
using System.Collections.Concurrent;
using System.IO;

using Rhino;

namespace ArchiCAD
{
    public sealed class AC_Logger
    {
        private readonly string pathToLogFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "/Log.txt";
        private readonly ConcurrentStack<string> mLogContent;

        public static AC_Logger Instance
        {
            get
            {
                return mInstance;
            }
        }

        private AC_Logger()
        {
            // Removing the old file means each session's append writes only that session's lines.
            if (File.Exists(pathToLogFile))
            {
                File.Delete(pathToLogFile);
            }
            mLogContent = new ConcurrentStack<string>();
            RhinoApp.Closing += RhinoApp_Closing;
        }

        ~AC_Logger()
        {
            RhinoApp.Closing -= RhinoApp_Closing;
        }

        private void RhinoApp_Closing(object sender, System.EventArgs args)
        {
            using (StreamWriter fileWriter = new StreamWriter(pathToLogFile, true))
            {
                // ConcurrentStack enumerates newest first, so the file lists messages in reverse
                // order of logging.
                foreach (var item in mLogContent)
                {
                    // The timestamp is taken when the file is written, not when the message was
                    // logged.
                    fileWriter.Write(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff") + "     " + item + "\n");
                }
            }
        }

        public void Log(string message)
        {
            mLogContent.Push(message);
        }

        /// <summary>
        /// Created by the static initializer, so the constructor runs once.
        /// </summary>
        private static readonly AC_Logger mInstance = new AC_Logger();
    }
}
