namespace OutlookNExpress
{
    partial class FilterForm
    {
        private System.Windows.Forms.TabPage tabPage1_addindividual;
        private System.Windows.Forms.TabPage tabPage2_Add_to_Filter;
        private System.Windows.Forms.GroupBox mustgroupBox;
        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.GroupBox mustnotgroupBox;
        internal System.Windows.Forms.CheckBox chkdomailofmail;
        internal System.Windows.Forms.CheckBox chknamofmail;
        internal System.Windows.Forms.CheckBox chkmailid;
        internal System.Windows.Forms.TextBox emailword_textBox;
        internal System.Windows.Forms.TextBox emailnotword_textBox;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.Button button1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookNExpress.FilterForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1_addindividual = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.chkdomailofmail = new System.Windows.Forms.CheckBox();
            this.chknamofmail = new System.Windows.Forms.CheckBox();
            this.chkmailid = new System.Windows.Forms.CheckBox();
            this.tabPage2_Add_to_Filter = new System.Windows.Forms.TabPage();
            this.mustgroupBox = new System.Windows.Forms.GroupBox();
            this.emailword_textBox = new System.Windows.Forms.TextBox();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.mustnotgroupBox = new System.Windows.Forms.GroupBox();
            this.emailnotword_textBox = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1_addindividual.SuspendLayout();
            this.tabPage2_Add_to_Filter.SuspendLayout();
            this.mustgroupBox.SuspendLayout();
            this.mustnotgroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1_addindividual);
            this.tabControl1.Controls.Add(this.tabPage2_Add_to_Filter);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(321, 361);
            this.tabControl1.TabIndex = 22;
            // 
            // tabPage1_addindividual
            // 
            this.tabPage1_addindividual.Controls.Add(this.button1);
            this.tabPage1_addindividual.Controls.Add(this.chkdomailofmail);
            this.tabPage1_addindividual.Controls.Add(this.chknamofmail);
            this.tabPage1_addindividual.Controls.Add(this.chkmailid);
            this.tabPage1_addindividual.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_addindividual.Name = "tabPage1_addindividual";
            this.tabPage1_addindividual.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1_addindividual.Size = new System.Drawing.Size(313, 335);
            this.tabPage1_addindividual.TabIndex = 0;
            this.tabPage1_addindividual.Text = "Add Individual to Filter";
            this.tabPage1_addindividual.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(57, 230);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(175, 32);
            this.button1.TabIndex = 4;
            this.button1.Text = "Add To List";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkdomailofmail
            // 
            this.chkdomailofmail.AutoSize = true;
            this.chkdomailofmail.Location = new System.Drawing.Point(57, 171);
            this.chkdomailofmail.Name = "chkdomailofmail";
            this.chkdomailofmail.Size = new System.Drawing.Size(62, 17);
            this.chkdomailofmail.TabIndex = 2;
            this.chkdomailofmail.Text = "Domain";
            this.chkdomailofmail.UseVisualStyleBackColor = true;
            // 
            // chknamofmail
            // 
            this.chknamofmail.AutoSize = true;
            this.chknamofmail.Location = new System.Drawing.Point(57, 124);
            this.chknamofmail.Name = "chknamofmail";
            this.chknamofmail.Size = new System.Drawing.Size(54, 17);
            this.chknamofmail.TabIndex = 1;
            this.chknamofmail.Text = "Name";
            this.chknamofmail.UseVisualStyleBackColor = true;
            // 
            // chkmailid
            // 
            this.chkmailid.AutoSize = true;
            this.chkmailid.Location = new System.Drawing.Point(57, 79);
            this.chkmailid.Name = "chkmailid";
            this.chkmailid.Size = new System.Drawing.Size(98, 17);
            this.chkmailid.TabIndex = 0;
            this.chkmailid.Text = "Complete Email";
            this.chkmailid.UseVisualStyleBackColor = true;
            // 
            // tabPage2_Add_to_Filter
            // 
            this.tabPage2_Add_to_Filter.Controls.Add(this.mustgroupBox);
            this.tabPage2_Add_to_Filter.Controls.Add(this.ApplyButton);
            this.tabPage2_Add_to_Filter.Controls.Add(this.mustnotgroupBox);
            this.tabPage2_Add_to_Filter.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_Add_to_Filter.Name = "tabPage2_Add_to_Filter";
            this.tabPage2_Add_to_Filter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2_Add_to_Filter.Size = new System.Drawing.Size(313, 335);
            this.tabPage2_Add_to_Filter.TabIndex = 1;
            this.tabPage2_Add_to_Filter.Text = "Add Multiple to Filter";
            this.tabPage2_Add_to_Filter.UseVisualStyleBackColor = true;
            // 
            // mustgroupBox
            // 
            this.mustgroupBox.Controls.Add(this.emailword_textBox);
            this.mustgroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mustgroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mustgroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mustgroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.mustgroupBox.Location = new System.Drawing.Point(3, 146);
            this.mustgroupBox.Name = "mustgroupBox";
            this.mustgroupBox.Size = new System.Drawing.Size(307, 146);
            this.mustgroupBox.TabIndex = 20;
            this.mustgroupBox.TabStop = false;
            this.mustgroupBox.Text = "Emails MUST contain Keywords:";
            // 
            // emailword_textBox
            // 
            this.emailword_textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailword_textBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailword_textBox.Location = new System.Drawing.Point(3, 16);
            this.emailword_textBox.Multiline = true;
            this.emailword_textBox.Name = "emailword_textBox";
            this.emailword_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.emailword_textBox.Size = new System.Drawing.Size(301, 127);
            this.emailword_textBox.TabIndex = 0;
            // 
            // ApplyButton
            // 
            this.ApplyButton.Location = new System.Drawing.Point(249, 298);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(57, 28);
            this.ApplyButton.TabIndex = 19;
            this.ApplyButton.Text = "Apply";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // mustnotgroupBox
            // 
            this.mustnotgroupBox.Controls.Add(this.emailnotword_textBox);
            this.mustnotgroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mustnotgroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mustnotgroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mustnotgroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.mustnotgroupBox.Location = new System.Drawing.Point(3, 3);
            this.mustnotgroupBox.Name = "mustnotgroupBox";
            this.mustnotgroupBox.Size = new System.Drawing.Size(307, 143);
            this.mustnotgroupBox.TabIndex = 21;
            this.mustnotgroupBox.TabStop = false;
            this.mustnotgroupBox.Text = "Emails must NOT contain Keywords:";
            // 
            // emailnotword_textBox
            // 
            this.emailnotword_textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailnotword_textBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailnotword_textBox.Location = new System.Drawing.Point(3, 16);
            this.emailnotword_textBox.Multiline = true;
            this.emailnotword_textBox.Name = "emailnotword_textBox";
            this.emailnotword_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.emailnotword_textBox.Size = new System.Drawing.Size(301, 124);
            this.emailnotword_textBox.TabIndex = 1;
            // 
            // FilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(321, 361);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Filter\'s Keywords";
            this.Load += new System.EventHandler(this.FilterForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1_addindividual.ResumeLayout(false);
            this.tabPage1_addindividual.PerformLayout();
            this.tabPage2_Add_to_Filter.ResumeLayout(false);
            this.mustgroupBox.ResumeLayout(false);
            this.mustgroupBox.PerformLayout();
            this.mustnotgroupBox.ResumeLayout(false);
            this.mustnotgroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
