using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Demo
{
	/// <summary>
	/// Summary description for fmDlg1.
	/// </summary>
	public class fmDlg1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label labelMsg;
		private System.Windows.Forms.GroupBox groupBoxSetting;
		private System.Windows.Forms.TextBox textBoxSlow;
		private System.Windows.Forms.TextBox textBoxARC;
		private System.Windows.Forms.TextBox textBoxY;
		private System.Windows.Forms.TextBox textBoxX;
		private System.Windows.Forms.ComboBox comboBoxAD;
		private System.Windows.Forms.Label labelSlow;
		private System.Windows.Forms.Label labelARC;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Label labelAD;

		public fmDlg1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.labelMsg = new System.Windows.Forms.Label();
			this.groupBoxSetting = new System.Windows.Forms.GroupBox();
			this.comboBoxAD = new System.Windows.Forms.ComboBox();
			this.textBoxSlow = new System.Windows.Forms.TextBox();
			this.textBoxARC = new System.Windows.Forms.TextBox();
			this.textBoxY = new System.Windows.Forms.TextBox();
			this.textBoxX = new System.Windows.Forms.TextBox();
			this.labelSlow = new System.Windows.Forms.Label();
			this.labelARC = new System.Windows.Forms.Label();
			this.labelY = new System.Windows.Forms.Label();
			this.labelX = new System.Windows.Forms.Label();
			this.labelAD = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(120, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(24, 192);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// labelMsg
			// 
			this.labelMsg.Location = new System.Drawing.Point(8, 8);
			this.labelMsg.Name = "labelMsg";
			this.labelMsg.Size = new System.Drawing.Size(184, 24);
			this.labelMsg.Text = "Please enter the Variable(DDA,AD,LSP,HSP)";
			// 
			// groupBoxSetting
			// 
			this.groupBoxSetting.Location = new System.Drawing.Point(8, 32);
			this.groupBoxSetting.Name = "groupBoxSetting";
			this.groupBoxSetting.Size = new System.Drawing.Size(168, 144);
			this.groupBoxSetting.Text = "Setting";
			// 
			// comboBoxAD
			// 
			this.comboBoxAD.Items.Add("0");
			this.comboBoxAD.Items.Add("1");
			this.comboBoxAD.Items.Add("2");
			this.comboBoxAD.Items.Add("3");
			this.comboBoxAD.Items.Add("4");
			this.comboBoxAD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAD.Location = new System.Drawing.Point(80, 32);
			this.comboBoxAD.Name = "comboBoxAD";
			this.comboBoxAD.Size = new System.Drawing.Size(88, 20);
			// 
			// textBoxSlow
			// 
			this.textBoxSlow.Location = new System.Drawing.Point(80, 152);
			this.textBoxSlow.MaxLength = 4;
			this.textBoxSlow.Name = "textBoxSlow";
			this.textBoxSlow.Size = new System.Drawing.Size(88, 22);
			this.textBoxSlow.Text = "";
			// 
			// textBoxARC
			// 
			this.textBoxARC.Location = new System.Drawing.Point(80, 120);
			this.textBoxARC.MaxLength = 4;
			this.textBoxARC.Name = "textBoxARC";
			this.textBoxARC.Size = new System.Drawing.Size(88, 22);
			this.textBoxARC.Text = "";
			// 
			// textBoxY
			// 
			this.textBoxY.Location = new System.Drawing.Point(80, 88);
			this.textBoxY.MaxLength = 4;
			this.textBoxY.Name = "textBoxY";
			this.textBoxY.Size = new System.Drawing.Size(88, 22);
			this.textBoxY.Text = "";
			// 
			// textBoxX
			// 
			this.textBoxX.Location = new System.Drawing.Point(80, 56);
			this.textBoxX.MaxLength = 4;
			this.textBoxX.Name = "textBoxX";
			this.textBoxX.Size = new System.Drawing.Size(88, 22);
			this.textBoxX.Text = "";
			// 
			// labelSlow
			// 
			this.labelSlow.Location = new System.Drawing.Point(16, 152);
			this.labelSlow.Name = "labelSlow";
			this.labelSlow.Size = new System.Drawing.Size(64, 24);
			this.labelSlow.Text = "Slow Speed";
			// 
			// labelARC
			// 
			this.labelARC.Location = new System.Drawing.Point(16, 120);
			this.labelARC.Name = "labelARC";
			this.labelARC.Size = new System.Drawing.Size(64, 24);
			this.labelARC.Text = "ARC";
			// 
			// labelY
			// 
			this.labelY.Location = new System.Drawing.Point(16, 88);
			this.labelY.Name = "labelY";
			this.labelY.Size = new System.Drawing.Size(64, 24);
			this.labelY.Text = "Y Point";
			// 
			// labelX
			// 
			this.labelX.Location = new System.Drawing.Point(16, 56);
			this.labelX.Name = "labelX";
			this.labelX.Size = new System.Drawing.Size(64, 24);
			this.labelX.Text = "X Point";
			// 
			// labelAD
			// 
			this.labelAD.Location = new System.Drawing.Point(16, 32);
			this.labelAD.Name = "labelAD";
			this.labelAD.Size = new System.Drawing.Size(64, 24);
			this.labelAD.Text = "AD";
			// 
			// fmDlg1
			// 
			this.BackColor = System.Drawing.Color.SkyBlue;
			this.ClientSize = new System.Drawing.Size(200, 230);
			this.Controls.Add(this.textBoxSlow);
			this.Controls.Add(this.textBoxARC);
			this.Controls.Add(this.textBoxY);
			this.Controls.Add(this.textBoxX);
			this.Controls.Add(this.comboBoxAD);
			this.Controls.Add(this.labelMsg);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBoxSetting);
			this.Controls.Add(this.labelSlow);
			this.Controls.Add(this.labelARC);
			this.Controls.Add(this.labelY);
			this.Controls.Add(this.labelX);
			this.Controls.Add(this.labelAD);
			this.Text = "fmDlg1";
			this.Load += new System.EventHandler(this.fmDlg1_Load);
		}
		#endregion

		/// <summary>
		/// Prefills only the fields for the current fmMain.cmdNo; all other boxes stay empty.
		/// </summary>
		private void fmDlg1_Load(object sender, System.EventArgs e)
		{
			comboBoxAD.Text = 	Convert.ToString(fmMain.card1.AD);

			if (fmMain.cmdNo == fmMain.i8091_Intp_Line || fmMain.cmdNo == fmMain.i8091_Intp_Line02 || fmMain.cmdNo == fmMain.i8091_Intp_Circle02 || fmMain.cmdNo == fmMain.i8091_Intp_Arc02 )
			{
				textBoxX.Text = Convert.ToString(fmMain.x);
				textBoxY.Text = Convert.ToString(fmMain.y);
			}

			if (fmMain.cmdNo == fmMain.i8091_Intp_Circle02  )
			{
				textBoxARC.Text = "0" ;
				textBoxSlow.Text = "0" ;
			}

			if (fmMain.cmdNo == fmMain.i8091_Intp_Arc02  )
			{
				textBoxARC.Text = Convert.ToString(fmMain.R);

				textBoxSlow.Text = "0" ;
			}

			if (fmMain.cmdNo == fmMain.i8091_Intp_Pulse  )
			{
				textBoxX.Text = Convert.ToString(fmMain.xpulse) ;
				textBoxY.Text = Convert.ToString(fmMain.ypulse) ;
			}
		}

		/// <summary>
		/// Empty or non-numeric text leaves the dialog open, with btnOK not set, for a new entry.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (fmMain.cmdNo == fmMain.i8091_Set_Var)
				{
					// The list holds 0 to 4 in order, so the picked index is the AD value.
					fmMain.card1.AD = (byte)comboBoxAD.SelectedIndex;
				}

				if (fmMain.cmdNo == fmMain.i8091_Intp_Line || fmMain.cmdNo == fmMain.i8091_Intp_Line02 || fmMain.cmdNo == fmMain.i8091_Intp_Circle02 || fmMain.cmdNo == fmMain.i8091_Intp_Arc02 )
				{
					fmMain.x = Convert.ToInt32(textBoxX.Text);
					fmMain.y = Convert.ToInt32(textBoxY.Text);
				}

				if (fmMain.cmdNo == fmMain.i8091_Intp_Circle02  )
				{
					fmMain.speed = fmMain.card1.LSP;
				}

				if (fmMain.cmdNo == fmMain.i8091_Intp_Arc02  )
				{
					fmMain.R = Convert.ToInt32(textBoxARC.Text);
					fmMain.speed = (ushort)Convert.ToInt32(textBoxSlow.Text);

				}

				if (fmMain.cmdNo == fmMain.i8091_Intp_Pulse  )
				{
					// The cast keeps only the low 16 bits, so 40000 becomes -25536.
					fmMain.xpulse = (short)Convert.ToInt32(textBoxX.Text);
					fmMain.ypulse = (short)Convert.ToInt32(textBoxY.Text);
				}
			}
			catch (FormatException)
			{
				return;
			}

			fmMain.btnOK = true;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	
	}
}
