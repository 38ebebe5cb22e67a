// Stand-in for DevExpress, written from the program's calls: the base of every report element.
// It keeps what the designer code sets and takes part in printing (see ReportPrinter).
using System.ComponentModel;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public delegate void BeforePrintEventHandler(object sender, CancelEventArgs e);

    public class XRControl : Component, ISupportInitialize
    {
        private SizeF sizeF;

        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public BorderSide Borders { get; set; }
        public DXFont Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public PointFloat LocationFloat { get; set; }
        public bool Visible { get; set; } = true;
        public bool KeepTogether { get; set; }
        public string OddStyleName { get; set; }
        public string TextFormatString { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();

        public SizeF SizeF
        {
            get => sizeF;
            set => sizeF = value;
        }

        public float HeightF
        {
            get => sizeF.Height;
            set => sizeF = new SizeF(sizeF.Width, value);
        }

        public int Width
        {
            get => (int)sizeF.Width;
            set => sizeF = new SizeF(value, sizeF.Height);
        }

        public int Height
        {
            get => (int)sizeF.Height;
            set => sizeF = new SizeF(sizeF.Width, value);
        }

        public event BeforePrintEventHandler BeforePrint;

        // The elements this one holds, in print order.
        internal virtual IEnumerable<XRControl> Children => Enumerable.Empty<XRControl>();

        // Searches this element and everything under it, depth first.
        public XRControl FindControl(string name, bool ignoreCase)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            foreach (var child in Children)
            {
                if (string.Equals(child.Name, name, comparison))
                    return child;
                var found = child.FindControl(name, ignoreCase);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Raises BeforePrint; false when a handler cancelled the printing of this element.
        internal bool RaiseBeforePrint()
        {
            if (BeforePrint == null)
                return true;
            var e = new CancelEventArgs();
            BeforePrint(this, e);
            return !e.Cancel;
        }

        /// <summary>
        /// Both calls do nothing in this stub, so each property set between them takes effect at
        /// once; in DevExpress an XRTable uses this pair to hold back its layout updates until
        /// EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    // Which of a control's own values win over its style; kept only.
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UsePadding { get; set; } = true;
    }

    public class XRControlCollection : List<XRControl>
    {
    }

    /// <summary>
    /// This stub's style holds only a name, a back colour and padding, while a DevExpress style
    /// also carries font, fore colour, borders and text alignment.
    /// </summary>
    public class XRControlStyle
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public PaddingInfo Padding { get; set; }
    }

    public class XRControlStyleSheet : List<XRControlStyle>
    {
    }
}
