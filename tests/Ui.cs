/*
 * Helpers that find controls by name and dismiss message boxes. Parallel runs are disabled because
 * all tests share one UI thread and files.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    /// <summary>Runs act and answers the message box it shows; returns that box's title, or null if none showed.</summary>
    public static string Answer(System.Action act, DialogResult answer)
    {
        string title = null;
        // A Forms timer ticks on the UI thread, so it still fires while the modal box runs its own
        // loop.
        using (var timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                // Message boxes are recognized only by these three titles.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f.Text == "错误" || f.Text == "消息" || f.Text == "请确认"));
                if (box != null)
                {
                    title = box.Text;
                    // Setting DialogResult closes the modal box, which lets act return.
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            act();
            Application.DoEvents();
        }
        return title;
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        // Single throws when the name matches no control or several.
        return (T)form.Controls.Find(name, true).Single();
    }
}
