/*
 * Swaps the two sides of each simple assignment in the entered text, shows the result in a
 * read-only box and asks whether to copy it to the clipboard. Clicking the button and startup with
 * a matching first command-line argument both go through Exchange. Escape closes the form.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace CodeExchange
{
    public partial class FormCodeExchange : FormSingle
    {
        /// <summary>
        /// Group 1 keeps indentation and group 2 keeps any space before =, so "  x = y;" becomes "
        /// y=x ;".
        /// </summary>
        private const string AssignmentPattern = @"^(\s*)([^=\r\n]+)=\s*([^=;]+);";

        public FormCodeExchange()
        {
            InitializeComponent();
        }

        private void btnExchange_Click(object sender, EventArgs e)
        {
            string strTargetText;

            if (!Exchange(textBoxSource.Text, out strTargetText))
            {

                return;

            }

            textBoxTarget.Text = strTargetText;

            if (DotNet.Common.CommonApp.RunVerifyMessageBox(this,
                "转换成功，是否拷贝到系统剪切板？"))
            {

                Clipboard.SetText(strTargetText);

            }

        }
 
        public static bool Exchange(string source, out string target)
        {

            // Null or empty input yields false, so the click handler leaves the target box
            // unchanged.
            if (string.IsNullOrEmpty(source))
            {

                target = string.Empty;
                return false;

            }

            target = Regex.Replace(source, AssignmentPattern, "$1$3=$2;", RegexOptions.Multiline);
            return true;

        }

        private void FormCodeExchange_Shown(object sender, EventArgs e)
        {

            var cmdArgs = Environment.GetCommandLineArgs();
            if (cmdArgs.Length > 1)
            {

                // A non-matching argument only leaves the form empty; the handler ignores its null
                // sender and arguments.
                if (Regex.IsMatch(cmdArgs[1], AssignmentPattern, RegexOptions.Multiline))
                {

                    textBoxSource.Text = cmdArgs[1];
                    btnExchange_Click(null, null);

                }
            }
        }

        private void FormCodeExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
