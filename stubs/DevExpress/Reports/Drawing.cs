// Stand-in for DevExpress, written from the program's calls: fonts, margins, line styles and paper
// sizes as the report designer code sets them. They only keep their values.
namespace DevExpress.Drawing
{
    public enum DXFontStyle
    {
        Regular = 0,
        Bold = 1,
        Italic = 2
    }

    public enum DXGraphicsUnit
    {
        Point = 3
    }

    // Values follow System.Drawing.Drawing2D.DashStyle, so the designer's numeric casts keep their meaning.
    public enum DXDashStyle
    {
        Dash = 1
    }

    public class DXFontAdditionalProperty
    {
        private readonly string name;
        private readonly object value;

        public DXFontAdditionalProperty(string name, object value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public class DXFont
    {
        public DXFont(string familyName, float size)
            : this(familyName, size, DXFontStyle.Regular)
        {
        }

        public DXFont(string familyName, float size, DXFontStyle style)
            : this(familyName, size, style, DXGraphicsUnit.Point)
        {
        }

        public DXFont(string familyName, float size, DXFontStyle style, DXGraphicsUnit unit, params DXFontAdditionalProperty[] additionalProperties)
        {
            this.familyName = familyName;
            this.size = size;
            Style = style;
            this.unit = unit;
            this.additionalProperties = additionalProperties;
        }

        private readonly string familyName;
        private readonly float size;
        private readonly DXGraphicsUnit unit;
        private readonly DXFontAdditionalProperty[] additionalProperties;

        public DXFontStyle Style { get; }
    }

    public class DXMargins
    {
        private readonly float left, right, top, bottom;

        public DXMargins(float left, float right, float top, float bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }
    }
}

namespace DevExpress.Drawing.Printing
{
    // Values follow System.Drawing.Printing.PaperKind.
    public enum DXPaperKind
    {
        A4 = 9
    }
}
