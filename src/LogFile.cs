/*
 * Keeps one appending writer per run. Create opens a file named by prefix and start time, Save
 * puts the time to the millisecond before each line, and Close releases the file. Save before
 * Create or after Close writes nothing.
 */
using System;
using System.IO;

namespace Connect_configurator
{
    /// <summary>
    /// The program's log: one timestamped file per run in the given folder.
    /// </summary>
    static class LogFile
    {
        /// <summary>
        /// Null before Create and after Close; Save and Close both test it.
        /// </summary>
        static StreamWriter writer;

        public static void Create(string folder, string prefix)
        {
            Directory.CreateDirectory(folder);
            writer = new StreamWriter(Path.Combine(folder, prefix + DateTime.Now.ToString("dd.MM.yyyy_HHmmss") + ".txt"), true);
            writer.AutoFlush = true;
        }

        public static void Save(string text)
        {
            if (writer != null)
            {
                writer.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
            }
        }

        public static void Close()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }
    }
}
