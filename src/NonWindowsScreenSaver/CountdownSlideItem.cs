/*
 * Provides a slide item that shows a date countdown, drawn in previews as a fixed embedded image
 * and exported as an embedded script. The script gets a per-position identifier and the chosen
 * date filled in. The date is saved and restored alongside the base item's fields.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace EVLEVIO.ScreenSaver {
	[Serializable()]
	public class CountdownSlideItem : SlideItem {
        private static Image m_CountdownImage = null;
        private static string m_Script = null;

        private DateTime m_Date;

        /// <summary>
        /// Both embedded resources are loaded once per type, and every instance shares them.
        /// </summary>
        static CountdownSlideItem() {
            m_CountdownImage = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("EVLEVIO.ScreenSaver.Countdown.JPG"));
            using (StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("EVLEVIO.ScreenSaver.CountdownSlideItem.js"))) {
                m_Script = reader.ReadToEnd();
            }
        }
        /// <summary>
        /// The size is fixed at 244 by 88, and the base Width and Height setters refuse any change.
        /// </summary>
        public CountdownSlideItem() {
            m_Width = 244;
            m_Height = 88;
        }
		public CountdownSlideItem(SerializationInfo info, StreamingContext context) : base(info, context) {
            m_Date = (DateTime)info.GetValue("m_Date", typeof(DateTime));
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("m_Date", m_Date);
            base.GetObjectData(info, context);
        }
        public override string GetHtml() {
            // The script's identifier is made unique per position: at Left -10 and Top 20, "CDNUM"
            // becomes "CDNUM-10_20" and then "CDNUM_10_20", because the minus sign is replaced.
            string script = m_Script.Replace("CDNUM", ("CDNUM" + this.Left + "_" + this.Top).Replace('-', '_'));
            // In this format string, '/' stands for the current culture's date separator, not a
            // literal slash.
            script = script.Replace("TRIPDATE", m_Date.ToString("MM/dd/yyyy"));
            return script;
        }
        public override void Dispose() {}
        public override void Draw(Graphics graphics) {
            // Everything is halved for a preview: an item at 100,50 sized 244x88 is drawn at 50,25
            // sized 122x44.
            graphics.DrawImage(m_CountdownImage, m_Left / 2, m_Top / 2, m_Width / 2, m_Height / 2);
        }

        [Category("Appearance"), Description("This is the date that is being counted down to.")]
        public DateTime Date {
            get { return m_Date; }
            set { m_Date = value; }
        }
	}
}
