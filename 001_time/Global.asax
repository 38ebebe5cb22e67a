<%@ Application Language="C#" %>
<script runat="server">
    void Application_Start(object sender, EventArgs e)
    {
        new time.track_portal.Startup().Configuration(new Owin.AppBuilder());
    }
</script>
