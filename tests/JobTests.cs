using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Demo.Tests.MainWindow;

namespace Demo.Tests
{
	public class JobTests
	{
		private static readonly string[] Initializing =
		{
			"REGISTRATION(1, 1)", "RESET_SYSTEM(1)", "SET_VAR(1, 10, 3, 5, 150)", "SET_DEFDIR(1, 0, 0)",
			"SET_MODE(1, 0, 0)", "SET_SERVO_ON(1, 1, 1)", "SET_NC(1, 0)",
		};

		private static readonly string[] Panels = { "panel1", "panel2", "panel3", "panel4", "panel5" };

		/// <summary>
		/// Returns false as soon as any of the five panels is disabled.
		/// </summary>
		private static bool PanelsEnabled(MainWindow window)
		{
			foreach (string panel in Panels)
				if (!window.Get<Panel>(panel).Enabled)
					return false;
			return true;
		}

		/// <summary>
		/// Returns the message list's items in display order, for tests that check text shown
		/// rather than commands sent.
		/// </summary>
		private static string[] Result(MainWindow window)
		{
			ListBox list = window.Get<ListBox>("listBoxMsg");
			string[] lines = new string[list.Items.Count];
			list.Items.CopyTo(lines, 0);
			return lines;
		}

		/// <summary>
		/// The control is looked up on the dialog by its private field name, so a renamed field
		/// fails here with a null reference.
		/// </summary>
		private static void Text(Form dialog, string box, string text)
		{
			Get<TextBox>(dialog, box).Text = text;
		}

		private static void Check(Form dialog, string radio)
		{
			Get<RadioButton>(dialog, radio).Checked = true;
		}

		/// <summary>
		/// Setting SelectedIndex raises the combo's change event, just as a user's pick would.
		/// </summary>
		private static void Pick(Form dialog, string combo, int index)
		{
			Get<ComboBox>(dialog, combo).SelectedIndex = index;
		}

		/// <summary>Types text into a box of the dialog and presses OK; returns what the click threw.</summary>
		private static Exception OkWith(Form dialog, string box, string text)
		{
			Text(dialog, box, text);
			// Record.Exception returns null when the click did not throw, so a test can assert
			// that bad input was handled inside the dialog.
			return Record.Exception(() => Get<Button>(dialog, "btnOK").PerformClick());
		}

		[Fact]
		public void StartFindsTheCardAndInitializesItWithTheDefaults()
		{
			using (MainWindow window = new MainWindow())
			{
				string[] sent = window.Sent();
				// Only the last seven lines are compared, so any lines sent before initialization
				// do not matter.
				Assert.Equal(Initializing, sent.Skip(sent.Length - Initializing.Length));
				Assert.True(PanelsEnabled(window));
				Assert.Equal("I-8091 Card in 1 Slot", window.Get<Label>("labelCard").Text);
				Assert.Equal("150", window.Get<TextBox>("textBoxHSP").Text);
				Assert.Equal("CW_CCW", window.Get<TextBox>("textBoxXmode").Text);
				Assert.Equal("ON", window.Get<TextBox>("textBoxYson").Text);
			}
		}

		[Fact]
		public void StartWithoutCardSendsNothingAndLeavesThePanelsDisabled()
		{
			// "0" means no slot holds the card, so GetNameOfModule returns 0 for every slot.
			using (MainWindow window = new MainWindow("0"))
			{
				Assert.Empty(window.Sent());
				Assert.Equal("I-8091 Card Not found", window.Get<Label>("labelCard").Text);
				Assert.Equal("1", window.Get<ComboBox>("comboBoxSlot").Text);
				Assert.False(window.Get<Panel>("panel1").Enabled);
				Assert.False(window.Get<Button>("btnInitial").Enabled);
			}
		}

