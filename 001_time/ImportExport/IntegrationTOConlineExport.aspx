<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.IntegrationTOConlineExport" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelFile" runat="server" Text="Template:" />
       <dx:ASPxUploadControl ID="UploadControl" runat="server" OnFileUploadComplete="UploadControl_FileUploadComplete" />
       <dx:ASPxButton ID="ASPxButtonHideConsult" runat="server" Text="Load" OnClick="ASPxButtonHideConsult_Click" />
       <dx:ASPxTextBox ID="ASPxTextBoxFile" runat="server" ReadOnly="true" />
       <dx:ASPxButton ID="ButtonImport" runat="server" Text="Import codes" Enabled="false" OnClick="ButtonImport_Click" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Employees:" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="Start date:" /> <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
       <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="End date:" /> <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Export:" />
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonList1" runat="server">
            <Items>
                <dx:ListEditItem Value="0" Text="All" Selected="true" />
                <dx:ListEditItem Value="1" Text="Extra hours" />
                <dx:ListEditItem Value="2" Text="Absences" />
                <dx:ListEditItem Value="3" Text="Vacations" />
            </Items>
        </dx:ASPxRadioButtonList>
        <dx:ASPxCheckBox ID="ASPxCheckBoxVacationsOnDays" runat="server" Text="Vacations in days" /></p>
    <p><dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
       <dx:ASPxButton ID="ASPxButtonExport" runat="server" Text="Export" OnClick="ASPxButtonExport_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="id">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="code" Caption="Code" />
            <dx:GridViewDataTextColumn FieldName="value" Caption="Value" />
            <dx:GridViewDataTextColumn FieldName="unit" Caption="Unit" />
            <dx:GridViewDataTextColumn FieldName="year" Caption="Year" />
            <dx:GridViewDataTextColumn FieldName="month" Caption="Month" />
            <dx:GridViewDataTextColumn FieldName="yearRef" Caption="Reference year" />
            <dx:GridViewDataTextColumn FieldName="monthRef" Caption="Reference month" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
