using System;
using System.Collections;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// A collection of SlideItem objects.
	/// </summary>
	[Serializable()]
	public class SlideItemCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Gets or sets a SlideItem object
		/// </summary>
		public SlideItem this[int index]
		{
			get
			{
				return (SlideItem)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Adds the specified SlideItem object to the collection.
		/// </summary>
		/// <param name="value"></param>
		public void Add(SlideItem value)
		{
			List.Add(value);
		}

		/// <summary>
		/// Removes the specified SlideItem object from the collection.
		/// </summary>
		/// <param name="value"></param>
		public void Remove(SlideItem value)
		{
			List.Remove(value);
		}


	}
}
