<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ReportVacationsOverall" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel6" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel15" runat="server" /> <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
       <dx:ASPxLabel ID="ASPxLabel1" runat="server" /> <dx:ASPxComboBox ID="ASPxComboBoxPeriod" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxPeriod_SelectedIndexChanged" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel4" runat="server" /> <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" />
       <dx:ASPxLabel ID="ASPxLabelPeriodOption" runat="server" /> <dx:ASPxComboBox ID="ASPxComboBoxPeriodOption" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" />
</asp:Content>
