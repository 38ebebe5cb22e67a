<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.ReportTaskManagement" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelDep" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="TaskManagement" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxShowEmployees" runat="server" Text="Show employees" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" />
</asp:Content>
