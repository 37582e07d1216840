// Stand-in for Internet Explorer's ActiveX web browser control (AxSHDocVw.AxWebBrowser).
// It renders nothing: Mono's AxHost cannot host ActiveX controls off Windows, so this
// plain control only shows the address it was sent to and writes it to standard output.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxSHDocVw
{
	/// <summary>
	/// Stand-in for the web browser control: shows and prints each address it navigates to.
	/// </summary>
	public class AxWebBrowser : Label, ISupportInitialize
	{
		private Control m_containingControl;
		private AxHost.State m_ocxState;

		public Control ContainingControl
		{
			get { return m_containingControl; }
			set { m_containingControl = value; }
		}

		public AxHost.State OcxState
		{
			get { return m_ocxState; }
			set { m_ocxState = value; }
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			this.Text = URL;
			Console.WriteLine(URL);
		}

		public void BeginInit() {}

		public void EndInit() {}
	}
}
