/*
 * Tests for the AdminRun settings window, its Explorer menu registration, launching a target
 * through a runas stub, RunDosExeFile and XMLConfig. The tests share two places on disk. One is
 * appData.xml beside the running program: each test must start without it and has it deleted
 * afterwards. The other is a temporary registry folder that Mono uses in place of HKCR.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using AdminRun;
using DotNet.Common;
using Microsoft.Win32;
using Xunit;

public class AdminRunTests : IDisposable
{
    // Mono keeps HKCR under MONO_REGISTRY_PATH, read once: it is set to an emptied temporary folder before any registry use.
    static readonly string RegistryDir = Path.Combine(Path.GetTempPath(), "AdminRunTests-registry");

    /// <summary>
    /// The static constructor runs before any member of the class is used, so the variable is set
    /// before the registry is first touched. Deleting leftover keys from an earlier run makes every
    /// run start with an empty HKCR.
    /// </summary>
    static AdminRunTests()
    {
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", RegistryDir);
        if (Directory.Exists(RegistryDir))
            Directory.Delete(RegistryDir, true);
    }

    // the path MainForm itself reads and writes
    static readonly string AppDataFile = Application.StartupPath + "\\appData.xml";

    public AdminRunTests()
    {
        // xUnit creates a new instance for each test, so this check runs before every test and
        // fails instead of letting the form load stale settings.
        Assert.False(File.Exists(AppDataFile), AppDataFile + " exists already");
    }

    public void Dispose()
    {
        // File.Delete does nothing when the file is absent, so tests that never save still pass
        // cleanup.
        File.Delete(AppDataFile);
    }

    [Fact]
    public void TypingUserAndPasswordUpdatesArguments()
    {
        using (var form = new MainForm())
        {
            form.Show();
            Ui.Find<TextBox>(form, "textUserName").Text = "admin";
            Ui.Find<TextBox>(form, "textPassword").Text = "secret";

            // User and password are quoted, followed by the placeholder tokens that are filled in
            // at launch.
            Assert.Equal("\"admin\" \"secret\" \"<WorkDir>\" \"<TargetPath>\"", Ui.Find<TextBox>(form, "textRunResult").Text);
        }
    }

    [Fact]
    public void OkSavesOnlyCompleteSettingsThatTheNextStartShows()
    {
        using (var form = new MainForm())
        {
            form.Show();
            Ui.Find<TextBox>(form, "textExeFilePath").Text = "/bin/runas";
            Ui.Find<TextBox>(form, "textUserName").Text = "admin";
            // With no password, OK shows the 错误 box and must write nothing.
            Assert.Equal("错误", Ui.Answer(Ui.Find<Button>(form, "btnOK").PerformClick, DialogResult.OK));
            Assert.False(File.Exists(AppDataFile));

            Ui.Find<TextBox>(form, "textPassword").Text = "secret";
            Assert.Equal("消息", Ui.Answer(Ui.Find<Button>(form, "btnOK").PerformClick, DialogResult.OK));
            // The password is stored protected, so its plain text never appears in the file.
            Assert.DoesNotContain("secret", File.ReadAllText(AppDataFile));
        }

        // This second form is never shown, so its constructor alone must load the saved file and
        // unprotect the password.
        using (var form = new MainForm())
        {
            Assert.Equal("/bin/runas", Ui.Find<TextBox>(form, "textExeFilePath").Text);
            Assert.Equal("admin", Ui.Find<TextBox>(form, "textUserName").Text);
            Assert.Equal("secret", Ui.Find<TextBox>(form, "textPassword").Text);
            Assert.Equal("\"admin\" \"secret\" \"<WorkDir>\" \"<TargetPath>\"", Ui.Find<TextBox>(form, "textRunResult").Text);
        }
    }

    [Fact]
    public void RegisterWritesExplorerMenuEntry()
    {
        using (var form = new MainForm())
        {
            form.Show();
            Assert.Equal("消息", Ui.Answer(Ui.Find<Button>(form, "btnReg").PerformClick, DialogResult.OK));
        }
        try
        {
            using (var key = Registry.ClassesRoot.OpenSubKey(@"*\shell\OpenByAdminRun"))
                Assert.Equal("用管理员权限打开(&A)", key.GetValue(string.Empty));
            using (var key = Registry.ClassesRoot.OpenSubKey(@"*\shell\OpenByAdminRun\command"))
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\" %*", key.GetValue(string.Empty));
        }
        finally
        {
            // Deleting the whole * tree also removes the shell subkeys, so later tests see no
            // entry.
            Registry.ClassesRoot.DeleteSubKeyTree("*");
        }
    }

    [Fact]
    public void RegisterWhereRegistryCannotBeWrittenShowsError()
    {
        // a file where the key's folder would go
        string blocker = Path.Combine(RegistryDir, "ClassesRoot", "*");
        // Mono stores each key as a folder, so a file with the key's name makes creating that key
        // fail.
        Directory.CreateDirectory(Path.GetDirectoryName(blocker));
        File.WriteAllText(blocker, "");
        try
        {
            using (var form = new MainForm())
            {
                form.Show();
                Assert.Equal("错误", Ui.Answer(Ui.Find<Button>(form, "btnReg").PerformClick, DialogResult.OK));
            }
        }
        finally
        {
            File.Delete(blocker);
        }
    }

    [Fact]
    public void CloseButtonClosesWindow()
    {
        // This form is not in a using block, because the button's Close is what must dispose it.
        var form = new MainForm();
        form.Show();
        Ui.Find<Button>(form, "btnCancel").PerformClick();

        Assert.True(form.IsDisposed);
    }

    /// <summary>
    /// Unregistered, the stub receives the file path, then extra. Registered, it receives the open
    /// command with %1 replaced, e.g. "target=/bin/echo opened &lt;dir&gt;/file.adminruntest
    /// extra".
    /// </summary>
    [Theory]
    [InlineData(false, "target={0} extra")]
    [InlineData(true, "target=/bin/echo opened {0} extra")]
    public void OpenFileRunsRunAsProgramWithTarget(bool registered, string target)
    {
        // The assembly is copied into a fresh folder so that StartupPath, and with it appData.xml,
        // points there.
        string dir = Path.Combine(Path.GetTempPath(), "AdminRunTests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string exe = Path.Combine(dir, "AdminRun.exe"), file = Path.Combine(dir, "file.adminruntest");
        File.Copy(typeof(MainForm).Assembly.Location, exe);
        File.WriteAllText(file, "");
        var settings = new AppData { ExeFilepath = Stub("runas.sh"), UserName = "admin", PassWord = AppData.Protect("secret"),
            RunResult = AppData.Protect("\"admin\" \"secret\" \"<WorkDir>\" \"<TargetPath>\"") };
        using (var stream = File.Create(Path.Combine(dir, "appData.xml")))
            new XmlSerializer(typeof(AppData)).Serialize(stream, settings);
        // This is an extension-to-file-type-to-open-command chain, the way HKCR resolves
        // associations.
        if (registered)
        {
            using (var key = Registry.ClassesRoot.CreateSubKey(".adminruntest"))
                key.SetValue(string.Empty, "adminruntestfile");
            using (var key = Registry.ClassesRoot.CreateSubKey(@"adminruntestfile\shell\open\command"))
                key.SetValue(string.Empty, "/bin/echo opened %1");
        }
        try
        {
            // ReadToEnd returns only after the child closes stdout, so the output is complete
            // before the assertion runs.
            var start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" extra", exe, file))
                { UseShellExecute = false, RedirectStandardOutput = true };
            // This setting makes Mono resolve the backslash and mixed-case paths the program
            // builds.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            string output;
            using (var process = Process.Start(start))
                output = process.StandardOutput.ReadToEnd();

            // The work directory passed to the stub is the folder holding the target file.
            Assert.Contains("runas stand-in: user=admin workdir=" + dir + " " + string.Format(target, file), output);
        }
        finally
        {
            if (registered)
            {
                Registry.ClassesRoot.DeleteSubKeyTree(".adminruntest");
                Registry.ClassesRoot.DeleteSubKeyTree("adminruntestfile");
            }
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void RunDosExeFileReturnsWhenOutputAndErrorFillTheirPipes()
    {
        // Each stream gets 100000 bytes, more than a pipe usually buffers. The call runs in a task
        // so that a hang becomes a timeout instead of a stuck test.
        var run = Task.Run(() => CommonApp.RunDosExeFile("/bin/sh", "-c \"head -c 100000 /dev/zero; head -c 100000 /dev/zero >&2\""));

        // Wait returns false after 10 seconds, so a hang fails here without reading Result.
        Assert.True(run.Wait(10000) && run.Result);
    }

    [Fact]
    public void LoadingAMissingFileSavesTheLoadedOneFirst()
    {
        string first = Path.GetTempFileName();
        var config = new XMLConfig<AppData>();
        config.Create(first);
        // The change exists only in memory, so finding it in the first file proves that Load wrote
        // it out.
        config.Data.UserName = "admin";
        config.Load(first + ".missing");
        try
        {
            Assert.Contains("<UserName>admin</UserName>", File.ReadAllText(first));
        }
        finally
        {
            File.Delete(first);
        }
    }

    static string Stub(string name, [CallerFilePath] string here = "")
    {
        // CallerFilePath gives this source file's path at compile time, so the stubs folder is
        // found beside the tests folder.
        return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "stubs", name));
    }
}
