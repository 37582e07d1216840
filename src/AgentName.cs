using System;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// The Microsoft Agent characters that can speak on a slide.
	/// </summary>
	public enum AgentName
	{
		Peedy,
		Merlin,
		Genie,
		Robby
	}
}
