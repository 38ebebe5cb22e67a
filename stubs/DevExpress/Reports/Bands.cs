// Stand-in for DevExpress, written from the program's calls: report bands, grouping and sorting
// fields, and data bindings.
namespace DevExpress.XtraReports.UI
{
    public class Band : XRControl
    {
        public XRControlCollection Controls { get; } = new XRControlCollection();

        internal override IEnumerable<XRControl> Children => Controls;
    }

    public class BandCollection : List<Band>
    {
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class ReportHeaderBand : Band
    {
    }

    public class ReportFooterBand : Band
    {
        public bool PrintAtBottom { get; set; }
    }

    public class PageHeaderBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }

    public class DetailBand : Band
    {
        // Sorts the rows before they print.
        public GroupFieldCollection SortFields { get; } = new GroupFieldCollection();
    }

    public class GroupHeaderBand : Band
    {
        // Rows are sorted by these fields, and the band prints each time their values change.
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
    }

    public class GroupFooterBand : Band
    {
    }

    public enum XRColumnSortOrder
    {
        Ascending,
        Descending
    }

    public class GroupField
    {
        public GroupField()
        {
        }

        public GroupField(string fieldName, XRColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }

        internal XRColumnSortOrder SortOrder { get; }
    }

    public class GroupFieldCollection : List<GroupField>
    {
    }

    // Sets the control's property of this name from the data member of each printed row.
    public class XRBinding
    {
        internal XRBinding(string propertyName, object dataSource, string dataMember)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
        }

        internal string PropertyName { get; }
        internal object DataSource { get; }
        internal string DataMember { get; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        public void Add(string propertyName, object dataSource, string dataMember)
        {
            Add(new XRBinding(propertyName, dataSource, dataMember));
        }
    }

    public delegate void DataSourceRowEventHandler(object sender, DataSourceRowEventArgs e);

    public class DataSourceRowEventArgs : EventArgs
    {
    }

    // A band with its own data: the report itself, or a detail report printed once for each row of
    // the report around it.
    public class XtraReportBase : Band
    {
        public object DataSource { get; set; }

        public BandCollection Bands { get; } = new BandCollection();

        public event DataSourceRowEventHandler DataSourceRowChanged;

        // The row being printed, or null outside printing and when there is no data.
        internal object CurrentRow { get; set; }

        public object GetCurrentRow() => CurrentRow;

        internal override IEnumerable<XRControl> Children => Bands.Cast<XRControl>().Concat(Controls);

        internal void RaiseDataSourceRowChanged()
        {
            DataSourceRowChanged?.Invoke(this, new DataSourceRowEventArgs());
        }
    }

    public class DetailReportBand : XtraReportBase
    {
    }
}
