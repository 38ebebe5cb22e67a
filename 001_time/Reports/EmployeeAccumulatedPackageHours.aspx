<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.EmployeeAccumulatedPackageHours" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
       <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" />
</asp:Content>
