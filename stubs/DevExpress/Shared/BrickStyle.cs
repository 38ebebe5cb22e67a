// Stand-in for DevExpress, written from the program's calls: the look of one exported cell, as an
// export handler may change it.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public class BrickStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
    }
}
