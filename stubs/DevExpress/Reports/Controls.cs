// Stand-in for DevExpress, written from the program's calls: the printable report controls.
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI
{
    public class XRLabel : XRControl
    {
        /// <summary>
        /// Only kept: neither the printer nor the exports here read it, while in DevExpress it lets
        /// a label wrap its text onto several lines.
        /// </summary>
        public bool Multiline { get; set; }
    }

    public class XRTableCell : XRLabel
    {
        // Share of the row's width.
        public double Weight { get; set; }
    }

    public class XRTableCellCollection : List<XRTableCell>
    {
    }

    public class XRTableRow : XRControl
    {
        // Share of the table's height.
        public double Weight { get; set; }

        public XRTableCellCollection Cells { get; } = new XRTableCellCollection();

        internal override IEnumerable<XRControl> Children => Cells;
    }

    public class XRTableRowCollection : List<XRTableRow>
    {
    }

    public class XRTable : XRControl
    {
        public XRTableRowCollection Rows { get; } = new XRTableRowCollection();

        internal override IEnumerable<XRControl> Children => Rows;
    }

    public class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; }

        // Older name of TextFormatString.
        public string Format
        {
            get => TextFormatString;
            set => TextFormatString = value;
        }
    }

    public class XRPictureBox : XRControl
    {
        public ImageSource ImageSource { get; set; }
        public ImageSizeMode Sizing { get; set; }

        public Image Image
        {
            get => ImageSource?.Image;
            set => ImageSource = value == null ? null : new ImageSource(value, false);
        }
    }

    // Values follow the designer's numeric casts.
    public enum LineDirection
    {
        BackSlant = 3
    }

    public class XRLine : XRControl
    {
        public DXDashStyle LineStyle { get; set; }
        public float LineWidth { get; set; }
        public LineDirection LineDirection { get; set; }
    }

    public class XRWatermark : Watermark
    {
        public string Id { get; set; }
    }

    public class XRWatermarkCollection : List<Watermark>
    {
    }
}
