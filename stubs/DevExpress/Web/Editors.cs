// Stand-in for DevExpress web editors, written from the program's calls: each editor is the
// matching ASP.NET control, so the page renders it and posts it back through ASP.NET itself.
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    /// <summary>A button; with AutoPostBack off it posts nothing back.</summary>
    public class ASPxButton : Button
    {
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        public bool AutoPostBack
        {
            get => (bool)(ViewState["AutoPostBack"] ?? true);
            set => ViewState["AutoPostBack"] = value;
        }

        /// <summary>A Click handler runs on the client with the button element as s (with AutoPostBack off).</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ButtonClientSideEvents ClientSideEvents { get; } = new ButtonClientSideEvents();

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            if (!AutoPostBack)
            {
                UseSubmitBehavior = false;
                OnClientClick = (string.IsNullOrEmpty(ClientSideEvents.Click) ? "" : "(" + ClientSideEvents.Click + ")(this, {}); ") + "return false;";
            }
        }
    }

    public class ButtonClientSideEvents
    {
        public string Click { get; set; }
    }

    public class ASPxLabel : Label
    {
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }
    }

    public class ASPxImage : Image
    {
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }
    }

    public class ASPxTextBox : TextBox
    {
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }
    }

    public class ASPxMemo : TextBox
    {
        public ASPxMemo()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        protected override void Render(HtmlTextWriter writer) => RenderUnindented(writer, base.Render);

        /// <summary>
        /// Mono indents a multi-line box's text after the line break that opens it; a browser keeps
        /// the indent as part of the text, so it would grow with every post. The text is written
        /// without it.
        /// </summary>
        internal static void RenderUnindented(HtmlTextWriter writer, Action<HtmlTextWriter> render)
        {
            int indent = writer.Indent;
            writer.Indent = 0;
            render(writer);
            writer.Indent = indent;
        }

        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }
    }

    public class ASPxCheckBox : CheckBox
    {
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }
    }

    /// <summary>
    /// A number box; Value is null while the box is empty, and a number outside MinValue..MaxValue
    /// is read as the nearer bound (equal bounds, as by default, mean no limits).
    /// </summary>
    public class ASPxSpinEdit : TextBox
    {
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        public decimal MinValue
        {
            get => (decimal)(ViewState["MinValue"] ?? 0m);
            set => ViewState["MinValue"] = value;
        }

        public decimal MaxValue
        {
            get => (decimal)(ViewState["MaxValue"] ?? 0m);
            set => ViewState["MaxValue"] = value;
        }

        public object Value
        {
            get
            {
                if (!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number)
                    && !decimal.TryParse(Text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                    return null;
                if (MinValue < MaxValue)
                    number = System.Math.Min(System.Math.Max(number, MinValue), MaxValue);
                return number;
            }
            set => Text = value == null ? string.Empty : System.Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// A date box, in the current culture's short date form. The time of day last given to Date is
    /// kept and added back when the posted date is read.
    /// </summary>
    public class ASPxDateEdit : TextBox
    {
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        public event System.EventHandler DateChanged;
        public event System.EventHandler ValueChanged;

        /// <summary>DateTime.MinValue while the box is empty or unreadable.</summary>
        public System.DateTime Date
        {
            get
            {
                if (System.DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date)
                    || System.DateTime.TryParseExact(Text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return date.Date + TimeOfDay;
                return System.DateTime.MinValue;
            }
            set
            {
                TimeOfDay = value.TimeOfDay;
                Text = value == System.DateTime.MinValue ? string.Empty : value.ToString("d", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>The date, or null while the box is empty (the grid's edit row reads it).</summary>
        internal object Value
        {
            get => Text.Length == 0 ? null : (object)Date;
            set => Date = value == null ? System.DateTime.MinValue : System.Convert.ToDateTime(value);
        }

        private System.TimeSpan TimeOfDay
        {
            get => (System.TimeSpan)(ViewState["TimeOfDay"] ?? System.TimeSpan.Zero);
            set => ViewState["TimeOfDay"] = value;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            DateChanged?.Invoke(this, e);
            ValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// A time box (HH:mm:ss). The date last given to DateTime is kept and the posted time is added
    /// to it.
    /// </summary>
    public class ASPxTimeEdit : TextBox
    {
        private const string TimeFormat = "HH:mm:ss";

        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        /// <summary>Only the date part while the box is empty.</summary>
        public System.DateTime DateTime
        {
            get
            {
                if (System.TimeSpan.TryParse(Text, CultureInfo.InvariantCulture, out var time))
                    return DatePart + time;
                return DatePart;
            }
            set
            {
                DatePart = value.Date;
                Text = value.ToString(TimeFormat, CultureInfo.InvariantCulture);
            }
        }

        public object Value
        {
            get => Text.Length == 0 ? null : (object)DateTime;
            set
            {
                if (value == null)
                    Text = string.Empty;
                else
                    DateTime = System.Convert.ToDateTime(value);
            }
        }

        private System.DateTime DatePart
        {
            get => (System.DateTime)(ViewState["DatePart"] ?? System.DateTime.MinValue);
            set => ViewState["DatePart"] = value;
        }
    }
}
