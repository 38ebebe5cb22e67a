<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.SAPExportNightWork" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel2" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel5" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
       <dx:ASPxLabel ID="ASPxLabel1" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></p>
    <p><dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="personnelNumber" />
            <dx:GridViewDataTextColumn FieldName="name" />
            <dx:GridViewDataTextColumn FieldName="date" />
            <dx:GridViewDataTextColumn FieldName="hours" />
        </Columns>
    </dx:ASPxGridView>
    <p><dx:ASPxButton ID="ButtonCreate" runat="server" OnClick="ButtonCreate_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