		[Fact]
		public void ChoosingASlotReinitializesTheCardOrDisablesEverything()
		{
			using (MainWindow window = new MainWindow("3"))
			{
				ComboBox slot = window.Get<ComboBox>("comboBoxSlot");
				Assert.Matches("(?i)card in 3 slot", window.Get<Label>("labelCard").Text);

				window.Sent();
				// Index 4 picks a slot without the card: nothing is sent, and the label,
				// btnInitial and all panels reflect a missing card.
				slot.SelectedIndex = 4;
				Assert.Empty(window.Sent());
				Assert.Equal("I-8091 Card Not found", window.Get<Label>("labelCard").Text);
				Assert.False(window.Get<Button>("btnInitial").Enabled);
				foreach (string panel in Panels)
					Assert.False(window.Get<Panel>(panel).Enabled);

				// Index 2 picks slot 3 again, and registration is then sent with 3 as both slot
				// and card number.
				slot.SelectedIndex = 2;
				Assert.Equal("REGISTRATION(3, 3)", window.Sent()[0]);
				Assert.True(PanelsEnabled(window));
				Assert.Matches("(?i)card in 3 slot", window.Get<Label>("labelCard").Text);
			}
		}

		[Fact]
		public void InitialAndResetSystemSendToTheCard()
		{
			using (MainWindow window = new MainWindow())
			{
				// Clears start-up output so only the button's own commands are compared.
				window.Sent();
				window.Click("btnInitial");
				Assert.Equal(Initializing, window.Sent());
				window.Click("btnResetSystem");
				Assert.Equal(new[] { "RESET_SYSTEM(1)" }, window.Sent());
			}
		}

