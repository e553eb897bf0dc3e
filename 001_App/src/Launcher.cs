using System;
using System.Windows.Forms;

namespace App
{
    internal static class Launcher
    {

        public const string ApplicationTitle = "Kraken-Auto HexEditor";




        [STAThread]
        static void Main()
        {
			// The check runs before any window is created, so if it throws, no UI is shown.
			DebuggerDetector.ThrowIfDebugged();
			InstanceHolder134.Invoke();
			SharedInstanceHolder115.Invoke(false);
			InstanceHolder0593.Invoke(new MainForm());
        }



		internal static DialogResult ShowError(string message)
		{
			// All message boxes share one caption, read from the string table at 19372.
			return InstanceHolder0613.Invoke(message, StringTable.ReadStringAt(19372), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		public static DialogResult ShowQuestion(string message)
		{
			return InstanceHolder0613.Invoke(message, StringTable.ReadStringAt(19372), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static void ShowInformation(string message)
		{
			// The result is not returned because OK is the only button.
			DialogResult dialogResult = InstanceHolder0613.Invoke(message, StringTable.ReadStringAt(19372), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public static DialogResult ShowError(Exception exception)
		{
			return ShowError(SharedInstanceHolder042.Call(exception));
		}
	}
}
