/*
 * Collects a name, email and activation code and checks their format. It then sends them with
 * hardware identifiers to the activate/user web call on a background thread. The reply comes back
 * to the UI thread through Invoke. A reply containing OK saves name and email under the User Info
 * registry key, calls GlobalClass.RegisterME with the code and closes the form; any other reply is
 * parsed as a JSON MessageStatus and its Data is shown. On load the form refills its fields from
 * the same User Info key and the global licence state, and closing it ends the whole process
 * unless GlobalVariables.EvaluateON is set.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace OutlookNExpress
{
	public class buyFrm : Form
	{
		private readonly loginForm frmMain;

		private Panel panel1;

		private Button btnActivation;

		private Label act_id_label;

		private Label email_label;

		private Label name_label;

		private TextBox ActivationcodetextBox;

		private TextBox txt_email;

		private TextBox txt_name;

		private TabPage tabPage2;

		private TabControl tabControl1;

		private Panel panelOtp;

		private Label label6;

		private Label label8;

		private LinkLabel linkLabel1;

		private TextBox textBox1;

		/// <summary>
		/// Raw reply from ActivateKey. The worker thread writes it, the Invoke callback that
		/// follows reads it, and it is reset to empty before each attempt.
		/// </summary>
		private string source = "";

		private System.ComponentModel.IContainer components = null;

		public buyFrm(loginForm mainForm)
		{
			frmMain = mainForm;
			InitializeComponent();
		}

		public buyFrm()
		{
			frmMain = new loginForm();
			InitializeComponent();
		}

		/// <summary>
		/// Writes the entered name and email as fname and email under User Info, creating that
		/// subkey when it cannot be opened for writing; BuyForm_Load reads the same two names back.
		/// </summary>
		private void registerInRegistry()
		{
			RegistryKey registryKey = null;
			RegistryKey subKey = null;
			try
			{
				registryKey = GlobalRegistry.OpenRegistry();
				if (registryKey != null)
				{
					subKey = registryKey.OpenSubKey("User Info", writable: true);
				}
				if (subKey == null)
				{
					subKey = registryKey.CreateSubKey("User Info");
				}
				registryKey = subKey;
				if (registryKey != null)
				{
					registryKey.SetValue("fname", this.txt_name.Text);
					registryKey.SetValue("email", this.txt_email.Text);
				}
			}
			finally
			{
				if (registryKey != null)
					registryKey.Close();
				if (subKey != null)
					subKey.Close();
			}
		}

		private void Activation_Click(object sender, EventArgs e)
		{
			if (!this.ValidateFields())
				return;
			source = "";
			// The panel is shown and the button disabled while the request runs, so a second click
			// cannot start another thread; the callback undoes both whatever the result.
			panelOtp.Visible = true;
			btnActivation.Enabled = false;
			ThreadStart start = delegate
			{
				source = ActivateKey();
				// Invoke runs this block on the UI thread and blocks the worker until it finishes,
				// so controls and message boxes are touched only from the UI thread.
				this.txt_email.Invoke(new MethodInvoker(delegate
				{
					panelOtp.Visible = false;
					btnActivation.Enabled = true;
					// A reply containing the text System.Net.WebException is treated as a
					// connection failure before any other check.
					if (source.Contains("System.Net.WebException"))
					{
						MessageBox.Show("Please check your internet connection and try again.");
					}
					else
					{
						// Substring test: any reply containing OK anywhere counts as success.
						if (this.source.Contains("OK"))
						{
							registerInRegistry();
							if (GlobalClass.RegisterME(this.ActivationcodetextBox.Text.Trim()))
							{
								GlobalVariables.IsRegistered = true;
								MessageBox.Show("KEY REGISTERED SUCCESSFULLY!");
							}
							// Runs whether or not RegisterME returned true, and closing goes
							// through BuyForm_FormClosing.
							this.Close();
						}
						else
						{
							try
							{
								WebFunctionClass.MessageStatus messageStatus = new WebFunctionClass.MessageStatus();
								// Non-OK replies are expected to be JSON for MessageStatus. A null
								// result shows a generic message; text that is not valid JSON
								// throws into the catch, which shows the raw reply when it is
								// non-empty.
								messageStatus = JsonConvert.DeserializeObject<WebFunctionClass.MessageStatus>(this.source);
								if (messageStatus != null)
								{
									MessageBox.Show(messageStatus.Data);
								}
								else
								{
									MessageBox.Show("Unable to connect, try again later.");
								}
							}
							catch (Exception ex)
							{
								if (string.IsNullOrEmpty(this.source))
								{
									MessageBox.Show("Error : " + ex.Message);
								}
								else
								{
									MessageBox.Show("Error : " + this.source);
								}
							}
						}
					}
				}));
			};
			Thread thread = new Thread(start);
			// Marked as background, so the thread does not keep the process alive once the UI
			// exits.
			thread.IsBackground = true;
			thread.Start();
		}

		private string ActivateKey()
		{
			// The hardware IDs come from GlobalVariables, so only the email and the code vary with
			// user input.
			WebFunctionClass.ActiveObj value = new WebFunctionClass.ActiveObj
			{
				Email = this.txt_email.Text,
				ProductCode = GlobalVariables.ProductCode,
				KeyCode = this.ActivationcodetextBox.Text,
				HddID = GlobalVariables.HardDrive_ID,
				MacID = GlobalVariables.MAC_ID,
				ProcID = GlobalVariables.Processor_ID
			};
			return WebFunctionClass.SourceContains("activate/user", value);
		}

		private bool ValidateFields()
		{
			TextBox textBox = this.txt_name;
			if (textBox.Text.Trim() == "")
			{
				MessageBox.Show("Please enter your name.", "Name Field", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			textBox = this.txt_email;
			if (textBox.Text.Trim() == "")
			{
				MessageBox.Show("Please enter your email.", "Email Field", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			Regex regex = new Regex("[a-zA-Z]+([a-zA-Z0-9_\\-\\.]+)@([a-zA-Z0-9_\\-\\.]+)\\.([a-zA-Z]{2,5})");
			Match match = regex.Match(textBox.Text.Trim());
			if (!match.Success)
			{
				MessageBox.Show("Entered email is not correct.", "Invalid Email", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBox.Focus();
				return false;
			}
			textBox = this.ActivationcodetextBox;
			// Length is taken from the untrimmed text, so only 23 or 24 characters pass and
			// surrounding spaces count toward it.
			if (textBox.Text.Trim() == "" || textBox.Text.Length <= 22 || textBox.Text.Length > 24)
			{
				MessageBox.Show("Please enter valid activation code.", "Activation Code", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				textBox.Focus();
				return false;
			}
			// A 23-character code must contain at least one hyphen, while a 24-character code
			// passes with no further check.
			if(textBox.Text.Length == 23 && (textBox.Text.Contains("-") == false))
			{
				MessageBox.Show("Please enter valid activation code.", "Activation Code", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				textBox.Focus();
				return false;
			}
			return true;
		}

		private void back_btn_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void linkLabel_help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			WebFunctionClass.URLOPEN(GlobalVariables.Help);
		}

		private void BuyForm_Load(object sender, EventArgs e)
		{
			ActivationcodetextBox.Focus();
			ActivationcodetextBox.SelectAll();
			RegistryKey registryKey = null;
			try
			{
				registryKey = GlobalRegistry.OpenRegistry();
				if (registryKey != null)
				{
					registryKey = registryKey.OpenSubKey("User Info");
				}
				if (registryKey != null)
				{
					// If email or fname is missing, ToString throws and the empty catch skips
					// everything after it. A missing email therefore leaves the licence status,
					// system ID and name at their designer values.
					txt_email.Text = registryKey.GetValue("email").ToString();
					if (GlobalVariables.IsRegistered)
					{
						// Registered users see the stored code in a locked box and cannot activate
						// again; linkLabel1 is hidden only on the unregistered path.
						tabPage2.Text = "LICENSE STATUS : " + GlobalVariables.DeviceIDinLM;
						ActivationcodetextBox.Text = GlobalVariables.ActivationCode;
						ActivationcodetextBox.Enabled = false;
						btnActivation.Enabled = false;
					}
					else
					{
						tabPage2.Text = "LICENSE STATUS : " + GlobalVariables.DeviceIDinLM;
						ActivationcodetextBox.Enabled = true;
						btnActivation.Enabled = true;
						linkLabel1.Visible = false;
					}
					textBox1.Text = "SYSTEM ID : " + GlobalVariables.HardDrive_ID;
					txt_name.Text = registryKey.GetValue("fname").ToString();
				}
			}
			catch
			{
			}
			finally
			{
				if (registryKey != null)
					registryKey.Close();
			}
		}

		private void BuyForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// This also fires when Activation_Click closes the form after a successful reply, so
			// with EvaluateON false the process exits with code 1 even then.
			if (!GlobalVariables.EvaluateON)
			{
				Environment.Exit(1);
			}
		}

		private void tlbRegister_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedIndex = 1;
			btnActivation.Visible = true;
			ActivationcodetextBox.Visible = true;
			act_id_label.Visible = true;
		}

		private void tlbQuit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			WebFunctionClass.URLOPEN(GlobalVariables.UserDashboardURL);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Positions, sizes and texts come from the form's resources through ApplyResources.
		/// Colours, upper-casing of the activation code and the Click, LinkClicked, Load and
		/// FormClosing handlers are set here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(buyFrm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnActivation = new System.Windows.Forms.Button();
			this.act_id_label = new System.Windows.Forms.Label();
			this.email_label = new System.Windows.Forms.Label();
			this.name_label = new System.Windows.Forms.Label();
			this.ActivationcodetextBox = new System.Windows.Forms.TextBox();
			this.txt_email = new System.Windows.Forms.TextBox();
			this.txt_name = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.panelOtp = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.tabPage2.SuspendLayout();
			this.panelOtp.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BackColor = System.Drawing.Color.Firebrick;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			resources.ApplyResources(this.btnActivation, "btnActivation");
			this.btnActivation.ForeColor = System.Drawing.Color.SteelBlue;
			this.btnActivation.Name = "btnActivation";
			this.btnActivation.UseVisualStyleBackColor = true;
			this.btnActivation.Click += new System.EventHandler(this.Activation_Click);
			resources.ApplyResources(this.act_id_label, "act_id_label");
			this.act_id_label.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.act_id_label.Name = "act_id_label";
			resources.ApplyResources(this.email_label, "email_label");
			this.email_label.ForeColor = System.Drawing.Color.DimGray;
			this.email_label.Name = "email_label";
			resources.ApplyResources(this.name_label, "name_label");
			this.name_label.ForeColor = System.Drawing.Color.DimGray;
			this.name_label.Name = "name_label";
			this.ActivationcodetextBox.BackColor = System.Drawing.SystemColors.Info;
			this.ActivationcodetextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			resources.ApplyResources(this.ActivationcodetextBox, "ActivationcodetextBox");
			this.ActivationcodetextBox.Name = "ActivationcodetextBox";
			resources.ApplyResources(this.txt_email, "txt_email");
			this.txt_email.Name = "txt_email";
			resources.ApplyResources(this.txt_name, "txt_name");
			this.txt_name.Name = "txt_name";
			this.tabPage2.Controls.Add(this.panelOtp);
			this.tabPage2.Controls.Add(this.btnActivation);
			this.tabPage2.Controls.Add(this.panel1);
			this.tabPage2.Controls.Add(this.act_id_label);
			this.tabPage2.Controls.Add(this.email_label);
			this.tabPage2.Controls.Add(this.name_label);
			this.tabPage2.Controls.Add(this.ActivationcodetextBox);
			this.tabPage2.Controls.Add(this.txt_email);
			this.tabPage2.Controls.Add(this.txt_name);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.panelOtp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelOtp.Controls.Add(this.label6);
			this.panelOtp.Controls.Add(this.label8);
			resources.ApplyResources(this.panelOtp, "panelOtp");
			this.panelOtp.Name = "panelOtp";
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Name = "label6";
			this.label8.BackColor = System.Drawing.Color.White;
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.tabControl1.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.TabStop = false;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.linkLabel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "buyFrm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuyForm_FormClosing);
			this.Load += new System.EventHandler(this.BuyForm_Load);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.panelOtp.ResumeLayout(false);
			this.panelOtp.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
