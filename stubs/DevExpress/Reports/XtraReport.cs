// Stand-in for DevExpress, written from the program's calls: the report. It keeps its page setup,
// styles and bands; ReportPrinter turns it with its data into printed lines.
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : XtraReportBase
    {
        public bool Landscape { get; set; }
        public DXMargins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public DXPaperKind PaperKind { get; set; }
        public string Version { get; set; }
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public XRWatermarkCollection Watermarks { get; } = new XRWatermarkCollection();

        // Writes the printed document as the plain PDF the document viewer serves.
        public void ExportToPdf(string path)
        {
            using (var stream = System.IO.File.Create(path))
                XtraPrinting.Native.DocumentExport.WritePdf(Native.ReportPrinter.CreateDocument(this), stream);
        }
    }
}
