using System;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// The direction in which a slide item moves across the screen.
	/// </summary>
	public enum Direction
	{
		Up,
		Down,
		Left,
		Right,
		DiagonalUpLeft,
		DiagonalUpRight,
		DiagonalDownLeft,
		DiagonalDownRight
	}
}
