namespace AdminRun
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textRunResult;
        private System.Windows.Forms.TextBox textRunFormat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSelectExeFile;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.TextBox textUserName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textExeFilePath;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.label1 = new System.Windows.Forms.Label();
            this.textExeFilePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textUserName = new System.Windows.Forms.TextBox();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.btnSelectExeFile = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textRunFormat = new System.Windows.Forms.TextBox();
            this.textRunResult = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnReg = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
            this.btnOK.Location = new System.Drawing.Point(212, 204);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(412, 204);
            this.btnCancel.Text = "关闭(&C)";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(47, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 22);
            this.label1.TabIndex = 2;
            this.label1.Text = "可执行程序:";
            // 
            // textExeFilePath
            // 
            this.textExeFilePath.Location = new System.Drawing.Point(125, 21);
            this.textExeFilePath.Name = "textExeFilePath";
            this.textExeFilePath.ReadOnly = true;
            this.textExeFilePath.Size = new System.Drawing.Size(456, 21);
            this.textExeFilePath.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(41, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Admin用户名:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(316, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "Admin密码:";
            // 
            // textUserName
            // 
            this.textUserName.Location = new System.Drawing.Point(125, 48);
            this.textUserName.Name = "textUserName";
            this.textUserName.Size = new System.Drawing.Size(175, 21);
            this.textUserName.TabIndex = 6;
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(400, 48);
            this.textPassword.Name = "textPassword";
            this.textPassword.Size = new System.Drawing.Size(181, 21);
            this.textPassword.TabIndex = 7;
            // 
            // btnSelectExeFile
            // 
            this.btnSelectExeFile.Location = new System.Drawing.Point(587, 21);
            this.btnSelectExeFile.Name = "btnSelectExeFile";
            this.btnSelectExeFile.Size = new System.Drawing.Size(75, 23);
            this.btnSelectExeFile.TabIndex = 8;
            this.btnSelectExeFile.Text = "选择";
            this.btnSelectExeFile.UseVisualStyleBackColor = true;
            this.btnSelectExeFile.Click += new System.EventHandler(this.BtnSelectExeFileClick);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(58, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 23);
            this.label4.TabIndex = 9;
            this.label4.Text = "参数格式:";
            // 
            // textRunFormat
            // 
            this.textRunFormat.Location = new System.Drawing.Point(122, 92);
            this.textRunFormat.Name = "textRunFormat";
            this.textRunFormat.Size = new System.Drawing.Size(456, 21);
            this.textRunFormat.TabIndex = 10;
            this.textRunFormat.Text = "\"<UserName>\" \"<PassWord>\" \"<WorkDir>\" \"<TargetPath>\"";
            // 
            // textRunResult
            // 
            this.textRunResult.Location = new System.Drawing.Point(122, 125);
            this.textRunResult.Multiline = true;
            this.textRunResult.Name = "textRunResult";
            this.textRunResult.ReadOnly = true;
            this.textRunResult.Size = new System.Drawing.Size(456, 61);
            this.textRunResult.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(80, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 23);
            this.label5.TabIndex = 12;
            this.label5.Text = "参数:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(99, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(479, 15);
            this.label6.TabIndex = 13;
            this.label6.Text = "eg. \"<UserName>\" \"<PassWord>\" \"<WorkDir>\" \"<TargetPath>\"";
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(587, 163);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(75, 23);
            this.btnReg.TabIndex = 14;
            this.btnReg.Text = "注册";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.BtnRegClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 249);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnSelectExeFile);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textRunResult);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.textRunFormat);
            this.Controls.Add(this.textUserName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textExeFilePath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.MinimizeBox = true;
            this.Name = "MainForm";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AdminRun";
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.textExeFilePath, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.textUserName, 0);
            this.Controls.SetChildIndex(this.textRunFormat, 0);
            this.Controls.SetChildIndex(this.textPassword, 0);
            this.Controls.SetChildIndex(this.textRunResult, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.btnSelectExeFile, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.btnReg, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
