/*
 * Settings form for the admin launcher. It loads appData.xml from the startup folder through
 * XMLConfig and fills its fields in the Loaded callback. Edits to the path, user, password or
 * template rebuild the argument preview. OK writes the fields back, encrypting the password and
 * preview, and saves the file. The register button adds a context-menu entry for all file types
 * under HKEY_CLASSES_ROOT that starts this executable with the clicked file.
 */
using System;
using System.Windows.Forms;
using DotNet.Common;

namespace AdminRun
{
    public partial class MainForm : FormDialog
    {
        /// <summary>
        /// Load records the file name here, so the later Save in BtnOKClick writes back to the same
        /// appData.xml.
        /// </summary>
        private XMLConfig<AppData> _appData;

        public MainForm()
        {
            InitializeComponent();
            _appData = new XMLConfig<AppData>();
            // Subscribed before Load, because Load raises Loaded synchronously inside the call and
            // a later subscription would miss it.
            _appData.Loaded += appDataLoaded;
            _appData.Load(Application.StartupPath + "\\appData.xml");
        }

        private void appDataLoaded(bool result, AppData data)
        {
            if (result)
            {
                textExeFilePath.Text = data.ExeFilepath;
                textUserName.Text = data.UserName;
                textPassword.Text = AppData.Unprotect(data.PassWord);
                textRunFormat.Text = data.RunFormat;
                textRunResult.Text = AppData.Unprotect(data.RunResult);
            }

            // Attached whether or not loading succeeded, and only after the fields are filled, so
            // filling them never runs GenResult. The read-only result box is the output and is not
            // hooked.
            textExeFilePath.TextChanged += UserInputTextChanged;
            textUserName.TextChanged += UserInputTextChanged;
            textPassword.TextChanged += UserInputTextChanged;
            textRunFormat.TextChanged += UserInputTextChanged;
        }

        private void BtnSelectExeFileClick(object sender, EventArgs e)
        {
            // SelectExeFile runs only when the user confirms the dialog, and the filter offers
            // only .exe and .bat files.
            CommonApp.RunOpenFileDialog(this, "选择可执行程序的路径", "可执行程序(*.exe;*.bat)|*.exe;*.bat", SelectExeFile);
        }

        private bool SelectExeFile(string filePath)
        {
            // Setting the text raises TextChanged, which regenerates the argument preview.
            textExeFilePath.Text = filePath;
            return true;
        }

        private void UserInputTextChanged(object sender, EventArgs e)
        {
            GenResult();
        }

        /// <summary>
        /// 生成执行参数
        /// </summary>
        private void GenResult()
        {
            // Only <UserName> and <PassWord> are substituted here, case-sensitively and at every
            // occurrence. <WorkDir> and <TargetPath> are left for Program.OpenFileByAdmin to fill
            // at launch. For example, with user adm and password pw the default template becomes
            // "adm" "pw" "<WorkDir>" "<TargetPath>".
            string result = textRunFormat.Text;
            result = result.Replace("<UserName>", textUserName.Text);
            result = result.Replace("<PassWord>", textPassword.Text);

            textRunResult.Text = result;
        }

        private void BtnOKClick(object sender, EventArgs e)
        {
            // The template and result may be empty. Only the path, user name and password are
            // required.
            if (textExeFilePath.Text.Length == 0 ||
                textUserName.Text.Length == 0 ||
                textPassword.Text.Length == 0)
            {
                CommonApp.RunErrorMessageBox(this, "信息输入不完全，请重新输入。");
                return;
            }

            _appData.Data.ExeFilepath = textExeFilePath.Text;
            _appData.Data.UserName = textUserName.Text;
            _appData.Data.PassWord = AppData.Protect(textPassword.Text);
            _appData.Data.RunFormat = textRunFormat.Text;
            _appData.Data.RunResult = AppData.Protect(textRunResult.Text);
            _appData.Save();
            CommonApp.RunInformationMessageBox(this, "输入成功");
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnRegClick(object sender, EventArgs e)
        {
            try
            {
                // Creating keys under HKEY_CLASSES_ROOT normally needs administrator rights. Any
                // exception lands in the catch, which reports that.
                var subKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"*\shell\OpenByAdminRun", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
                subKey.SetValue(string.Empty, "用管理员权限打开(&A)", Microsoft.Win32.RegistryValueKind.String);
                subKey.Close();
                subKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"*\shell\OpenByAdminRun\command", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
                // The command becomes "<this exe>" "%1" %*, so Explorer passes the clicked file as
                // args[0] and Main takes the OpenFileByAdmin path.
                subKey.SetValue(string.Empty, string.Format("\"{0}\" \"%1\" %*", System.Windows.Forms.Application.ExecutablePath), Microsoft.Win32.RegistryValueKind.String);
                subKey.Close();
                CommonApp.RunInformationMessageBox(this, "注册成功");
            }
            catch
            {
                CommonApp.RunErrorMessageBox(this, "注册失败，需要管理员权限!");
            }
        }
    }
}
