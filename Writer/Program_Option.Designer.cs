namespace Writer
{
    public partial class Program_Option
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ckBxBlankcheck = new System.Windows.Forms.CheckBox();
            this.ckBxVerify = new System.Windows.Forms.CheckBox();
            this.ckBxProgram = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ckBxInsertion = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(280, 18);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(280, 61);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ckBxBlankcheck
            // 
            this.ckBxBlankcheck.AutoSize = true;
            this.ckBxBlankcheck.Location = new System.Drawing.Point(32, 47);
            this.ckBxBlankcheck.Name = "ckBxBlankcheck";
            this.ckBxBlankcheck.Size = new System.Drawing.Size(82, 16);
            this.ckBxBlankcheck.TabIndex = 2;
            this.ckBxBlankcheck.Text = "BlankCheck";
            this.ckBxBlankcheck.UseVisualStyleBackColor = true;
            // 
            // ckBxVerify
            // 
            this.ckBxVerify.AutoSize = true;
            this.ckBxVerify.Enabled = false;
            this.ckBxVerify.Location = new System.Drawing.Point(163, 47);
            this.ckBxVerify.Name = "ckBxVerify";
            this.ckBxVerify.Size = new System.Drawing.Size(54, 16);
            this.ckBxVerify.TabIndex = 3;
            this.ckBxVerify.Text = "Verify";
            this.ckBxVerify.UseVisualStyleBackColor = true;
            // 
            // ckBxProgram
            // 
            this.ckBxProgram.AutoSize = true;
            this.ckBxProgram.Enabled = false;
            this.ckBxProgram.Location = new System.Drawing.Point(163, 17);
            this.ckBxProgram.Name = "ckBxProgram";
            this.ckBxProgram.Size = new System.Drawing.Size(64, 16);
            this.ckBxProgram.TabIndex = 4;
            this.ckBxProgram.Text = "Program";
            this.ckBxProgram.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ckBxInsertion);
            this.panel1.Controls.Add(this.ckBxProgram);
            this.panel1.Controls.Add(this.ckBxVerify);
            this.panel1.Controls.Add(this.ckBxBlankcheck);
            this.panel1.Location = new System.Drawing.Point(12, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(254, 87);
            this.panel1.TabIndex = 5;
            // 
            // ckBxInsertion
            // 
            this.ckBxInsertion.AutoSize = true;
            this.ckBxInsertion.Enabled = false;
            this.ckBxInsertion.Location = new System.Drawing.Point(32, 17);
            this.ckBxInsertion.Name = "ckBxInsertion";
            this.ckBxInsertion.Size = new System.Drawing.Size(64, 16);
            this.ckBxInsertion.TabIndex = 5;
            this.ckBxInsertion.Text = "insertion";
            this.ckBxInsertion.UseVisualStyleBackColor = true;
            // 
            // Program_Option
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 117);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "Program_Option";
            this.Text = "Program_Option";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox ckBxBlankcheck;
        private System.Windows.Forms.CheckBox ckBxVerify;
        private System.Windows.Forms.CheckBox ckBxProgram;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox ckBxInsertion;
    }
}
