using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Summary description for Options.
	/// </summary>
	[Serializable]
	public class Options : ISerializable
	{
        private SlideCollection m_slides;
		private int m_imagesToDownload;
		private bool m_agentMessageDisplayed;
        
        private static string m_optionsFile = System.IO.Path.Combine(EVLEVIO.ScreenSaver.Toolkit.GetHomeDirectory(), "SlidesOptions.bin");
        public Options()
        {
            //initialize the collection
            m_slides = new SlideCollection();
			m_imagesToDownload = 5;
			m_agentMessageDisplayed = false;
        }

        public Options(SerializationInfo info, StreamingContext context)
        {
            m_slides = (SlideCollection)info.GetValue("m_slides", typeof(SlideCollection));
			try
			{
				m_imagesToDownload = (int)info.GetValue("m_imagesToDownload", typeof(int));
			}
			catch
			{
				m_imagesToDownload = 5;
			}
			try
			{
				m_agentMessageDisplayed = (bool)info.GetValue("m_agentMessageDisplayed", typeof(bool));
			}
			catch
			{
				m_agentMessageDisplayed = false;
			}
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("m_slides", m_slides);
			info.AddValue("m_imagesToDownload", m_imagesToDownload);
			info.AddValue("m_agentMessageDisplayed", m_agentMessageDisplayed);
        }

		public SlideCollection Slides
		{
			get
			{
				return m_slides;
			}
		}

		public int ImagesToDownload
		{
			get
			{
				return m_imagesToDownload;
			}
			set
			{
				m_imagesToDownload = value;
			}
		}

		public bool AgentMessageDisplayed
		{
			get
			{
				return m_agentMessageDisplayed;
			}
			set
			{
				m_agentMessageDisplayed = value;
			}
		}



        /// <summary>
        /// Will try to load an existing Options object
        /// Otherwise it will create a new options object (an unreadable file is kept as .bak)
        /// </summary>
		public static Options Load()
		{
            if (File.Exists(m_optionsFile) == true)
			{
				try
				{
                    using (FileStream fs = new FileStream(m_optionsFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
					{
						return DeserializeOptions(fs);
					}
				}
                catch
				{
					//keep the unreadable file, since the next Save writes over it
					try
					{
						File.Copy(m_optionsFile, m_optionsFile + ".bak", true);
					}
					catch (IOException)
					{
						//a file still locked by another writer can't be kept; start empty as before
					}
					return new Options();
				}
			}
            else
            {
                return new Options();
            }
		}

		private static Options DeserializeOptions(Stream stream)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			return (Options)formatter.Deserialize(stream);
		}

		public void Save()
		{
            //generate all html files
            foreach (Slide slide in m_slides)
            {
                slide.GenerateHtml();
            }

            //then save to file
            FileStream fs = new FileStream(m_optionsFile, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read);
            SerializeOptions(fs);
            fs.Flush();
            fs.Close();
		}

        private void SerializeOptions(Stream stream)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, this);
        }

	}
}
