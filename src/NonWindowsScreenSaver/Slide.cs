/*
 * Defines the abstract base for items placed on a slide. It holds position, size, motion and
 * display-effect settings, exposed as categorized properties for a property grid. Subclasses
 * supply HTML output, preview drawing and disposal. Serialization is custom: GetObjectData writes
 * every field, and the serialization constructor reads them back. The four layout values are
 * required when reading, while the effect and motion values are read leniently.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace EVLEVIO.ScreenSaver {
	[Serializable()]
	public abstract class SlideItem : ISerializable, IDisposable {
        /// <summary>
        /// Layout values are in pixels; derived items set m_Width and m_Height directly, because
        /// the public setters reject changes.
        /// </summary>
        protected int m_Left = 0;
        protected int m_Top = 0;
        protected int m_Width = 0;
        protected int m_Height = 0;
        protected bool m_Engrave = false;
        protected bool m_Emboss = false;
        /// <summary>
        /// This is clamped to 0 through 100 by the Transparency setter.
        /// </summary>
        protected short m_Transparency = 0;
        /// <summary>
        /// The strength fields have no range checks; any short value is stored as given.
        /// </summary>
        protected short m_DropShadowStrength = 0;
        protected short m_WaveStrength = 0;
        protected short m_GlowStrength = 0;
        protected short m_MotionBlurStrength = 0;
        protected short m_PixelateStrength = 0;
        /// <summary>
        /// This is clamped to 0 through 100 by the Speed setter.
        /// </summary>
        protected short m_MotionSpeed = 0;
        protected Direction m_Direction;

        public abstract string GetHtml();
        public abstract void Draw(Graphics graphics);
        public abstract void Dispose();

		public SlideItem() {}
		/// <summary>
		/// Derived classes must chain to this constructor so that the base fields are restored
		/// before their own values.
		/// </summary>
		public SlideItem(SerializationInfo info, StreamingContext context) {
            m_Left = (int)info.GetValue("m_Left", typeof(int));
            m_Top = (int)info.GetValue("m_Top", typeof(int));
            m_Width = (int)info.GetValue("m_Width", typeof(int));
            m_Height = (int)info.GetValue("m_Height", typeof(int));

            // Reading stops at the first key that is missing from the stored data, for example in
            // data saved without the effect fields. That field and all the ones after it keep
            // their defaults, and the catch discards the exception.
            try {
                m_Transparency = (short)info.GetValue("m_Transparency", typeof(short));
                m_Engrave = (bool)info.GetValue("m_Engrave", typeof(bool));
                m_Emboss = (bool)info.GetValue("m_Emboss", typeof(bool));
                m_DropShadowStrength = (short)info.GetValue("m_DropShadowStrength", typeof(short));
                m_WaveStrength = (short)info.GetValue("m_WaveStrength", typeof(short));
                m_GlowStrength = (short)info.GetValue("m_GlowStrength", typeof(short));
                m_MotionBlurStrength = (short)info.GetValue("m_MotionBlurStrength", typeof(short));
                m_PixelateStrength = (short)info.GetValue("m_PixelateStrength", typeof(short));
                m_MotionSpeed = (short)info.GetValue("m_MotionSpeed", typeof(short));
                m_Direction = (Direction)info.GetValue("m_Direction", typeof(Direction));
            } catch {}
        }
		/// <summary>
		/// Every key read by the serialization constructor is written here. Overrides must call
		/// this method, as CountdownSlideItem does, or the base fields are lost.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("m_Left", m_Left);
            info.AddValue("m_Top", m_Top);
            info.AddValue("m_Width", m_Width);
            info.AddValue("m_Height", m_Height);
            info.AddValue("m_Transparency", m_Transparency);
            info.AddValue("m_Engrave", m_Engrave);
            info.AddValue("m_Emboss", m_Emboss);
            info.AddValue("m_DropShadowStrength", m_DropShadowStrength);
            info.AddValue("m_WaveStrength", m_WaveStrength);
            info.AddValue("m_GlowStrength", m_GlowStrength);
            info.AddValue("m_MotionBlurStrength", m_MotionBlurStrength);
            info.AddValue("m_PixelateStrength", m_PixelateStrength);
            info.AddValue("m_MotionSpeed", m_MotionSpeed);
            info.AddValue("m_Direction", m_Direction);
        }

        [Category("Layout"), Description("The left position in pixels.")]
        public int Left {
            get { return m_Left; }
            set { m_Left = value; }
        }

        [Category("Layout"), Description("The top position in pixels.")]
        public int Top {
            get { return m_Top; }
            set { m_Top = value; }
        }

        [Category("Layout"), Description("The width in pixels.")]
        public virtual int Width {
            get { return m_Width; }
            // The value is discarded and a warning box is shown; subclasses can override this to
            // allow resizing.
            set { MessageBox.Show("This item is not resizable.", "Not Resizable", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        [Category("Layout"), Description("The height in pixels.")]
        public virtual int Height {
            get { return m_Height; }
            // This setter behaves like Width: the value is ignored and a warning box is shown.
            set { MessageBox.Show("This item is not resizable.", "Not Resizable", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

		[Category("Motion"), Description("Determines how fast the item will move; 0 is stationary; 100 is full speed.")]
		public short Speed {
			get { return m_MotionSpeed; }
			// The value is stored first and then clamped: setting 150 gives 100, and setting -5
			// gives 0.
			set {
				m_MotionSpeed = value;
				if(m_MotionSpeed > 100) {
					m_MotionSpeed = 100;
				}
				else if(m_MotionSpeed < 0) {
					m_MotionSpeed = 0;
				}
			}
		}

        [Category("Motion"), Description("Determines the direction the item will move.")]
        public Direction Direction {
            get { return m_Direction; }
            set { m_Direction = value; }
        }

        [Category("Display Time Effects"), Description("Determines how transparent the item is; 0 is fully visible; 100 is fully transparent.")]
        public short Transparency {
            get { return m_Transparency; }
            // The value is clamped like Speed, so setting 120 stores 100 and setting -3 stores 0.
            set {
                m_Transparency = value;
                if(m_Transparency > 100) {
                    m_Transparency = 100;
                }
                else if(m_Transparency < 0) {
                    m_Transparency = 0;
                }
            }
        }

        [Category("Display Time Effects"), Description("Determines if the item should be engraved.")]
        public bool Engrave {
            get { return m_Engrave; }
            set { m_Engrave = value; }
        }

        [Category("Display Time Effects"), Description("Determines if the item should be embossed.")]
        public bool Emboss {
            get { return m_Emboss; }
            set { m_Emboss = value; }
        }
        
        [Category("Display Time Effects"), Description("Determines how strong of a drop shadow the item should have; 0 indicates no drow shadow.")]
        public short DropShadowStrength {
            get { return m_DropShadowStrength; }
            set { m_DropShadowStrength = value; }
        }

        [Category("Display Time Effects"), Description("Determines how strong of a wave effect the item should have; 0 indicates no wave effect.")]
        public short WaveStrength {
            get { return m_WaveStrength; }
            set { m_WaveStrength = value; }
        }

        [Category("Display Time Effects"), Description("Determines how strong of a glow effect the item should have; 0 indicates no glow effect.")]
        public short GlowStrength {
            get { return m_GlowStrength; }
            set { m_GlowStrength = value; }
        }

        [Category("Display Time Effects"), Description("Determines how strong of a motion blur effect the item should have; 0 indicates no motion blur effect.")]
        public short MotionBlurStrength {
            get { return m_MotionBlurStrength; }
            set { m_MotionBlurStrength = value; }
        }

        [Category("Display Time Effects"), Description("Determines how strong of a pixelation effect the item should have; 0 indicates no pixelation effect.")]
        public short PixelateStrength {
            get { return m_PixelateStrength; }
            set { m_PixelateStrength = value; }
        }
	}
}
