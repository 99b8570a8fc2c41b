/*
 * Base form with a fixed single border and no maximize box.
 */
namespace System.Windows.Forms
{
    public class FormSingle : Form
    {
        public FormSingle()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormSingle
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormSingle";
            this.ResumeLayout(false);
        }
    }
}
