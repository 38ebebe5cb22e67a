<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.ProofOfLifeReportStatistics" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxGroupByDay" runat="server" Text="Group by day" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
