// Stand-in for DevExpress, written from the program's calls: the web viewer the portal pages hand
// their reports to. It shows the printed report as HTML, with links that download it as PDF or
// as an Excel workbook from the cached document.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Web
{
    // Prints the report once and keeps the document in memory for later downloads; documents
    // unused for 20 minutes are dropped.
    public class CachedReportSourceWeb
    {
        private static readonly TimeSpan Expiry = TimeSpan.FromMinutes(20);
        private static readonly Dictionary<string, CachedReportSourceWeb> Cache = new Dictionary<string, CachedReportSourceWeb>();

        private DateTime lastUse;

        public CachedReportSourceWeb(XtraReport report)
        {
            Document = ReportPrinter.CreateDocument(report);
            Id = Guid.NewGuid().ToString("N");
            lastUse = DateTime.UtcNow;
            lock (Cache)
            {
                foreach (var expired in Cache.Where(p => DateTime.UtcNow - p.Value.lastUse > Expiry).Select(p => p.Key).ToList())
                    Cache.Remove(expired);
                Cache[Id] = this;
            }
        }

        internal string Id { get; }
        internal ReportDocument Document { get; }

        internal static ReportDocument Find(string id)
        {
            lock (Cache)
            {
                if (!Cache.TryGetValue(id, out var source) || DateTime.UtcNow - source.lastUse > Expiry)
                    return null;
                source.lastUse = DateTime.UtcNow;
                return source.Document;
            }
        }
    }

    public class ASPxWebDocumentViewer : WebControl
    {
        private const string ExportKey = "reportExport";
        private const string DocumentKey = "reportDocument";

        private CachedReportSourceWeb source;

        public ASPxWebDocumentViewer()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public void OpenReport(CachedReportSourceWeb source)
        {
            this.source = source;
        }

        // A download link comes back to the same page; the cached document is sent instead of it.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var request = Context.Request;
            var format = request.QueryString[ExportKey];
            var id = request.QueryString[DocumentKey];
            var doc = id == null ? null : CachedReportSourceWeb.Find(id);
            if (format == null || doc == null)
                return;
            var response = Context.Response;
            response.Clear();
            if (format == "pdf")
            {
                response.ContentType = "application/pdf";
                response.AddHeader("Content-Disposition", "attachment; filename=" + doc.Name + ".pdf");
                DocumentExport.WritePdf(doc, response.OutputStream);
            }
            else
            {
                response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                response.AddHeader("Content-Disposition", "attachment; filename=" + doc.Name + ".xlsx");
                var buffer = new MemoryStream();
                DocumentExport.WriteXlsx(doc, buffer);
                buffer.WriteTo(response.OutputStream);
            }
            response.End();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (source == null)
                return;
            var url = Context.Request.RawUrl;
            var link = url + (url.Contains("?") ? "&" : "?") + DocumentKey + "=" + source.Id + "&" + ExportKey + "=";
            writer.Write("<div class=\"report-toolbar\"><a href=\"" + HttpUtility.HtmlAttributeEncode(link + "pdf") + "\">PDF</a> " +
                "<a href=\"" + HttpUtility.HtmlAttributeEncode(link + "xlsx") + "\">XLSX</a></div>");
            DocumentExport.WriteHtml(source.Document, writer);
        }
    }
}
