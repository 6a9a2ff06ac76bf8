namespace OutlookNExpress
{
    partial class loginForm
    {
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEmailID;
        private System.Windows.Forms.Button btnMustContain;
        private System.Windows.Forms.Button btnMustNotContain;
        private System.Windows.Forms.Button btnActivate;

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
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEmailID = new System.Windows.Forms.TextBox();
            this.btnMustContain = new System.Windows.Forms.Button();
            this.btnMustNotContain = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(300, 330);
            this.treeView1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(324, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "E-mail address:";
            // 
            // txtEmailID
            // 
            this.txtEmailID.Location = new System.Drawing.Point(327, 34);
            this.txtEmailID.Name = "txtEmailID";
            this.txtEmailID.Size = new System.Drawing.Size(227, 20);
            this.txtEmailID.TabIndex = 2;
            // 
            // btnMustContain
            // 
            this.btnMustContain.Location = new System.Drawing.Point(327, 66);
            this.btnMustContain.Name = "btnMustContain";
            this.btnMustContain.Size = new System.Drawing.Size(110, 28);
            this.btnMustContain.TabIndex = 3;
            this.btnMustContain.Text = "must contain";
            this.btnMustContain.UseVisualStyleBackColor = true;
            this.btnMustContain.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnMustNotContain
            // 
            this.btnMustNotContain.Location = new System.Drawing.Point(444, 66);
            this.btnMustNotContain.Name = "btnMustNotContain";
            this.btnMustNotContain.Size = new System.Drawing.Size(110, 28);
            this.btnMustNotContain.TabIndex = 4;
            this.btnMustNotContain.Text = "must NOT contain";
            this.btnMustNotContain.UseVisualStyleBackColor = true;
            this.btnMustNotContain.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(444, 314);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(110, 28);
            this.btnActivate.TabIndex = 5;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // loginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 354);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEmailID);
            this.Controls.Add(this.btnMustContain);
            this.Controls.Add(this.btnMustNotContain);
            this.Controls.Add(this.btnActivate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "loginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OutlookNExpress";
            this.Load += new System.EventHandler(this.loginForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
