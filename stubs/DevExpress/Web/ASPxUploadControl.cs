// Stand-in for DevExpress's upload control, written from the program's calls: an ASP.NET FileUpload
// that raises FileUploadComplete on the postback that carries a file.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class ASPxUploadControl : FileUpload, IPostBackDataHandler
    {
        public string ClientInstanceName
        {
            get => (string)ViewState["ClientInstanceName"] ?? string.Empty;
            set => ViewState["ClientInstanceName"] = value;
        }

        public event System.EventHandler<FileUploadCompleteEventArgs> FileUploadComplete;

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            // A file input posts no form field, so the next postback is asked to call LoadPostData.
            Page?.RegisterRequiresPostBack(this);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            return HasFile;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            FileUploadComplete?.Invoke(this, new FileUploadCompleteEventArgs(new UploadedFile(PostedFile)));
        }
    }

    /// <summary>A posted file.</summary>
    public class UploadedFile
    {
        private readonly HttpPostedFile file;

        internal UploadedFile(HttpPostedFile file)
        {
            this.file = file;
        }

        public string FileName => file?.FileName ?? string.Empty;

        public bool IsValid => !string.IsNullOrEmpty(FileName);

        public System.IO.Stream FileContent
        {
            get
            {
                file.InputStream.Position = 0;
                return file.InputStream;
            }
        }

        public byte[] FileBytes
        {
            get
            {
                using (var copy = new System.IO.MemoryStream())
                {
                    FileContent.CopyTo(copy);
                    return copy.ToArray();
                }
            }
        }

        public void SaveAs(string fileName)
        {
            SaveAs(fileName, true);
        }

        public void SaveAs(string fileName, bool allowOverwrite)
        {
            if (!allowOverwrite && System.IO.File.Exists(fileName))
                throw new System.IO.IOException("The file already exists: " + fileName);
            file.SaveAs(fileName);
        }
    }

    public class FileUploadCompleteEventArgs : System.EventArgs
    {
        public FileUploadCompleteEventArgs(UploadedFile uploadedFile)
        {
            UploadedFile = uploadedFile;
        }

        public UploadedFile UploadedFile { get; }

        /// <summary>Text the handler hands back to the page; kept, not sent anywhere by itself.</summary>
        public string CallbackData { get; set; }
    }
}