		[Fact]
		public void SetVarStoresShowsAndSendsTheChosenAccDec()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				// Only AD changes, from 3 to 4; DDA 10, LSP 5 and HSP 150 are sent again
				// unchanged.
				window.Click("btnSetVar", d => Pick(d, "comboBoxAD", 4), "btnOK");
				Assert.Equal(new[] { "SET_VAR(1, 10, 4, 5, 150)" }, window.Sent());
				Assert.Equal("4", window.Get<TextBox>("textBoxAD").Text);
			}
		}

		[Fact]
		public void CancelInADialogSendsNothing()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				window.Click("btnSetVar", d => Pick(d, "comboBoxAD", 1), "btnCancel");
				window.Click("btnSetNc", d => Pick(d, "comboBoxO", 1), "btnCancel");
				window.Click("btnIntpLine02", d => Text(d, "textBoxX", "9"), "btnCancel");
				window.Click("btnLspMove", d => Check(d, "rdoberXAxis"), "btnCancel");
				Assert.Empty(window.Sent());
				// After four cancelled dialogs the stored values are still the defaults.
				Assert.Equal("3", window.Get<TextBox>("textBoxAD").Text);
				Assert.Equal("OFF", window.Get<TextBox>("textBoxNC").Text);
			}
		}

		[Fact]
		public void SetDefDirSetModeSetServoOnAndSetNcStoreShowAndSendTheOptions()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				window.Click("btnSetDefdir", d => { Pick(d, "comboBoxX", 1); Pick(d, "comboBoxY", 0); }, "btnOK");
				window.Click("btnSetMode", d => { Pick(d, "comboBoxX", 0); Pick(d, "comboBoxY", 1); }, "btnOK");
				window.Click("btnSetServoOn", d => { Pick(d, "comboBoxX", 0); Pick(d, "comboBoxY", 1); }, "btnOK");
				window.Click("btnSetNc", d => Pick(d, "comboBoxO", 1), "btnOK");
				Assert.Equal(new[] { "SET_DEFDIR(1, 1, 0)", "SET_MODE(1, 0, 1)", "SET_SERVO_ON(1, 0, 1)", "SET_NC(1, 1)" }, window.Sent());
				Assert.Equal("REVERSE", window.Get<TextBox>("textBoxXdir").Text);
				Assert.Equal("PULSE_DIR", window.Get<TextBox>("textBoxYmode").Text);
				Assert.Equal("OFF", window.Get<TextBox>("textBoxXson").Text);
				Assert.Equal("ON", window.Get<TextBox>("textBoxNC").Text);

				// OK with nothing picked keeps the options the dialogs show.
				window.Click("btnSetMode", d => { }, "btnOK");
				window.Click("btnSetServoOn", d => { }, "btnOK");
				window.Click("btnSetNc", d => { }, "btnOK");
				// After SET_NC was set to 1, pressing OK with nothing picked sends 0, while mode
				// and servo resend 0 and 1.
				Assert.Equal(new[] { "SET_MODE(1, 0, 1)", "SET_SERVO_ON(1, 0, 1)", "SET_NC(1, 0)" }, window.Sent());
			}
		}

		[Fact]
		public void StopButtonsSendTheirStops()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				window.Click("btnStopX");
				window.Click("btnStopY");
				window.Click("btnStopAll");
				Assert.Equal(new[] { "STOP_X(1)", "STOP_Y(1)", "STOP_ALL(1)" }, window.Sent());
			}
		}

		[Fact]
		public void SlowStopAndSlowDownSendTheChosenAxis()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				// Choosing the Y axis radio button gives axis 2 in both commands.
				window.Click("btnSlowStop", d => Check(d, "rdoberYAxis"), "btnOK");
				window.Click("btnSlowDown", d => Check(d, "rdoberYAxis"), "btnOK");
				Assert.Equal(new[] { "SLOW_STOP(1, 2)", "SLOW_DOWN(1, 2)" }, window.Sent());
			}
		}

		[Fact]
		public void LspOrgAndHspOrgSendTheChosenAxis()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				// Both homing commands send a direction of 1 and axis 1 for X.
				window.Click("btnLspOrg", d => Check(d, "rdoberXAxis"), "btnOK");
				window.Click("btnHspOrg", d => Check(d, "rdoberXAxis"), "btnOK");
				Assert.Equal(new[] { "LSP_ORG(1, 1, 1)", "HSP_ORG(1, 1, 1)" }, window.Sent());
			}
		}

		[Fact]
		public void PulseMovesSendTheAxisAndPulses()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				Exception empty = null;
				// No dialog button is named here, so the answer presses OK twice itself: the empty
				// pulse must neither throw nor send nor close the dialog, and only the second
				// press, with 500, sends.
				window.Click("btnLspPulseMove", d => { Check(d, "rdoberXAxis"); empty = OkWith(d, "textBoxPulse", ""); OkWith(d, "textBoxPulse", "500"); });
				window.Click("btnHspPulseMove", d => { Check(d, "rdoberXAxis"); Text(d, "textBoxPulse", "500"); }, "btnOK");
				Assert.Null(empty);
				Assert.Equal(new[] { "LSP_PULSE_MOVE(1, 1, 500)", "HSP_PULSE_MOVE(1, 1, 500)" }, window.Sent());
			}
		}

		[Fact]
		public void MovesSendTheAxisAndTheDirectionChosenTogether()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				window.Click("btnLspMove", d => { Check(d, "rdoberXAxis"); Check(d, "rdoberCW"); }, "btnOK");
				window.Click("btnHspMove", d => { Check(d, "rdoberYAxis"); Check(d, "rdoberCCW"); }, "btnOK");
				Exception tooFast = null;
				// 70000 is above 65535, the largest ushort speed CSP_MOVE takes, so that OK must
				// send nothing; 300 is then sent.
				window.Click("btnCspMove", d => { Check(d, "rdoberXAxis"); Check(d, "rdoberCCW"); tooFast = OkWith(d, "textBoxPulse", "70000"); OkWith(d, "textBoxPulse", "300"); });
				Assert.Null(tooFast);
				Assert.Equal(new[] { "LSP_MOVE(1, 0, 1)", "HSP_MOVE(1, 1, 2)", "CSP_MOVE(1, 1, 1, 300)" }, window.Sent());
			}
		}

		[Fact]
		public void IsXStopFollowsAMoveAndItsStop()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Click("btnLspMove", d => Check(d, "rdoberXAxis"), "btnOK");
				window.Click("btnIsXStop");
				// A single expected line means each check replaces the list's contents rather than
				// adding to it.
				Assert.Equal(new[] { "X Stop=No" }, Result(window));
				window.Click("btnStopX");
				window.Click("btnIsXStop");
				Assert.Equal(new[] { "X Stop=Yes" }, Result(window));
			}
		}

		[Fact]
		public void IsStopShowsBothAxesStoppedAfterStart()
		{
			using (MainWindow window = new MainWindow())
			{
				// RESET_SYSTEM during start-up clears both running flags, so both axes report
				// stopped.
				window.Click("btnIsXStop");
				Assert.Equal(new[] { "X Stop=Yes" }, Result(window));
				window.Click("btnIsYStop");
				Assert.Equal(new[] { "Y Stop=Yes" }, Result(window));
			}
		}

		[Fact]
		public void LimitShowsEachBitOfTheInputs()
		{
			// "0x12" is parsed as hex 18, binary 00010010, so bits 1 and 4 are set (/LS11, /LS14);
			// "129" is binary 10000001, setting bits 0 and 7 (/ORG2, /YSTOP). Bit 0 is listed
			// first.
			using (MainWindow window = new MainWindow(null, "0x12", "129"))
			{
				window.Click("btnLimitX");
				Assert.Equal(new[] { "/ORG1=0", "/LS11=1", "xxx  =0", "xxx  =0", "/LS14=1", "/FFEF=0", "/FFFF=0", "/EMG =0" }, Result(window));
				window.Click("btnLimitY");
				Assert.Equal(new[] { "/ORG2 =1", "/LS21 =0", "xxx   =0", "xxx   =0", "/LS14 =0", " CPUS =0", "/XSTOP=0", "/YSTOP=1" }, Result(window));
			}
		}

		[Fact]
		public void IntpPulseLineAndLine02SendWhatWasTyped()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				// The negative Y reaches INTP_PULSE unchanged as a short.
				window.Click("btnIntpPulse", d => { Text(d, "textBoxX", "100"); Text(d, "textBoxY", "-50"); }, "btnOK");
				window.Click("btnIntpLine", d => { Text(d, "textBoxX", "300"); Text(d, "textBoxY", "200"); }, "btnOK");
				Exception empty = null;
				// An empty X must not throw or send; then 40 is sent, with speed 5 and mode 0 that
				// were not typed.
				window.Click("btnIntpLine02", d => { Text(d, "textBoxY", "-60"); empty = OkWith(d, "textBoxX", ""); OkWith(d, "textBoxX", "40"); });
				Assert.Null(empty);
				Assert.Equal(new[] { "INTP_PULSE(1, 100, -50)", "INTP_LINE(1, 300, 200)", "INTP_LINE02(1, 40, -60, 5, 0)" }, window.Sent());
			}
		}

		[Fact]
		public void Circle02AndArc02SendTheTypedPoint()
		{
			using (MainWindow window = new MainWindow())
			{
				window.Sent();
				// The circle is sent with dir 0, speed 5 and mode 0 that were not typed; the arc's
				// textBoxSlow value 20 becomes its speed.
				window.Click("btnCircle02", d => { Text(d, "textBoxX", "100"); Text(d, "textBoxY", "0"); }, "btnOK");
				window.Click("btnArc02", d =>
				{
					Text(d, "textBoxX", "100");
					Text(d, "textBoxY", "100");
					Text(d, "textBoxARC", "100");
					Text(d, "textBoxSlow", "20");
				}, "btnOK");
				Assert.Equal(new[] { "INTP_CIRCLE02(1, 100, 0, 0, 5, 0)", "INTP_ARC02(1, 100, 100, 100, 0, 20, 0)" }, window.Sent());
			}
		}

		[Fact]
		public void ExitAsksAndOnlyYesCloses()
		{
			using (MainWindow window = new MainWindow())
			{
				// Setting DialogResult closes the modal box; No must leave the main window open,
				// and Yes must dispose it.
				window.Click("btnExit", box => box.DialogResult = DialogResult.No);
				Assert.True(window.Main.Visible);
				window.Click("btnExit", box => box.DialogResult = DialogResult.Yes);
				Assert.True(window.Main.IsDisposed);
			}
		}
	}
}
