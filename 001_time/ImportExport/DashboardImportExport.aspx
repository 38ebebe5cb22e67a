<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="DashboardImportExport" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <ul>
        <li><a href="ExportMovementsCSV.aspx">Movements to CSV</a></li>
        <li><a href="IntegrationExcelLC.aspx">Import employees (Excel)</a></li>
        <li><a href="IntegrationExcelReasons.aspx">Import reasons (Excel)</a></li>
        <li><a href="IntegrationMovementsExcel.aspx">Import movements (Excel)</a></li>
        <li><a href="IntegrationTOConlineExport.aspx">Payroll export (TOConline)</a></li>
        <li><a href="SAPExport3_Ids.aspx">SAP ids</a></li>
        <li><a href="SAPExportMoviments.aspx">SAP movements</a></li>
        <li><a href="SAPExportNightWork.aspx">SAP night work</a></li>
        <li><a href="SAPExportPresences.aspx">SAP presences</a></li>
        <li><a href="SAPImportDepartments.aspx">SAP departments</a></li>
        <li><a href="TalentiaApiImportEmployees.aspx">Talentia employees</a></li>
    </ul>
</asp:Content>
