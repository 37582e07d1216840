using System;
using System.Windows.Forms;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Reports the user's mouse and keyboard activity while the screensaver runs.
	/// It watches the application's messages, which the topmost full screen
	/// screensaver window receives.
	/// </summary>
	public class UserActivityHook : IMessageFilter
	{
		private const int WM_KEYDOWN = 0x100;
		private const int WM_MOUSEMOVE = 0x200;
		private const int WM_LBUTTONDOWN = 0x201;
		private const int WM_RBUTTONDOWN = 0x204;
		private const int WM_MBUTTONDOWN = 0x207;

		public event MouseEventHandler OnMouseActivity;
		public event KeyEventHandler KeyDown;

		public UserActivityHook()
		{
			Application.AddMessageFilter(this);
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg == WM_KEYDOWN && KeyDown != null)
			{
				KeyDown(this, new KeyEventArgs((Keys)m.WParam.ToInt32()));
			}
			else if ((m.Msg == WM_MOUSEMOVE || m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN) && OnMouseActivity != null)
			{
				int clicks = m.Msg == WM_MOUSEMOVE ? 0 : 1;
				OnMouseActivity(this, new MouseEventArgs(Control.MouseButtons, clicks, Control.MousePosition.X, Control.MousePosition.Y, 0));
			}
			return false;
		}
	}
}
