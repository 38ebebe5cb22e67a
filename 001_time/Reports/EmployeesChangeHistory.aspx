<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ReportEmployeeChangeHistory" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
