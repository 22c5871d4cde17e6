using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Market.Lib.Functions
{
    public static class Util
    {
        /// <summary>
        /// Caminho/Local da aplicação ex.: C:\MERCADOMANAGER\Gestor.exe
        /// </summary>
        public static string AppPath
        {
            get
            {
                // CodeBase is a file URI; LocalPath turns it into a Windows path. GetEntryAssembly
                // is null when no managed entry assembly exists, and this then throws.
                Uri uri = new Uri(Assembly.GetEntryAssembly().GetName().CodeBase);
                return uri.LocalPath;
            }
        }

        /// <summary>
        /// Obtem o diretório da aplicação ex.: C:\MERCADOMANAGER
        /// </summary>
        public static string AppDir
        {
            get
            {
                return DirectoryUtils.DirBarra(System.IO.Path.GetDirectoryName(AppPath));
            }
        }

        /// <summary>
        /// Obtem os parâmetros da aplicação no momento da invocação do programa
        /// </summary>
        public static string AppParams
        {
            get
            {
                string cmd = "";

                // Each argument is quoted and a trailing backslash dropped, so the backslash
                // cannot escape the closing quote. Argument zero, the executable, is included.
                Array.ForEach(Environment.GetCommandLineArgs(), p => { cmd += "\"" + (p.EndsWith("\\") ? p.Remove(p.Length - 1, 1) : p) + "\" "; });

                return cmd;
            }
        }

        /// <summary>
        /// Verifica se determinado aplicativo esta sendo executado
        /// </summary>
        public static bool CheckProcessIsRunning(string path)
        {
            // GetProcessesByName expects a process name without path or ".exe", not a full path.
            return Process.GetProcessesByName(path).Length > 0;
        }

        ///<summary>
        /// Verifica se existe outra instancia da aplicação atual
        /// </summary>
        /// <returns>true caso exista outra instancia da aplicação</returns>
        public static bool ExistsOtherCurrentAppInstance()
        {
            // Compares by process name, so any other executable with the same name counts as an
            // instance.
            return Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1;
        }

        public static string GetCurrentAppVersion(int parts = 4)
        {
            return FileUtils.GetFileVersionApp(AppPath, parts);
        }

        public static bool RunningByVisualStudio()
        {
            // Como vshost não estampa no com, o Name é o nome do executável, então indentifica-se o Vshost adicional na composição do nome
            bool isVsHost = System.Diagnostics.Process.GetCurrentProcess().ProcessName.IndexOf(".vshost") > -1;

            return isVsHost;
        }

        public static void OpenURL(string url)
        {
            Process.Start(url);
        }
    }
}
