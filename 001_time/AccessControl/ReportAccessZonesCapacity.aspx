<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.ReportAccessZonesCapacity" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="Label28" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelAccessZones" runat="server" Text="Access zone:" /> <dx:ASPxComboBox ID="ASPxComboBoxAccessZones" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStart" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditStart" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelEnd" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditEnd" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" Visible="false" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
