<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.IntegrationExcelReasons" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ASPxButtonExportTemplate" runat="server" Text="Download template" OnClick="ASPxButtonExportTemplate_Click" /></p>
    <p><dx:ASPxUploadControl ID="UploadControl" runat="server" OnFileUploadComplete="UploadControl_FileUploadComplete" />
       <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" /></p>
    <p><dx:ASPxButton ID="ButtonImport" runat="server" Enabled="false" OnClick="ButtonImport_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" Visible="false" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
