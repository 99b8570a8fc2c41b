/*
 * With no arguments the program shows the settings form. With arguments it treats args[0] as a
 * file to open. OpenFileByAdmin builds a command from the file type's registered open command. If
 * a stored program is configured, that command is nested inside the stored argument template and
 * the program is started.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DotNet.Common;

namespace AdminRun
{
    sealed class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            else
            {
                OpenFileByAdmin(args);
            }
        }

        static void OpenFileByAdmin(string[] args)
        {
            string exeFile = args[0];
            string arg = string.Empty;
            // Each extra argument is appended quoted with a leading space; for example, args
            // a.txt, x, y give ` "x" "y"`.
            for(int i = 1; i < args.Length; ++i)
            {
                arg = string.Format("{0} \"{1}\"", arg, args[i]);
            }

            string commandPath;
            if(ShellOpenCommand.ReadCommandPath(Path.GetExtension(exeFile), out commandPath))
            {
                // For example, an open command of app.exe "%1" with args[0] C:\a.txt becomes
                // app.exe "C:\a.txt".
                exeFile = commandPath.Replace("%1", exeFile);
                if (exeFile.Contains("%*"))
                {
                    // When the command takes %*, the extra arguments go there and are cleared so
                    // they are not appended again.
                    exeFile = exeFile.Replace("%*", arg);
                    arg = string.Empty;
                }
            }
            else
            {
                // Without a registered open command, the file itself is quoted and started
                // directly.
                exeFile = string.Format("\"{0}\"", exeFile);
            }

            /// 配置管理员账户信息
            XMLConfig<AppData> appData = new XMLConfig<AppData>();
            if (appData.Load(Application.StartupPath + "\\appData.xml"))
            {
                // The command built so far becomes the argument list of the configured program,
                // which is started in its place.
                if (!string.IsNullOrEmpty(appData.Data.ExeFilepath))
                {
                    if (string.IsNullOrEmpty(arg))
                    {
                        arg = exeFile;
                    }
                    else
                    {
                        arg = string.Format("{0} {1}",exeFile, arg);
                    }

                    exeFile = appData.Data.ExeFilepath;
                }

                if (!string.IsNullOrEmpty(appData.Data.RunResult))
                {
                    // The stored result already has the user name and password filled in. Only the
                    // exact token "<TargetPath>", quotes included, receives the command, and
                    // <WorkDir> becomes the folder of args[0].
                    arg = AppData.Unprotect(appData.Data.RunResult).Replace("\"<TargetPath>\"", arg);
                    arg = arg.Replace("<WorkDir>", Path.GetDirectoryName(args[0]));
                }
            }

            // Starts the process without waiting. RunWinExeFile reports a failed start as false.
            CommonApp.RunWinExeFile(exeFile, arg);
        }
    }
}
