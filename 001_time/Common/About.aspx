<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Common.About" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>About</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div class="about">
            <p><img id="aboutLogoImage" runat="server" src="" alt="" height="48" /></p>
            <h2 id="aboutTitleText" runat="server"></h2>
            <h3>Licence</h3>
            <table>
                <tr><td>Users:</td><td><dx:ASPxLabel ID="ASPxLabelUsers" runat="server" /></td></tr>
                <tr><td>Logins:</td><td><dx:ASPxLabel ID="ASPxLabelLogins" runat="server" /></td></tr>
                <tr><td>Terminals:</td><td><dx:ASPxLabel ID="ASPxLabelTerminals" runat="server" /></td></tr>
                <tr><td>SMS acquired:</td><td><dx:ASPxLabel ID="ASPxLabelSMSAcquired" runat="server" /></td></tr>
                <tr><td>SMS sent:</td><td><dx:ASPxLabel ID="ASPxLabelSMSSent" runat="server" /></td></tr>
                <tr><td>SMS available:</td><td><dx:ASPxLabel ID="ASPxLabelSMSAvailable" runat="server" /></td></tr>
            </table>
            <h3>Modules</h3>
            <div id="modules_container_time" runat="server"><table>
                <tr><td>CloudService:</td><td><dx:ASPxLabel ID="modulo_cloudservice" runat="server" /></td></tr>
                <tr><td>Automatic scales:</td><td><dx:ASPxLabel ID="module_automatic_scales" runat="server" /></td></tr>
                <tr><td>Dashboard BI:</td><td><dx:ASPxLabel ID="modulo_dashboardbi" runat="server" /></td></tr>
                <tr><td>Telework:</td><td><dx:ASPxLabel ID="modulo_teletrabalho" runat="server" /></td></tr>
                <tr><td>Task management:</td><td><dx:ASPxLabel ID="modulo_gestao_tarefas" runat="server" /></td></tr>
                <tr><td>API:</td><td><dx:ASPxLabel ID="modulo_api" runat="server" /></td></tr>
            </table></div>
            <div id="modules_container_access" runat="server"><table>
                <tr><td>CloudService:</td><td><dx:ASPxLabel ID="modulo_cloudservice_access" runat="server" /></td></tr>
                <tr><td>Visitors:</td><td><dx:ASPxLabel ID="modulo_visitantes" runat="server" /></td></tr>
                <tr><td>Sport:</td><td><dx:ASPxLabel ID="modulo_desporto" runat="server" /></td></tr>
                <tr><td>People count:</td><td><dx:ASPxLabel ID="modulo_contagem_pessoas" runat="server" /></td></tr>
                <tr><td>API:</td><td><dx:ASPxLabel ID="modulo_api_access" runat="server" /></td></tr>
            </table></div>
            <h3>Contacts</h3>
            <p><a id="companyUrl" runat="server" target="_blank"><span id="companyUrlText" runat="server"></span></a><br />
               <a id="siteUrl" runat="server" target="_blank"><span id="siteUrlText" runat="server"></span></a><br />
               <a id="helpdeskUrl" runat="server" target="_blank"><span id="helpdeskUrlText" runat="server"></span></a></p>
            <p><a id="appStoreUrl" runat="server" target="_blank">App Store</a> &nbsp; <a id="googlePlayUrl" runat="server" target="_blank">Google Play</a></p>
            <p><dx:ASPxLabel ID="ASPxLabelVersion" runat="server" /><br />
               Hardware ID: <dx:ASPxLabel ID="ASPxLabelHardwareID" runat="server" /><br />
               <dx:ASPxLabel ID="ASPxLabelCopyright" runat="server" /></p>
        </div>
    </form>
</body>
</html>
