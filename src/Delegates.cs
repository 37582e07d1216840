using System;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Raised by the SlideBuilder after it has painted its slide.
	/// </summary>
	public delegate void SlidePainted();

	/// <summary>
	/// Raised by the SlideBuilder when the user asks to preview its slide.
	/// </summary>
	public delegate void PreviewRequested();
}
