/*
 * Static helpers for WinForms applications: file menu actions that open a dialog and pass the
 * chosen path to a FileInvoker callback, message boxes with fixed captions and icons, and process
 * launchers. The dialog helpers dispose the dialog and call back only when the user confirms. The
 * process helpers catch every exception and report failure as false. The console variants block
 * until exit and count exit code 0 as success, while RunWinExeFile returns once the process has
 * started.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace DotNet.Common
{
    static class CommonApp
    {
        public static void RunNewFileMenu(Form fatherForm, string fileFilter, FileInvoker createFileFunc)
        {
            // Uses a fixed title and adds an all-files entry to the caller's filter.
            RunSaveFileDialog(fatherForm, "新建", fileFilter + "|所有文件(*.*)|*.*", createFileFunc);
        }

        public static void RunOpenFileMenu(Form fatherForm, string fileFilter, FileInvoker openFileFunc)
        {
            // A null title leaves the dialog's default title in place.
            RunOpenFileDialog(fatherForm, null, fileFilter, openFileFunc);
        }

        public static void RunSaveFileMenu(Form fatherForm, string fileFilter, FileInvoker saveFileFunc)
        {
            RunSaveFileDialog(fatherForm, null, fileFilter, saveFileFunc);
        }

        public static void RunOpenFileDialog(Form fatherForm, string title, string fileFilter, FileInvoker openFileFunc)
        {
            // The using block disposes the dialog even if the callback throws.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                if (!string.IsNullOrEmpty(title))
                {
                    openFileDlg.Title = title;
                }

                openFileDlg.Filter = fileFilter;
                if (openFileDlg.ShowDialog(fatherForm) == DialogResult.OK)
                {
                    // The callback's bool result is not used here.
                    openFileFunc(openFileDlg.FileName);
                }
            }
        }

        public static void RunSaveFileDialog(Form fatherForm, string title, string fileFilter, FileInvoker saveFileFunc)
        {
            using (SaveFileDialog saveFileDlg = new SaveFileDialog())
            {
                if (!string.IsNullOrEmpty(title))
                {
                    saveFileDlg.Title = title;
                }

                saveFileDlg.Filter = fileFilter;
                if (saveFileDlg.ShowDialog(fatherForm) == DialogResult.OK)
                {
                    saveFileFunc(saveFileDlg.FileName);
                }
            }
        }

        public static void RunExitMenu(Form fatherForm)
        {
            fatherForm.Close();
        }

        public static void RunHelpMenu(string helpFilepath)
        {
            // The relative path is appended directly to the application base directory.
            Process.Start(AppDomain.CurrentDomain.BaseDirectory + helpFilepath);
        }

        public static void RunAboutMenu(Form fatherForm, Form aboutForm)
        {
            aboutForm.ShowDialog(fatherForm);
        }

        /// <summary>
        /// 在windows资源管理器中打开文件，并选中它。
        /// 若文件不存在则不执行操作。
        /// </summary>
        /// <param name="filepath"></param>
        public static void SelectExplorerFile(string filepath)
        {
            // Does nothing when the file does not exist.
            if (File.Exists(filepath))
            {
                // /n opens a new Explorer window and /select highlights the file inside its
                // folder.
                Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.Windows) + "\\explorer.exe",
                    string.Format("/n,/select,{0}", filepath));
            }
        }

        #region 提示框
        public static void RunErrorMessageBox(Form fatherForm, string message)
        {
            MessageBox.Show(fatherForm, message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void RunWarningMessageBox(Form fatherForm, string message)
        {
            MessageBox.Show(fatherForm, message, "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static bool RunVerifyMessageBox(Form fatherForm, string message)
        {
            // Returns true only for OK. Closing the box counts as Cancel.
            return MessageBox.Show(fatherForm, message, "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        public static void RunInformationMessageBox(Form fatherForm, string message)
        {
            MessageBox.Show(fatherForm, message, "消息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// Runs a console program with no window and blocks until it exits. No data handlers are
        /// attached, so the read output lines are discarded.
        /// </summary>
        public static bool RunDosExeFile(string exeFile, string arg)
        {
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = exeFile;
                process.StartInfo.Arguments = arg;
                process.StartInfo.UseShellExecute = false;                  //Don't use shell to run.        
                process.StartInfo.CreateNoWindow = true;                    //Don't Create a window.  
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.Start();
                process.BeginOutputReadLine();                              //Drain the pipes so the child can't block on them.
                process.BeginErrorReadLine();
                process.WaitForExit();

                // Success means exit code 0. An exception, such as a missing executable, ends in
                // the false below.
                return process.ExitCode == 0;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Captures standard output only. Standard error is not redirected.
        /// </summary>
        public static bool RunDosExeFile(string exeFile, string arg, out string output)
        {
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = exeFile;
                process.StartInfo.Arguments = arg;
                process.StartInfo.UseShellExecute = false;                  //Don't use shell to run.        
                process.StartInfo.CreateNoWindow = true;                    //Don't Create a window.  
                process.StartInfo.RedirectStandardOutput = true;
                process.Start();
                // Reading to the end before WaitForExit keeps the child from stalling on a full
                // output pipe while this call waits.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                return process.ExitCode == 0;
            }
            catch
            {
            }
            // Assigned on the failure path as well, because an out parameter must be set before
            // returning.
            output = string.Empty;

            return false;
        }

        /// <summary>
        /// Does not wait for the process. True means only that Start returned without throwing.
        /// </summary>
        public static bool RunWinExeFile(string exeFile, string arg)
        {
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = exeFile;
                // A null or empty arg leaves Arguments at its default.
                if (!string.IsNullOrEmpty(arg))
                {
                    process.StartInfo.Arguments = arg;
                }
                process.Start();

                return true;
            }
            catch
            {
            }

            return false;
        }

        public static bool RunWinExeFile(string exeFile)
        {
            return RunWinExeFile(exeFile, null);
        }
    }
}
