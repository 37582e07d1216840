using System;
using System.Collections;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// A collection of Slide objects.
	/// </summary>
	[Serializable()]
	public class SlideCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Gets or sets a Slide object
		/// </summary>
		public Slide this[int index]
		{
			get
			{
				return (Slide)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Adds the specified Slide object to the collection.
		/// </summary>
		/// <param name="value"></param>
		public void Add(Slide value)
		{
			List.Add(value);
		}

		/// <summary>
		/// Removes the specified Slide object from the collection.
		/// </summary>
		/// <param name="value"></param>
		public void Remove(Slide value)
		{
			List.Remove(value);
		}


	}
}
