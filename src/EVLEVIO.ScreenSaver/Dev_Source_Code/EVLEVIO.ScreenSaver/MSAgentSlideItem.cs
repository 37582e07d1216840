/*
 * Places a speaking animated character on a slide. In the editor it is drawn as a fixed embedded
 * picture. For the slide's HTML it fills a script template with the item's position, character and
 * phrase; the template is read once from an embedded resource. The template and the picture are
 * static and shared by every instance. Only the character and the phrase are serialized, alongside
 * the base fields.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Summary description for MSAgentSlideItem.
	/// </summary>
	[Serializable]
	public class MSAgentSlideItem: SlideItem
	{
		private static Image m_MSAgentImage;
		private static string m_Script;
		private AgentName _agentName;
		private string _phraseToSpeak;

		static MSAgentSlideItem()
		{
			m_MSAgentImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("EVLEVIO.ScreenSaver.MSAgent.JPG"));

			StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("EVLEVIO.ScreenSaver.MSAgentSlideItem.js"));
			// The whole template is read into m_Script. GetHtml only ever works on copies, because
			// Replace returns a new string, so the template stays intact between calls.
			m_Script = reader.ReadToEnd();
			reader.Close();
		}

		public MSAgentSlideItem():base()
		{
			m_Width = 88;
			m_Height = 108;
		}

		public MSAgentSlideItem(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_agentName = (AgentName)info.GetValue("_agentName", typeof(AgentName));
			_phraseToSpeak = (string)info.GetValue("_phraseToSpeak", typeof(string));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_agentName", _agentName);
			info.AddValue("_phraseToSpeak", _phraseToSpeak);
			base.GetObjectData (info, context);
		}

		public override string GetHtml()
		{
			string phraseToSpeak = _phraseToSpeak;
			if (phraseToSpeak == null || phraseToSpeak.Length == 0)
			{
				// A null or empty phrase falls back to an introduction: "My name is " followed by
				// the enum name of the character.
				phraseToSpeak = "My name is " + _agentName.ToString();
			}
			// Each placeholder name gets the item's position appended, so items at different
			// positions get different identifiers. Minus signs become underscores; for example,
			// Left 100 and Top -20 give AGNUM100__20.
			string modScript = m_Script.Replace("AGNUM", ("AGNUM" + this.Left + "_" + this.Top).Replace('-', '_'));
			// The script position is offset 30 pixels up and left of the item; for example, Left
			// 100 gives 70.
			modScript = modScript.Replace("LEFTPOS", (Left - 30).ToString());
			modScript = modScript.Replace("TOPPOS", (Top - 30).ToString());
			modScript = modScript.Replace("PHRASE", phraseToSpeak);
			modScript = modScript.Replace("CHARNAME", _agentName.ToString());
			
			return modScript; 
		}

		/// <summary>
		/// Left empty because the picture is static and shared; disposing it would break Draw for
		/// every other instance.
		/// </summary>
		public override void Dispose()
		{
		}

		public override void Draw(Graphics graphics)
		{
			// Uses the same half-scale drawing as the image item: position and size are halved
			// with integer division.
			graphics.DrawImage(m_MSAgentImage, m_Left/2, m_Top/2, m_Width/2, m_Height/2);
			
		}

		[Category("Appearance")]
		[Description("This is the name of the Microsoft agent you would like to speak.")]
		public AgentName AgentName
		{
			get
			{
				return _agentName;
			}
			set
			{
				_agentName= value;
			}
		}

		[Category("Appearance")]
		[Description("This is the phrase the Microsoft agent will speak.")]
		public string PhraseToSpeak
		{
			get
			{
				return _phraseToSpeak;
			}
			set
			{
				_phraseToSpeak = value;
				// Double quotes are stripped before storing, so the phrase GetHtml writes into the
				// script never contains one.
				_phraseToSpeak = _phraseToSpeak.Replace("\"", "");
			}
		}

		#region Properties that are no longer applicable
		/// <summary>
		/// These properties are hidden from the property grid but still pass straight through to
		/// the base fields.
		/// </summary>
		[Browsable(false)]
		public short Speed
		{
			get
			{
				return m_MotionSpeed;
			}
			set
			{
				m_MotionSpeed = value;
			}
		}

		[Browsable(false)]
		public Direction Direction
		{
			get
			{
				return m_Direction;
			}
			set
			{
				m_Direction = value;
			}
		}

		[Browsable(false)]
		public short Transparency
		{
			get
			{
				return m_Transparency;
			}
			set
			{
				m_Transparency = value;
			}
		}

		[Browsable(false)]
		public bool Engrave
		{
			get
			{
				return m_Engrave;
			}
			set
			{
				m_Engrave = value;
			}
		}

		[Browsable(false)]
		public bool Emboss
		{
			get
			{
				return m_Emboss;
			}
			set
			{
				m_Emboss = value;
			}
		}

		[Browsable(false)]
		public short DropShadowStrength
		{
			get
			{
				return m_DropShadowStrength;
			}
			set
			{
				m_DropShadowStrength = value;
			}
		}

		[Browsable(false)]
		public short WaveStrength
		{
			get
			{
				return m_WaveStrength;
			}
			set
			{
				m_WaveStrength = value;
			}
		}

		[Browsable(false)]
		public short GlowStrength
		{
			get
			{
				return m_GlowStrength;
			}
			set
			{
				m_GlowStrength = value;
			}
		}

		[Browsable(false)]
		public short MotionBlurStrength
		{
			get
			{
				return m_MotionBlurStrength;
			}
			set
			{
				m_MotionBlurStrength = value;
			}
		}

		[Browsable(false)]
		public short PixelateStrength
		{
			get
			{
				return m_PixelateStrength;
			}
			set
			{
				m_PixelateStrength = value;
			}
		}
		#endregion
	}
}
