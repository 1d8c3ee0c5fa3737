/*
 * Fills an HTML template with a message and saves it as a UTF-8 file named after the log, in a
 * Logs folder under the application's base directory.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace MiriNix
{
    public static class Log
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(string Message, string LogName)
        {
            string BaseDirectory = string.Empty;
            string LogFolder;
            string html;
            string LogFile;

            BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // No separator is added here, so the path relies on BaseDirectory already ending in
            // one.
            LogFolder = BaseDirectory + @"Logs";
            if (!Directory.Exists(LogFolder))
            {
                Directory.CreateDirectory(LogFolder);
            }
            html = Template.Html;
            // Every placeholder occurrence gets the message verbatim.
            html = html.Replace("{%TEXT%}", Message);
            LogFile = LogFolder + @"\" + LogName + @".html";
            // An existing file with this log name is overwritten.
            File.WriteAllText(LogFile, html, Encoding.GetEncoding("UTF-8"));
        }
    }
}
