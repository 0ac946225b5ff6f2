using System;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;

namespace DarwinTrace
{
    public static class ExceptionLog
    {
        static private TextWriter ExceptionWriter;

        /// <summary>
        /// Opens the file, appends one tab separated line and closes it on every call, so nothing
        /// stays buffered if the process dies. If the file cannot be opened, the call returns
        /// without logging and without throwing. One call runs at a time, as the writer is shared.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        static public void OutputException(int errorId, Exception e)
        {
            OpenWriter();
            if (ExceptionWriter != null)
            {
                try
                {
                    lock (ExceptionWriter)
                    {
                        ExceptionWriter.WriteLine(string.Format("{0}\tError:{1}\t{2}\t{3}", DateTime.Now, errorId, e.Message, e.StackTrace));
                    }
                }
                catch { }
            }
            CloseWriter();
        }

        private static void CloseWriter()
        {
            if (ExceptionWriter != null)
            {
                ExceptionWriter.Close();
                ExceptionWriter = null;
            }
        }
        private static void OpenWriter()
        {
            try
            {
                // Appends ASCII text to ErrorLog.txt in the ME Design folder under
                // ApplicationData. A missing folder makes the open fail, and logging is then
                // skipped.
                ExceptionWriter = new StreamWriter(Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ME Design", "ErrorLog.txt"), true, Encoding.ASCII, 512);
            }
            catch
            {
                ExceptionWriter = null;
            }
        }
    }
}
