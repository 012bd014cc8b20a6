/*
 * Appends a line stamped with the local time to Erros.log in the application base directory,
 * creating the file if absent.
 */
using System;
using System.IO;

namespace IT_ABS
{
    public static class DLL_Logs
    {
        public static void AddErro(string Mensagem)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Erros.log"),
                DateTime.Now + " " + Mensagem + Environment.NewLine);
        }
    }
}
