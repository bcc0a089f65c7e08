/*
 * Appends each entry as a time, title and message line to a file named for the current day in a
 * log folder under the application base directory. One lock serialises all writers.
 */
using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// 日志: one file a day under log\ beside the program.
    /// </summary>
    public static class LogHelper
    {
        private static readonly object locker = new object();

        public static void WriteLog(string title, string message)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            // Without the lock, threads writing at the same time could collide on the same daily
            // file or interleave their lines.
            lock (locker)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                    DateTime.Now.ToString("HH:mm:ss") + " " + title + ": " + message + Environment.NewLine);
            }
        }
    }
}
