using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// One browser session on the started portal: logs in, opens pages and posts their forms back
    /// with the hidden fields and inputs of the page last read, as a browser would.
    /// </summary>
    public class PortalSession
    {
        private readonly CookieContainer _cookies = new CookieContainer();

        /// <summary>The page last read (or one read before, set back as a browser's other tab) and its address.</summary>
        public string Page { get; set; } = string.Empty;
        public Uri Address { get; private set; }

        public PortalSession LogIn(string user = "admin", string password = "admin")
        {
            Get("Login.aspx");
            Post(new Dictionary<string, string> { ["TextBoxUsername"] = user, ["TextBoxPassword"] = password, ["ButtonLogin"] = "Login" });
            return this;
        }

        public string Get(string path)
        {
            return Read(Request(path));
        }

        /// <summary>
        /// Posts the form of the page last read: its hidden fields, text inputs, checked boxes and
        /// selected options, then the given values (a control's name, or __EVENTTARGET/__EVENTARGUMENT
        /// for a postback event).
        /// </summary>
        public string Post(IDictionary<string, string> values)
        {
            return PostFile(values, null, null, null);
        }

        /// <summary>Posts the form as Post does, with the boxes of one name ticked together (e.g. two employees of the tree).</summary>
        public string Post(IDictionary<string, string> values, string boxes, params string[] ticked)
        {
            return PostFile(values, null, null, null, boxes, ticked);
        }

        /// <summary>Posts the form as Post does, with a file chosen in the named file input (multipart, as a browser sends it).</summary>
        public string PostFile(IDictionary<string, string> values, string fileInput, string fileName, byte[] content, string boxes = null, params string[] ticked)
        {
            var form = FormFields(Page);
            foreach (var value in values)
                form[value.Key] = value.Value;
            var fields = form.Where(f => f.Key != boxes).Concat(ticked.Select(value => new KeyValuePair<string, string>(boxes, value))).ToList();

            string action = Regex.Match(Page, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value;
            HttpWebRequest request = Request(new Uri(Address, WebUtility.HtmlDecode(action)).ToString());
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] body = Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value))));
            if (fileInput != null)
            {
                string boundary = "----portal" + Guid.NewGuid().ToString("N");
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                string head = string.Concat(fields.Select(f => "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n"))
                    + "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileInput + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n";
                body = Encoding.UTF8.GetBytes(head).Concat(content).Concat(Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n")).ToArray();
            }
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            return Read(request);
        }

        /// <summary>Raises a control's postback event, as __doPostBack(target, argument) does.</summary>
        public string PostBack(string target, string argument = "")
        {
            return Post(new Dictionary<string, string> { ["__EVENTTARGET"] = target, ["__EVENTARGUMENT"] = argument });
        }

        /// <summary>The row index a grid row's command link (edit, delete…) posts, in the row that shows the text.</summary>
        public static int RowIndex(string page, string text, string command)
        {
            Match row = Regex.Matches(page, "<tr>.*?</tr>", RegexOptions.Singleline).Cast<Match>().First(r => r.Value.Contains(text));
            return int.Parse(Regex.Match(row.Value, command + "\\|(\\d+)").Groups[1].Value);
        }

        /// <summary>
        /// Calls a page method ([WebMethod]) the way the page's script does: a JSON body posted to
        /// page.aspx/Method; returns the JSON answer ({"d": ...}).
        /// </summary>
        public string PostJson(string path, string json)
        {
            HttpWebRequest request = Request(path);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(json);
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            var response = (HttpWebResponse)request.GetResponse();
            using (var reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }

        private HttpWebRequest Request(string pathOrUrl)
        {
            var request = (HttpWebRequest)WebRequest.Create(pathOrUrl.StartsWith("http") ? pathOrUrl : StartedPortal.Url + pathOrUrl);
            request.CookieContainer = _cookies;
            return request;
        }

        private string Read(HttpWebRequest request)
        {
            var response = (HttpWebResponse)request.GetResponse();
            using (var reader = new StreamReader(response.GetResponseStream()))
                Page = reader.ReadToEnd();
            Address = response.ResponseUri;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Page;
        }

        private static Dictionary<string, string> FormFields(string page)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(page, "<input[^>]*>"))
            {
                string type = Attribute(input.Value, "type").ToLowerInvariant();
                string name = Attribute(input.Value, "name");
                if (name.Length == 0 || type == "submit" || type == "button" || type == "image" || type == "file")
                    continue;
                if ((type == "checkbox" || type == "radio") && !input.Value.Contains("checked"))
                    continue;
                // A box without a value attribute posts "on", as browsers send it.
                bool hasValue = Regex.IsMatch(input.Value, "\\svalue=\"");
                fields[name] = !hasValue && (type == "checkbox" || type == "radio") ? "on" : WebUtility.HtmlDecode(Attribute(input.Value, "value"));
            }
            foreach (Match select in Regex.Matches(page, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(select.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
                if (option.Success)
                    fields[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Success ? option.Groups[1].Value : option.Groups[2].Value);
            }
            foreach (Match area in Regex.Matches(page, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                // A browser drops the line break that opens a text area's content.
                fields[area.Groups[1].Value] = WebUtility.HtmlDecode(Regex.Replace(area.Groups[2].Value, "^\r?\n", ""));
            return fields;
        }

        private static string Attribute(string tag, string name)
        {
            return Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"").Groups[1].Value;
        }
    }
}
