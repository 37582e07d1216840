/*
 * Drives the screensaver form's input handling by feeding window messages through the
 * application's message filters, then reads the static flags the form sets in response.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace EVLEVIO.ScreenSaver.Tests
{
	public class ScreenSaverTests : IDisposable
	{
		private const int WM_KEYDOWN = 0x100;
		private const int WM_MOUSEMOVE = 0x200;
		private const int WM_LBUTTONDOWN = 0x201;

		private frmScreenSaver m_form = new frmScreenSaver();

		public ScreenSaverTests()
		{
			Reset();
		}

		public void Dispose()
		{
			m_form.Dispose();
			Reset();
		}

		/// <summary>
		/// The flags are static and shared by every form, so they are cleared before and after each
		/// test to keep one result from leaking into the next.
		/// </summary>
		private static void Reset()
		{
			frmScreenSaver.Stopped = false;
			frmScreenSaver.Next = false;
			frmScreenSaver.ShouldShowSettings = false;
		}

		private void Send(int msg, Keys key)
		{
			// The key code goes in WParam, where UserActivityHook reads it, and FilterMessage
			// hands the message to the installed message filters.
			Message message = Message.Create(m_form.Handle, msg, (IntPtr)key, IntPtr.Zero);
			Application.FilterMessage(ref message);
		}

		[Fact]
		public void KeysGoToTheNextSlideOpenTheSettingsOrStop()
		{
			Send(WM_KEYDOWN, Keys.N);
			Assert.True(frmScreenSaver.Next);
			Assert.False(frmScreenSaver.Stopped);

			Send(WM_KEYDOWN, Keys.S);
			Assert.True(frmScreenSaver.ShouldShowSettings);
			Assert.True(frmScreenSaver.Stopped);

			Reset();
			Send(WM_KEYDOWN, Keys.A);
			Assert.True(frmScreenSaver.Stopped);
			Assert.False(frmScreenSaver.ShouldShowSettings);
		}

		[Fact]
		public void MovingTheMouseAwayOrClickingStops()
		{
			// Two moves at the same spot must not stop the screensaver, while a jump of 60 pixels
			// must.
			Cursor.Position = new Point(100, 100);
			Send(WM_MOUSEMOVE, Keys.None);
			Send(WM_MOUSEMOVE, Keys.None);
			Assert.False(frmScreenSaver.Stopped);

			Cursor.Position = new Point(160, 100);
			Send(WM_MOUSEMOVE, Keys.None);
			Assert.True(frmScreenSaver.Stopped);

			Reset();
			Send(WM_LBUTTONDOWN, Keys.None);
			Assert.True(frmScreenSaver.Stopped);
		}
	}
}
