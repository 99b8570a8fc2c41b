/*
 * Tests for the code-exchange window: swapping both sides of each assignment line, skipping empty
 * input, and closing on Escape. Each test shows its own form and drives it through Ui.
 */
using System.Reflection;
using System.Windows.Forms;
using CodeExchange;
using Xunit;

public class CodeExchangeTests
{
    [Fact]
    public void SwapsEachIndentedLineAndCopiesOnOk()
    {
        using (var form = new FormCodeExchange())
        {
            form.Show();
            // "a = b;" must become "b=a ;": right side, =, left side with its trailing space, then
            // ;. Indentation is kept, and "{" has no = so it stays as is.
            Ui.Find<TextBox>(form, "textBoxSource").Text = "{\r\n  a = b;\r\n\tx = y + 1;";

            Assert.Equal("请确认", Ui.Answer(Ui.Find<Button>(form, "btnExchange").PerformClick, DialogResult.OK));
            Assert.Equal("{\r\n  b=a ;\r\n\ty + 1=x ;", Ui.Find<TextBox>(form, "textBoxTarget").Text);
            Assert.Equal("{\r\n  b=a ;\r\n\ty + 1=x ;", Clipboard.GetText());
        }
    }

    [Fact]
    public void EmptySourceChangesNothingAndAsksNothing()
    {
        using (var form = new FormCodeExchange())
        {
            form.Show();
            Ui.Find<TextBox>(form, "textBoxTarget").Text = "before";

            // A null title means no box appeared.
            Assert.Null(Ui.Answer(Ui.Find<Button>(form, "btnExchange").PerformClick, DialogResult.OK));
            Assert.Equal("before", Ui.Find<TextBox>(form, "textBoxTarget").Text);
        }
    }

    [Fact]
    public void EscapeClosesFormWhileTextBoxHasFocus()
    {
        using (var form = new FormCodeExchange())
        {
            form.Show();
            var textBox = Ui.Find<TextBox>(form, "textBoxSource");
            textBox.Focus();
            // what the window system hands the focused text box when Escape is pressed
            var keyDown = Message.Create(textBox.Handle, 0x0100, (System.IntPtr)Keys.Escape, System.IntPtr.Zero);
            // WndProc is protected, so reflection delivers the key the way the window system
            // would.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(textBox, new object[] { keyDown });
            // Pumps the queue so the close request is handled before checking.
            Application.DoEvents();

            Assert.True(form.IsDisposed);
        }
    }
}
