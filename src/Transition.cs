using System;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// The page transition shown when a slide is displayed.  Each name is
	/// written into the page as a DXImageTransform filter.
	/// </summary>
	public enum Transition
	{
		Fade,
		Barn,
		Blinds,
		CheckerBoard,
		GradientWipe,
		Inset,
		Iris,
		RadialWipe,
		RandomBars,
		RandomDissolve,
		Spiral,
		Stretch,
		Strips,
		Wheel,
		Zigzag
	}
}
