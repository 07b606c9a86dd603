// Plain stand-in for the WinCon-8000 controller's SDK and the I-8091 motion card in one of its
// slots: a device that is not here. Written from the calls in src/fmMain.cs. Each call that sends
// something to the card prints one line, its name and its arguments; the card's slot and its
// limit-switch inputs come from the environment variables I8091_SLOT, I8091_LIMIT_X and
// I8091_LIMIT_Y.
using Env = global::System.Environment;
using Console = global::System.Console;
using Convert = global::System.Convert;

namespace Wincon.Wcon
{
	public class System
	{
		/// <summary>
		/// 91 and "8091" for the slot that holds the card (I8091_SLOT, 1 when unset, 0 for none),
		/// 0 and "" for any other slot.
		/// </summary>
		public static int GetNameOfModule(int slot, ref string name)
		{
			string card = Env.GetEnvironmentVariable("I8091_SLOT");
			int cardSlot = (card == null || card == "") ? 1 : Convert.ToInt32(card);

			if (cardSlot != 0 && slot == cardSlot)
			{
				name = "8091";
				return 91;
			}
			name = "";
			return 0;
		}
	}

	public class i8091
	{
		// running[1] is the X axis, running[2] the Y axis.
		private static bool[] running = new bool[3];

		private static void Send(string command, params object[] args)
		{
			Console.WriteLine(command + "(" + string.Join(", ", args) + ")");
		}

		// Sends the command and sets the axis (1 = X, 2 = Y) running.
		private static void Start(byte axis, string command, params object[] args)
		{
			Send(command, args);
			running[axis] = true;
		}

		private static byte Input(string variable)
		{
			string text = Env.GetEnvironmentVariable(variable);
			if (text == null || text == "")
				return 0;
			if (text.StartsWith("0x") || text.StartsWith("0X"))
				return Convert.ToByte(text.Substring(2), 16);
			return Convert.ToByte(text);
		}

		public static void REGISTRATION(byte slot, byte cardNo) { Send("REGISTRATION", slot, cardNo); }

		public static void RESET_SYSTEM(byte cardNo)
		{
			Send("RESET_SYSTEM", cardNo);
			running[1] = running[2] = false;
		}

		public static void SET_VAR(byte cardNo, byte DDA, byte AD, ushort LSP, ushort HSP) { Send("SET_VAR", cardNo, DDA, AD, LSP, HSP); }
		public static void SET_DEFDIR(byte cardNo, byte xdir, byte ydir) { Send("SET_DEFDIR", cardNo, xdir, ydir); }
		public static void SET_MODE(byte cardNo, byte xmode, byte ymode) { Send("SET_MODE", cardNo, xmode, ymode); }
		public static void SET_SERVO_ON(byte cardNo, byte xson, byte yson) { Send("SET_SERVO_ON", cardNo, xson, yson); }
		public static void SET_NC(byte cardNo, byte mode) { Send("SET_NC", cardNo, mode); }

		public static void STOP_X(byte cardNo)
		{
			Send("STOP_X", cardNo);
			running[1] = false;
		}

		public static void STOP_Y(byte cardNo)
		{
			Send("STOP_Y", cardNo);
			running[2] = false;
		}

		public static void STOP_ALL(byte cardNo)
		{
			Send("STOP_ALL", cardNo);
			running[1] = running[2] = false;
		}

		public static byte IS_X_STOP(byte cardNo) { return (byte)(running[1] ? 0 : 1); }
		public static byte IS_Y_STOP(byte cardNo) { return (byte)(running[2] ? 0 : 1); }
		public static byte LIMIT_X(byte cardNo) { return Input("I8091_LIMIT_X"); }
		public static byte LIMIT_Y(byte cardNo) { return Input("I8091_LIMIT_Y"); }

		public static void SLOW_STOP(byte cardNo, byte axis)
		{
			Send("SLOW_STOP", cardNo, axis);
			running[axis] = false;
		}

		public static void SLOW_DOWN(byte cardNo, byte axis) { Send("SLOW_DOWN", cardNo, axis); }

		public static void LSP_ORG(byte cardNo, byte dir, byte axis) { Start(axis, "LSP_ORG", cardNo, dir, axis); }
		public static void HSP_ORG(byte cardNo, byte dir, byte axis) { Start(axis, "HSP_ORG", cardNo, dir, axis); }
		public static void LSP_PULSE_MOVE(byte cardNo, byte axis, int pulse) { Send("LSP_PULSE_MOVE", cardNo, axis, pulse); }
		public static void HSP_PULSE_MOVE(byte cardNo, byte axis, int pulse) { Send("HSP_PULSE_MOVE", cardNo, axis, pulse); }

		public static void LSP_MOVE(byte cardNo, byte dir, byte axis) { Start(axis, "LSP_MOVE", cardNo, dir, axis); }
		public static void HSP_MOVE(byte cardNo, byte dir, byte axis) { Start(axis, "HSP_MOVE", cardNo, dir, axis); }
		public static void CSP_MOVE(byte cardNo, byte dir, byte axis, ushort speed) { Start(axis, "CSP_MOVE", cardNo, dir, axis, speed); }

		public static void INTP_PULSE(byte cardNo, short xpulse, short ypulse) { Send("INTP_PULSE", cardNo, xpulse, ypulse); }
		public static void INTP_LINE(byte cardNo, int x, int y) { Send("INTP_LINE", cardNo, x, y); }
		public static void INTP_LINE02(byte cardNo, int x, int y, ushort speed, byte mode) { Send("INTP_LINE02", cardNo, x, y, speed, mode); }
		public static void INTP_CIRCLE02(byte cardNo, int x, int y, byte dir, ushort speed, byte mode) { Send("INTP_CIRCLE02", cardNo, x, y, dir, speed, mode); }
		public static void INTP_ARC02(byte cardNo, int x, int y, int R, byte dir, ushort speed, byte mode) { Send("INTP_ARC02", cardNo, x, y, R, dir, speed, mode); }

		/// <summary>
		/// Pulse moves and interpolations end at once here, so nothing is ever left running.
		/// </summary>
		public static byte INTP_STOP() { return 0; }
	}
}
