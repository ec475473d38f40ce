/*
 * Appends an exception's message, source, stack trace and target site to log\LogErroEtiqueta.txt
 * as one timestamped block framed by asterisk lines.
 */
using System;
using System.IO;

namespace DraraVik.Class
{
    public static class LogErro
    {
        public static void GerarLogErro(Exception ex)
        {
            // The relative folder resolves against the current working directory and is created
            // first, because File.Open fails if the directory is missing.
            if (!Directory.Exists("log")) Directory.CreateDirectory("log");

            // FileMode.Append creates the file when it is absent and writes after earlier entries,
            // so those entries are kept.
            StreamWriter log = new StreamWriter(File.Open(@"log\LogErroEtiqueta.txt", FileMode.Append));

            log.WriteLine("***************");
            log.WriteLine(string.Format("TimeStamp:{0}", DateTime.Now.ToString()));
            log.WriteLine(string.Format("Message:{0}", ex.Message));
            log.WriteLine(string.Format("Source:{0}", ex.Source));
            log.WriteLine(string.Format("Extended Properties: {0}", ex.StackTrace));
            log.WriteLine(string.Format("TargetSite:{0}", ex.TargetSite));
            log.WriteLine("***************");

            log.Close(); 
        }

    }
}
