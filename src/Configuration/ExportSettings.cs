using System.Drawing;
using System.Xml.Serialization;

namespace CacheStats.Configuration
{
    public class ExportSettings
    {
        // the sections that the HTML export includes
        public bool IncludeGeneral = true;
        public bool IncludeYearly = true;
        public bool IncludeMilestones = true;
        public bool IncludeFavorites = true;
        public bool IncludeLocations = true;
        public bool IncludeDTGrid = true;
        public bool IncludeCalendar = true;

        [XmlIgnore]
        public Color HeaderColor = Color.FromArgb(0x33, 0x66, 0x99);
        [XmlIgnore]
        public Color HeaderTextColor = Color.White;

        // XmlSerializer can't write a Color, so the colours are kept as HTML colour strings
        public string HeaderColorHtml
        {
            get { return ColorTranslator.ToHtml(HeaderColor); }
            set { HeaderColor = ColorTranslator.FromHtml(value); }
        }

        public string HeaderTextColorHtml
        {
            get { return ColorTranslator.ToHtml(HeaderTextColor); }
            set { HeaderTextColor = ColorTranslator.FromHtml(value); }
        }
    }
}
