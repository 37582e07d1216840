/*
 * Renders an editable text string as a bitmap for a slide. CreateTextImage measures the text with
 * the current font and direction, stores that size as the item's Width and Height, and draws the
 * text into a new image of that size. Draw rebuilds the image on every paint and scales it to half
 * size. GetHtml rebuilds the image, saves it as a GIF under the home directory and returns an img
 * tag at full size. The serialization constructor and GetObjectData use matching keys, and the
 * image itself is not stored but rebuilt from the other fields.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace EVLEVIO.ScreenSaver {
    [Serializable]
    public class TextSlideItem : SlideItem {
        /// <summary>
        /// New items start with empty text, 32-point Courier and white.
        /// </summary>
        public TextSlideItem() {
            m_Text = string.Empty;
            m_Font = new Font("Courier", 32);
            m_Color = Color.White;
        }

        /// <summary>
        /// Keys and types must match GetObjectData exactly, or deserialization fails.
        /// </summary>
        public TextSlideItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            m_Text = (string)info.GetValue("m_Text", typeof(string));
            m_Vertical = (bool)info.GetValue("m_Vertical", typeof(bool));
            m_Font = (Font)info.GetValue("m_Font", typeof(Font));
            m_Color = (Color)info.GetValue("m_Color", typeof(Color));
            m_FileName = (string)info.GetValue("m_FileName", typeof(string));
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            info.AddValue("m_Text", m_Text);
            info.AddValue("m_Vertical", m_Vertical);
            info.AddValue("m_Font", m_Font);
            info.AddValue("m_Color", m_Color);
            info.AddValue("m_FileName", m_FileName);
            base.GetObjectData(info, context);
        }

        public override string GetHtml() {
            // the text, font, color or direction may have changed since the image was made
            using (Bitmap bitmap = new Bitmap(640, 120))
            using (Graphics graphics = Graphics.FromImage(bitmap)) {
                // The scratch bitmap only supplies a Graphics for measuring; the result is
                // m_TextImage.
                CreateTextImage(graphics);
            }

            if (m_FileName == null || m_FileName.Length == 0) {
                SetFileName();
            }

            // The GIF is rewritten on each call; the width and height in the tag come from the
            // measurement just made.
            m_TextImage.Save(m_FileName, ImageFormat.Gif);
            return "<img src=\"" + m_FileName + "\" width=\"" + m_Width.ToString() + "\" height=\"" + m_Height.ToString() + "\">";
        }

        private void SetFileName() {
            // Uses the scrubbed text plus a timestamp down to milliseconds, so each text change
            // produces a new file name.
            m_FileName = System.IO.Path.Combine(Toolkit.GetHomeDirectory(), Toolkit.GetScrubbedString(m_Text) + " - " + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".gif");
        }

        /// <summary>
        /// The font is disposed here, so a font assigned through Font belongs to this item
        /// afterwards.
        /// </summary>
        public override void Dispose() {
            if (m_Font != null) {
                m_Font.Dispose();
            }
            if (m_TextImage != null) {
                m_TextImage.Dispose();
            }
        }

        public override void Draw(System.Drawing.Graphics graphics) {
            // Rebuilding on each paint applies any text, font, color or direction change
            // immediately and keeps Width and Height current for hit-testing.
            CreateTextImage(graphics);
            graphics.DrawImage(m_TextImage, m_Left / 2, m_Top / 2, m_Width / 2, m_Height / 2);
        }

        private void CreateTextImage(System.Drawing.Graphics graphics) {
            StringFormat format = new StringFormat();

            if (m_Vertical) {
                format.FormatFlags = StringFormatFlags.DirectionVertical;
            }

            SizeF size = graphics.MeasureString(m_Text, m_Font, new PointF(0, 0), format);
            // The measured size is truncated to whole pixels and becomes the item's full-scale
            // size.
            m_Width = (int)size.Width;
            m_Height = (int)size.Height;
            if (m_TextImage != null) {
                m_TextImage.Dispose();
            }
            // an empty text measures nothing, and a bitmap needs at least one pixel
            m_TextImage = new Bitmap(Math.Max(m_Width, 1), Math.Max(m_Height, 1));
            Graphics textImageGraphics = Graphics.FromImage(m_TextImage);

            Color color;

            if (m_Color == Color.Black) {
                // If the user wants it black, the image won't generate correctly, and we need to put it
                // in as a very dark gray, but still shows up black.
                color = Color.FromArgb(35, 35, 35);
            }
            else {
                color = m_Color;
            }

            SolidBrush brush = new SolidBrush(color);
            textImageGraphics.DrawString(m_Text, m_Font, brush, new PointF(0, 0), format);
            brush.Dispose();
            format.Dispose();
            textImageGraphics.Dispose();
        }

        [CategoryAttribute("Appearance"), DescriptionAttribute("This is the text that will be displayed.")]
        public string Text {
            get { return m_Text; }
            set {
                // A new file name is made for each change. The image is built only when none
                // exists yet, so Width and Height are valid before the first paint.
                m_Text = value;
                SetFileName();
                if (m_TextImage == null) {
                    using (Bitmap bitmap = new Bitmap(640, 120))
                    using (Graphics graphics = Graphics.FromImage(bitmap)) {
                        CreateTextImage(graphics);
                    }
                }
            }
        }

        [CategoryAttribute("Appearance"), DescriptionAttribute("This is the font that will be used.")]
        public Font Font {
            get { return m_Font; }
            set { m_Font = value; }
        }

        [CategoryAttribute("Appearance"), DescriptionAttribute("This is the color of the text.")]
        public Color Color {
            get { return m_Color; }
            set { m_Color = value; }
        }

        [CategoryAttribute("Appearance"), DescriptionAttribute("Indicates if the text should be shown vertically.")]
        public bool Vertical {
            get { return m_Vertical; }
            set { m_Vertical = value; }
        }

        private string m_Text;
        private Font m_Font;
        private Color m_Color;
        /// <summary>
        /// Not serialized; it stays null until the first CreateTextImage.
        /// </summary>
        private Image m_TextImage;
        private bool m_Vertical;
        private string m_FileName;
    }
}
