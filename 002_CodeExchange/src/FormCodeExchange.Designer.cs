using System;
using System.Windows.Forms;
namespace CodeExchange
{
	partial class FormCodeExchange
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            textBoxSource = new TextBox();
            btnExchange = new Button();
            textBoxTarget = new TextBox();
            SuspendLayout();
            // 
            // textBoxSource
            // 
            textBoxSource.Location = new System.Drawing.Point(13, 13);
            textBoxSource.Multiline = true;
            textBoxSource.Name = "textBoxSource";
            textBoxSource.Size = new System.Drawing.Size(605, 170);
            textBoxSource.TabIndex = 0;
            // 
            // btnExchange
            // 
            btnExchange.Location = new System.Drawing.Point(275, 189);
            btnExchange.Name = "btnExchange";
            btnExchange.Size = new System.Drawing.Size(75, 23);
            btnExchange.TabIndex = 1;
            btnExchange.Text = "转换";
            btnExchange.UseVisualStyleBackColor = true;
            btnExchange.Click += new EventHandler(this.btnExchange_Click);
            // 
            // textBoxTarget
            // 
            textBoxTarget.Location = new System.Drawing.Point(13, 218);
            textBoxTarget.Multiline = true;
            textBoxTarget.Name = "textBoxTarget";
            textBoxTarget.ReadOnly = true;
            textBoxTarget.Size = new System.Drawing.Size(605, 170);
            textBoxTarget.TabIndex = 0;
            // 
            // FormCodeExchange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 408);
            this.Controls.Add(this.btnExchange);
            this.Controls.Add(this.textBoxTarget);
            this.Controls.Add(this.textBoxSource);
            KeyPreview = true;
            this.Name = "FormCodeExchange";
            this.Text = "CodeExchange";
            Shown += new EventHandler(FormCodeExchange_Shown);
            KeyDown += new KeyEventHandler(FormCodeExchange_KeyDown);
            ResumeLayout(false);
            PerformLayout();

        }
        private TextBox textBoxSource;
        private Button btnExchange;
        private TextBox textBoxTarget;

        #endregion
    }
}
