using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Demo
{
	/// <summary>
	/// Summary description for fmDlg2.
	/// </summary>
	public class fmDlg2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label labelMsg;
		private System.Windows.Forms.GroupBox groupBoxSetting;
		private System.Windows.Forms.ComboBox comboBoxY;
		private System.Windows.Forms.ComboBox comboBoxX;
		private System.Windows.Forms.ComboBox comboBoxO;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Label labelStandard;
		private System.Windows.Forms.GroupBox groupBoxAxis;
		private System.Windows.Forms.RadioButton rdoberYAxis;
		private System.Windows.Forms.RadioButton rdoberXAxis;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBoxDir;
		private System.Windows.Forms.RadioButton rdoberCCW;
		private System.Windows.Forms.RadioButton rdoberCW;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textBoxPulse;
		private System.Windows.Forms.Label labelPulse;

		public fmDlg2()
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
			this.panel2 = new System.Windows.Forms.Panel();
			this.textBoxPulse = new System.Windows.Forms.TextBox();
			this.groupBoxDir = new System.Windows.Forms.GroupBox();
			this.rdoberCCW = new System.Windows.Forms.RadioButton();
			this.rdoberCW = new System.Windows.Forms.RadioButton();
			this.comboBoxY = new System.Windows.Forms.ComboBox();
			this.comboBoxX = new System.Windows.Forms.ComboBox();
			this.comboBoxO = new System.Windows.Forms.ComboBox();
			this.labelY = new System.Windows.Forms.Label();
			this.labelX = new System.Windows.Forms.Label();
			this.labelStandard = new System.Windows.Forms.Label();
			this.groupBoxAxis = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdoberYAxis = new System.Windows.Forms.RadioButton();
			this.rdoberXAxis = new System.Windows.Forms.RadioButton();
			this.labelPulse = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(112, 168);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(16, 168);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// labelMsg
			// 
			this.labelMsg.Location = new System.Drawing.Point(16, 16);
			this.labelMsg.Name = "labelMsg";
			this.labelMsg.Size = new System.Drawing.Size(128, 24);
			this.labelMsg.Text = "Please Select Item and Direction";
			// 
			// groupBoxSetting
			// 
			this.groupBoxSetting.Location = new System.Drawing.Point(8, 40);
			this.groupBoxSetting.Name = "groupBoxSetting";
			this.groupBoxSetting.Size = new System.Drawing.Size(176, 120);
			this.groupBoxSetting.Text = "Setting";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.rdoberCCW);
			this.panel2.Controls.Add(this.rdoberCW);
			this.panel2.Location = new System.Drawing.Point(40, 96);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(120, 24);
			// 
			// textBoxPulse
			// 
			this.textBoxPulse.Location = new System.Drawing.Point(40, 112);
			this.textBoxPulse.MaxLength = 5;
			this.textBoxPulse.Name = "textBoxPulse";
			this.textBoxPulse.Size = new System.Drawing.Size(104, 22);
			this.textBoxPulse.Text = "";
			// 
			// groupBoxDir
			// 
			this.groupBoxDir.Location = new System.Drawing.Point(24, 88);
			this.groupBoxDir.Name = "groupBoxDir";
			this.groupBoxDir.Size = new System.Drawing.Size(136, 2);
			this.groupBoxDir.Text = "Direction";
			// 
			// rdoberCCW
			// 
			this.rdoberCCW.Location = new System.Drawing.Point(48, 0);
			this.rdoberCCW.Name = "rdoberCCW";
			this.rdoberCCW.Size = new System.Drawing.Size(72, 24);
			this.rdoberCCW.Text = "CCW";
			// 
			// rdoberCW
			// 
			this.rdoberCW.Checked = true;
			this.rdoberCW.Location = new System.Drawing.Point(0, 0);
			this.rdoberCW.Name = "rdoberCW";
			this.rdoberCW.Size = new System.Drawing.Size(48, 24);
			this.rdoberCW.TabStop = true;
			this.rdoberCW.Text = "CW";
			// 
			// comboBoxY
			// 
			this.comboBoxY.Items.Add("Normal");
			this.comboBoxY.Items.Add("Reverse");
			this.comboBoxY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxY.Location = new System.Drawing.Point(88, 144);
			this.comboBoxY.Name = "comboBoxY";
			this.comboBoxY.Size = new System.Drawing.Size(80, 20);
			// 
			// comboBoxX
			// 
			this.comboBoxX.Items.Add("Normal");
			this.comboBoxX.Items.Add("Reverse");
			this.comboBoxX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxX.Location = new System.Drawing.Point(88, 112);
			this.comboBoxX.Name = "comboBoxX";
			this.comboBoxX.Size = new System.Drawing.Size(80, 20);
			// 
			// comboBoxO
			// 
			this.comboBoxO.Items.Add("Normal");
			this.comboBoxO.Items.Add("Reverse");
			this.comboBoxO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxO.Location = new System.Drawing.Point(88, 80);
			this.comboBoxO.Name = "comboBoxO";
			this.comboBoxO.Size = new System.Drawing.Size(80, 20);
			// 
			// labelY
			// 
			this.labelY.Location = new System.Drawing.Point(16, 144);
			this.labelY.Name = "labelY";
			this.labelY.Size = new System.Drawing.Size(72, 24);
			this.labelY.Text = "Y Option";
			// 
			// labelX
			// 
			this.labelX.Location = new System.Drawing.Point(16, 112);
			this.labelX.Name = "labelX";
			this.labelX.Size = new System.Drawing.Size(72, 24);
			this.labelX.Text = "X Option";
			// 
			// labelStandard
			// 
			this.labelStandard.Location = new System.Drawing.Point(16, 80);
			this.labelStandard.Name = "labelStandard";
			this.labelStandard.Size = new System.Drawing.Size(104, 24);
			this.labelStandard.Text = "Std. Pulse Count";
			// 
			// groupBoxAxis
			// 
			this.groupBoxAxis.Location = new System.Drawing.Point(8, 104);
			this.groupBoxAxis.Name = "groupBoxAxis";
			this.groupBoxAxis.Size = new System.Drawing.Size(160, 2);
			this.groupBoxAxis.Text = "Axis";
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(56, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(112, 8);
			// 
			// rdoberYAxis
			// 
			this.rdoberYAxis.Checked = true;
			this.rdoberYAxis.Location = new System.Drawing.Point(96, 48);
			this.rdoberYAxis.Name = "rdoberYAxis";
			this.rdoberYAxis.Size = new System.Drawing.Size(72, 24);
			this.rdoberYAxis.TabStop = true;
			this.rdoberYAxis.Text = "Y AXIS";
			// 
			// rdoberXAxis
			// 
			this.rdoberXAxis.Location = new System.Drawing.Point(40, 48);
			this.rdoberXAxis.Name = "rdoberXAxis";
			this.rdoberXAxis.Size = new System.Drawing.Size(64, 24);
			this.rdoberXAxis.Text = "X AXIS";
			// 
			// labelPulse
			// 
			this.labelPulse.Location = new System.Drawing.Point(16, 48);
			this.labelPulse.Name = "labelPulse";
			this.labelPulse.Size = new System.Drawing.Size(64, 24);
			this.labelPulse.Text = "AXIS";
			// 
			// fmDlg2
			// 
			this.BackColor = System.Drawing.Color.LightPink;
			this.ClientSize = new System.Drawing.Size(201, 200);
			this.Controls.Add(this.textBoxPulse);
			this.Controls.Add(this.labelMsg);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.comboBoxY);
			this.Controls.Add(this.comboBoxX);
			this.Controls.Add(this.comboBoxO);
			this.Controls.Add(this.labelY);
			this.Controls.Add(this.labelX);
			this.Controls.Add(this.labelStandard);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.groupBoxDir);
			this.Controls.Add(this.rdoberYAxis);
			this.Controls.Add(this.rdoberXAxis);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBoxAxis);
			this.Controls.Add(this.labelPulse);
			this.Controls.Add(this.groupBoxSetting);
			this.Text = "fmDlg2";
			this.Load += new System.EventHandler(this.fmDlg2_Load);
		}
		#endregion

		/// <summary>
		/// The X and Y labels and combos stay visible for every case that does not hide them,
		/// including the motion commands.
		/// </summary>
		private void fmDlg2_Load(object sender, System.EventArgs e)
		{
			// textBoxPulse is shown or hidden per command; where it stays visible it starts with
			// fmMain.pulse, whatever command last set it.
			textBoxPulse.Text = Convert.ToString( fmMain.pulse);

			switch (fmMain.cmdNo)
			{
				case fmMain.i8091_Set_Defdir:
					groupBoxAxis.Visible = false;
					rdoberCW.Visible = false;
					rdoberCCW.Visible = false;

					panel1.Visible = false;
					panel2.Visible = false;

					labelPulse.Visible = false;
					groupBoxDir.Visible = false;

					labelStandard.Visible = true;
					labelX.Visible = true;
					labelY.Visible = true;
					comboBoxO.Visible = true;
					comboBoxX.Visible = true;
					comboBoxY.Visible = true;

					// comboBoxO is set to Normal but not read back for Set_Defdir; only comboBoxX
					// and comboBoxY are stored.
					comboBoxO.Text = "Normal";
					comboBoxX.Text = ( fmMain.card1.xdir == fmMain.NORMAL ? "Normal" : "Reverse");
					comboBoxY.Text = ( fmMain.card1.ydir == fmMain.NORMAL ? "Normal" : "Reverse");
					break;

				case fmMain.i8091_Set_Mode:
					groupBoxAxis.Visible = false;
					rdoberCW.Visible = false;
					rdoberCCW.Visible = false;

					panel1.Visible = false;
					panel2.Visible = false;

					labelPulse.Visible = false;
					groupBoxDir.Visible = false;

					labelStandard.Visible = true;
					labelX.Visible = true;
					labelY.Visible = true;
					comboBoxO.Visible = false;
					comboBoxX.Visible = true;
					comboBoxY.Visible = true;

					comboBoxX.Items.Clear();
					comboBoxX.Items.AddRange(new object[] {"CW_CCW", "PULSE_DIR"});
					comboBoxY.Items.Clear();
					comboBoxY.Items.AddRange(new object[] {"CW_CCW", "PULSE_DIR"});
					comboBoxX.Text = ( fmMain.card1.xmode == fmMain.CW_CCW ? "CW_CCW" : "PULSE_DIR");
					comboBoxY.Text = ( fmMain.card1.ymode == fmMain.CW_CCW ? "CW_CCW" : "PULSE_DIR");
					break;

				case fmMain.i8091_Set_Servo_On:
					groupBoxAxis.Visible = false;
					rdoberCW.Visible = false;
					rdoberCCW.Visible = false;

					panel1.Visible = false;
					panel2.Visible = false;

					labelPulse.Visible = false;
					groupBoxDir.Visible = false;

					labelStandard.Visible = false;
					labelX.Visible = true;
					labelY.Visible = true;
					comboBoxO.Visible = false;
					comboBoxX.Visible = true;
					comboBoxY.Visible = true;

					comboBoxX.Items.Clear();
					comboBoxX.Items.AddRange(new object[] {"OFF", "ON"});
					comboBoxY.Items.Clear();
					comboBoxY.Items.AddRange(new object[] {"OFF", "ON"});
					comboBoxX.Text = ( fmMain.card1.xson == fmMain.OFF ? "OFF" : "ON");
					comboBoxY.Text = ( fmMain.card1.yson == fmMain.OFF ? "OFF" : "ON");
					break;

				case fmMain.i8091_Set_Nc:
					groupBoxAxis.Visible = false;
					rdoberCW.Visible = false;
					rdoberCCW.Visible = false;

					panel1.Visible = false;
					panel2.Visible = false;

					labelPulse.Visible = false;
					groupBoxDir.Visible = false;

					labelStandard.Visible = false;
					labelX.Visible = false;
					labelY.Visible = false;
					comboBoxO.Visible = true;
					comboBoxX.Visible = false;
					comboBoxY.Visible = false;

					comboBoxO.Items.Clear();
					comboBoxO.Items.AddRange(new object[] {"OFF", "ON"});
					comboBoxO.Text = "OFF";
					break;

				// These commands need only the axis here; the OK handler stores nothing else for them.
				case fmMain.i8091_Slow_Down:
				case fmMain.i8091_Slow_Stop:
				case fmMain.i8091_Lsp_Org:
				case fmMain.i8091_Hsp_Org:
					groupBoxSetting.Visible = false;
					groupBoxDir.Visible = false;
					rdoberCW.Visible = false;
					rdoberCCW.Visible = false;

					panel2.Visible = false;

					labelPulse.Visible = false;
					textBoxPulse.Visible = false;
					break;				

				case fmMain.i8091_Lsp_Pulse_Move:
				case fmMain.i8091_Hsp_Pulse_Move:
					groupBoxSetting.Visible = false;
					groupBoxDir.Visible = false;
					rdoberCW.Visible = true;
					rdoberCCW.Visible = true;
					break;

				case fmMain.i8091_Csp_Move:
					rdoberCW.Visible = true;
					rdoberCCW.Visible = true;
					break;

				case fmMain.i8091_Intp_Line:
				case fmMain.i8091_Intp_Circle02 : 
				case fmMain.i8091_Intp_Arc02 : 
				case fmMain.i8091_Intp_Line02 :
					groupBoxAxis.Visible = false;
					rdoberCW.Visible = false;
					rdoberCCW.Visible = false;

					panel1.Visible = false;
					panel2.Visible = false;

					labelPulse.Visible = true;
					labelPulse.Text = "X( ) Axis Pls.";
					groupBoxDir.Visible = false;
					break;

				case fmMain.i8091_Intp_Pulse :
					groupBoxAxis.Visible = false;
					rdoberCW.Visible = false;
					rdoberCCW.Visible = false;

					panel1.Visible = false;
					panel2.Visible = false;

					labelPulse.Visible = true;
					labelPulse.Text = "X( ) Axis Pls." ;
					groupBoxDir.Visible = false;
					break;
			}
		}

		/// <summary>
		/// Each case stores only its own fields; other fmMain statics keep the values the caller
		/// reset them to. Text that is empty, not a number or out of range leaves the dialog open,
		/// with btnOK not set, for a new entry.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (rdoberXAxis.Checked == true)
				fmMain.axis = fmMain.X_axis;
			else
				fmMain.axis = fmMain.Y_axis;

			try
			{
				switch (fmMain.cmdNo)
				{
					case fmMain.i8091_Set_Defdir:
						// Each list holds its options in the order of their values, so the picked
						// index is the value stored.
						fmMain.card1.xdir = (byte)comboBoxX.SelectedIndex; 
						fmMain.card1.ydir = (byte)comboBoxY.SelectedIndex;
						break;

					case fmMain.i8091_Set_Mode:
						fmMain.card1.xmode = (byte)comboBoxX.SelectedIndex; 
						fmMain.card1.ymode = (byte)comboBoxY.SelectedIndex;
						break;

					case fmMain.i8091_Set_Servo_On:
						fmMain.card1.xson = (byte)comboBoxX.SelectedIndex ;
						fmMain.card1.yson = (byte)comboBoxY.SelectedIndex ;
						break;

					case fmMain.i8091_Set_Nc :
						fmMain.card1.NCmode = (byte)comboBoxO.SelectedIndex ;
						break;

					case fmMain.i8091_Slow_Down :
					case fmMain.i8091_Slow_Stop :
					case fmMain.i8091_Lsp_Org :
					case fmMain.i8091_Hsp_Org :
						break;

					case fmMain.i8091_Lsp_Pulse_Move :
					case fmMain.i8091_Hsp_Pulse_Move :
						fmMain.pulse = Convert.ToInt32(textBoxPulse.Text);

						// CW is stored when the CW button is checked and CCW otherwise; rdoberCW is
						// checked by default.
						if (rdoberCW.Checked == true)
							fmMain.dir = fmMain.CW;
						else
							fmMain.dir = fmMain.CCW;
						break;

					case fmMain.i8091_Lsp_Move :
					case fmMain.i8091_Hsp_Move :
						if (rdoberCW.Checked == true)
							fmMain.dir = fmMain.CW;
						else
							fmMain.dir = fmMain.CCW;
						break;

					case fmMain.i8091_Csp_Move :
						fmMain.speed = Convert.ToUInt16(textBoxPulse.Text);

						if (rdoberCW.Checked == true)
							fmMain.dir = fmMain.CW;
						else
							fmMain.dir = fmMain.CCW;
						break;

					case fmMain.i8091_Intp_Line :
					case fmMain.i8091_Intp_Pulse :
						// Convert.ToInt16 throws outside -32768 to 32767 instead of wrapping like
						// fmDlg1's cast.
						fmMain.xpulse =  Convert.ToInt16(textBoxPulse.Text);
						break;

					case fmMain.i8091_Intp_Line02 :
						fmMain.x =  Convert.ToInt32(textBoxPulse.Text);
						break;

					case fmMain.i8091_Intp_Circle02 :
					case fmMain.i8091_Intp_Arc02 :
						// Only x is stored for Circle02 and Arc02; y and R are set only by fmDlg1.
						fmMain.x =  Convert.ToInt32(textBoxPulse.Text);
						break;
				}
			}
			catch (FormatException)
			{
				return;
			}
			catch (OverflowException)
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
