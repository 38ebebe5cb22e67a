/*
 * Writes the head tags for a page: meta, Open Graph, Twitter and link elements. Each is added as a
 * literal to the phMeta placeholder in the order Page_Load calls the helpers. Page_Load acts only
 * on a non-postback request with a TimeTrack object in session. It takes title, description,
 * keywords, canonical URL and image from the public properties, falling back to values built from
 * the page title, the request URL and the brand. The brand decides the title suffix and whether a
 * brand-specific favicon is used.
 */
using System;
using System.Web;
using System.Web.UI;
using DevExpress.Web;
using log4net;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using TimeLogic;

public class SeoMeta : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.PlaceHolder phMeta;

    #region Propriedades Públicas (configuráveis antes do Header.Attributes.Add)
    /// <summary>
    /// Null, empty or whitespace values make Page_Load use its generated fallbacks instead.
    /// </summary>
    public string MetaTitle { get; set; }
    public string MetaDescription { get; set; }
    public string MetaKeywords { get; set; }
    public string CanonicalUrl { get; set; }
    public string OgImage { get; set; }
    /// <summary>
    /// The default also applies when Robots is set to blank, since Page_Load substitutes
    /// index,follow in that case.
    /// </summary>
    public string Robots { get; set; } = "index,follow";
    public string TwitterHandle { get; set; } = "@dalbevia";
    #endregion

    #region Acesso Seguro à Sessão
    private TimeTrack TimeTrackLogic
    {
        get
        {
            try
            {
                // A missing Page, or any exception while reading the session, gives null, which
                // Page_Load treats as having no session.
                return (TimeTrack)Page?.Session["timeTrackLogic"];
            }
            catch
            {
                return null;
            }
        }
    }
    #endregion

    #region Access Detection
    /// <summary>
    /// Detecta se a marca actual é access.track.
    /// Consulta primeiro o objecto TimeTrack; se indisponível (sessão expirada, Page.Session null)
    /// recorre ao query-string "brand" que o DashboardAccess.aspx sempre propõe na URL.
    /// </summary>
    private bool IsAccessBrand()
    {
        // The checks run in order and the first match wins: the session flag, then brand=access in
        // the query, then the host, then the path. Any exception yields false.
        try
        {
            if (TimeTrackLogic != null)
                return TimeTrackLogic.AccessBrand;

            // Fallback sem sessão: verificar QueryString (?brand=access)
            var req = HttpContext.Current?.Request;
            if (req == null) return false;

            string brandParam = req.QueryString["brand"];
            if (!string.IsNullOrEmpty(brandParam) &&
                brandParam.Equals("access", StringComparison.OrdinalIgnoreCase))
                return true;

            // Segundo fallback: inspecionar o host da URL
            string host = req.Url?.Host ?? string.Empty;
            // A case-insensitive substring match, so any host name with access anywhere in it
            // counts.
            if (host.IndexOf("access", StringComparison.OrdinalIgnoreCase) >= 0)
                return true;

            // Terceiro fallback: URL contém DashboardAccess.aspx
            string path = req.Url?.AbsolutePath ?? string.Empty;
            if (path.IndexOf("DashboardAccess.aspx", StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
        }
        catch { }
        return false;
    }
    #endregion

    #region Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks, or without a session, this method adds no tags at all.
        if (IsPostBack || TimeTrackLogic == null) return;

        // Detectar marca uma única vez para reutilizar em todo o método
        bool isAccess = IsAccessBrand();
        // Example: with FooterApplication X, a Page.Title of Profiles and no MetaTitle, the title
        // is Profiles - Portal X. An empty Page.Title gives just Portal X.
        string brandName = isAccess ? "Portal access.track" : "Portal " + TimeTrackLogic.FooterApplication;
        string title = !string.IsNullOrWhiteSpace(MetaTitle)
            ? MetaTitle
            : (!string.IsNullOrWhiteSpace(Page.Title) ? Page.Title + " - " + brandName : brandName);

        string description = !string.IsNullOrWhiteSpace(MetaDescription)
            ? MetaDescription
            : GenerateFallbackDescription();

        string keywords = !string.IsNullOrWhiteSpace(MetaKeywords)
            ? MetaKeywords
            : GenerateFallbackKeywords();

        string canonicalUrl = BuildCanonicalUrl();
        string ogImage = ResolveOgImage();

        // 1) Tags básicas
        AddMetaCharset();
        AddMetaHttpEquiv("X-UA-Compatible", "IE=edge");
        AddMetaName("viewport", "width=device-width, initial-scale=1.0");
        AddMetaName("apple-mobile-web-app-capable", "yes");
        AddMetaName("mobile-web-app-capable", "yes");
        // Page.Title is read above before this call overwrites it with the composed title, so the
        // suffix is appended once per request.
        AddMetaTag("title", title);
        AddMetaTag("description", description);
        AddMetaName("keywords", keywords);
        // A blank Robots value is replaced here so the robots tag is always written.
        AddMetaName("robots", string.IsNullOrWhiteSpace(Robots) ? "index,follow" : Robots);

        // 2) Canonical
        AddLinkRel("canonical", canonicalUrl);

        // 3) Open Graph
        AddMetaProperty("og:title", title);
        AddMetaProperty("og:description", description);
        AddMetaProperty("og:type", "website");
        AddMetaProperty("og:url", canonicalUrl);
        // ResolveOgImage returns null on failure, and both image tags are then skipped.
        if (!string.IsNullOrWhiteSpace(ogImage))
            AddMetaProperty("og:image", ogImage);

        // 4) Twitter
        AddMetaName("twitter:card", "summary_large_image");
        AddMetaName("twitter:site", TwitterHandle);
        AddMetaName("twitter:title", title);
        AddMetaName("twitter:description", description);
        if (!string.IsNullOrWhiteSpace(ogImage))
            AddMetaName("twitter:image", ogImage);

        // 5) Favicons — usa isAccess já detectado acima
        string iconHref = ResolveBrandFavicon(isAccess);

        // Both rel values point at the same file, which ResolveBrandFavicon has already resolved
        // to a URL.
        AddLinkRelWithType("icon", iconHref, "image/x-icon");
        AddLinkRelWithType("shortcut icon", iconHref, "image/x-icon");

        // 6) Sitemap reference
        string sitemapUrl = new Uri(new Uri(canonicalUrl), "/sitemap.xml").ToString();
        AddLinkRelWithType("sitemap", sitemapUrl, "application/xml");
    }
    #endregion

    #region Resolução de Favicon por Marca
    /// <summary>
    /// Devolve a URL do favicon correcto para a marca activa.
    /// Para access.track usa favicon_access.ico (se existir); caso contrário usa o favicon padrão.
    /// </summary>
    private string ResolveBrandFavicon(bool isAccess)
    {
        try
        {
            if (isAccess)
            {
                // Verifica se o ficheiro de favicon da marca Access existe no servidor
                string candidateRelative = "~/favicon_access.ico";
                // The file is checked on disk through MapPath. If it is absent, or the check
                // throws, the default favicon is used.
                string candidatePhysical = Server.MapPath(candidateRelative);
                if (System.IO.File.Exists(candidatePhysical))
                    return ResolveUrl(candidateRelative);
            }
        }
        catch { }

        // Fallback padrão
        return ResolveUrl("~/favicon.ico");
    }
    #endregion

    #region Helpers de Fallback

    private string GenerateFallbackDescription()
    {
        try
        {
            // Extrair nome da página sem extensão
            string path = Request.Url.AbsolutePath;
            // Example: a path ending in /Users/ProfileList.aspx gives ProfileList. A path ending
            // in a slash gives an empty name, which is replaced by Portal.
            string pageName = path.Substring(path.LastIndexOf('/') + 1).Replace(".aspx", "");

            if (string.IsNullOrWhiteSpace(pageName))
                pageName = "Portal";

            return pageName + " - Time and attendance management portal.";
        }
        catch
        {
            return "Time and attendance management portal.";
        }
    }

    private string GenerateFallbackKeywords()
    {
        return "time track, attendance, schedules, vacations, absences, devices, reports, telework";
    }

    private string BuildCanonicalUrl()
    {
        try
        {
            var uri = Request.Url;
            // Query string and fragment are dropped, so every variant of a page shares one
            // canonical URL. The catch falls back to the full absolute URI, or an empty string
            // without a URL.
            string baseUrl = uri.Scheme + "://" + uri.Authority; // inclui porta se existir
            string path = uri.AbsolutePath; // respeita apenas a página actual; não append paths extra
            return baseUrl + path;
        }
        catch
        {
            return (Request.Url != null) ? Request.Url.AbsoluteUri : string.Empty;
        }
    }

    private string ResolveOgImage()
    {
        try
        {
            // Fundo público habitual de login; ajuste se quiser outra imagem
            string imgRel = ResolveUrl("~/Content/Images/svg/login/background_dashboard_timetrack.png");
            // Prefixes scheme and authority to the app-relative path so that Open Graph and
            // Twitter receive an absolute image URL.
            return Request.Url.Scheme + "://" + Request.Url.Authority + imgRel;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Só a tag "title" tem efeito: define Page.Title com o conteúdo indicado.
    /// </summary>
    private void AddMetaTag(string tagName, string content)
    {
        if (string.Equals(tagName, "title", StringComparison.OrdinalIgnoreCase))
            Page.Title = content;
    }

    private void AddMetaName(string name, string content)
    {
        // Blank content skips the tag entirely. Name and content are HTML-attribute-encoded, so
        // quotes in a title or description cannot break the element.
        if (string.IsNullOrWhiteSpace(content)) return;
        System.Web.UI.LiteralControl l = new System.Web.UI.LiteralControl("<meta name=\"" + HttpUtility.HtmlAttributeEncode(name) + "\" content=\"" + HttpUtility.HtmlAttributeEncode(content) + "\" />\n");
        phMeta.Controls.Add(l);
    }

    private void AddMetaHttpEquiv(string httpEquiv, string content)
    {
        if (string.IsNullOrWhiteSpace(content)) return;
        var l = new System.Web.UI.LiteralControl("<meta http-equiv=\"" + HttpUtility.HtmlAttributeEncode(httpEquiv) + "\" content=\"" + HttpUtility.HtmlAttributeEncode(content) + "\" />\n");
        phMeta.Controls.Add(l);
    }

    private void AddMetaCharset()
    {
        // Unconditional, and called first in Page_Load, so the charset tag comes before all the
        // others in the placeholder.
        var l = new System.Web.UI.LiteralControl("<meta charset=\"UTF-8\" />\n");
        phMeta.Controls.Add(l);
    }

    private void AddMetaProperty(string property, string content)
    {
        if (string.IsNullOrWhiteSpace(content)) return;
        System.Web.UI.LiteralControl l = new System.Web.UI.LiteralControl("<meta property=\"" + HttpUtility.HtmlAttributeEncode(property) + "\" content=\"" + HttpUtility.HtmlAttributeEncode(content) + "\" />\n");
        phMeta.Controls.Add(l);
    }

    private void AddLinkRel(string rel, string href)
    {
        // A blank href skips the link, which is what drops the canonical tag when
        // BuildCanonicalUrl returns an empty string.
        if (string.IsNullOrWhiteSpace(href)) return;
        System.Web.UI.LiteralControl l = new System.Web.UI.LiteralControl("<link rel=\"" + HttpUtility.HtmlAttributeEncode(rel) + "\" href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\" />\n");
        phMeta.Controls.Add(l);
    }

    private void AddLinkRelWithType(string rel, string href, string type)
    {
        if (string.IsNullOrWhiteSpace(href)) return;
        System.Web.UI.LiteralControl l = new System.Web.UI.LiteralControl("<link rel=\"" + HttpUtility.HtmlAttributeEncode(rel) + "\" href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\" type=\"" + HttpUtility.HtmlAttributeEncode(type) + "\" />\n");
        phMeta.Controls.Add(l);
    }

    private void AddStylesheet(string href)
    {
        if (string.IsNullOrWhiteSpace(href)) return;
        // The href is resolved from an app-relative path before encoding, unlike AddLinkRel, which
        // writes href exactly as given.
        string resolved = ResolveUrl(href);
        System.Web.UI.LiteralControl l = new System.Web.UI.LiteralControl("<link rel=\"stylesheet\" href=\"" + HttpUtility.HtmlAttributeEncode(resolved) + "\" />\n");
        phMeta.Controls.Add(l);
    }

    /// <summary>
    /// Injeta o ficheiro CSS de marca como link dinâmico no client.
    /// </summary>
    private void RegisterBrandCssClient(string href)
    {
        string resolvedHref = ResolveUrl(href);
        string key = "brand_access_css";
        // The fixed key means at most one such script is registered per page, even if this is
        // called twice with different files. The URL is JavaScript-string-encoded because it sits
        // inside single quotes.
        if (!Page.ClientScript.IsStartupScriptRegistered(key))
        {
            string script = "(function(){" +
                "var l=document.createElement('link');" +
                "l.rel='stylesheet';" +
                "l.href='" + HttpUtility.JavaScriptStringEncode(resolvedHref) + "';" +
                "document.head.appendChild(l);" +
                "})();";
            Page.ClientScript.RegisterStartupScript(GetType(), key, script, true);
        }
    }
    #endregion
}
