<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ReportEmployeesCustomExport" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdEmployee">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Number" />
            <dx:GridViewDataTextColumn FieldName="Name" />
            <dx:GridViewDataTextColumn FieldName="RhEmployeeNumber" />
            <dx:GridViewDataTextColumn FieldName="Department" />
            <dx:GridViewDataTextColumn FieldName="Gender" />
            <dx:GridViewDataTextColumn FieldName="MaritalStatus" />
            <dx:GridViewDataDateColumn FieldName="DateBirthDecrypt" />
            <dx:GridViewDataTextColumn FieldName="Age" />
            <dx:GridViewDataDateColumn FieldName="JoinDateDecrypt" />
            <dx:GridViewDataTextColumn FieldName="YearsService" />
            <dx:GridViewDataTextColumn FieldName="IdentityTicket" />
            <dx:GridViewDataTextColumn FieldName="IdentityTicketDate" />
            <dx:GridViewDataTextColumn FieldName="FiscalNumber" />
            <dx:GridViewDataTextColumn FieldName="SocialSecurity" />
            <dx:GridViewDataTextColumn FieldName="AcademicDegreeName" />
            <dx:GridViewDataTextColumn FieldName="NationalityName" />
            <dx:GridViewDataTextColumn FieldName="Address" />
            <dx:GridViewDataTextColumn FieldName="PostalCode" />
            <dx:GridViewDataTextColumn FieldName="CityName" />
            <dx:GridViewDataTextColumn FieldName="CompanyMobilePhone" />
            <dx:GridViewDataTextColumn FieldName="CompanyEmail" />
            <dx:GridViewDataTextColumn FieldName="Vacations" />
            <dx:GridViewDataTextColumn FieldName="HoursPackage" />
            <dx:GridViewDataTextColumn FieldName="Training" />
            <dx:GridViewDataTextColumn FieldName="ContractName" />
            <dx:GridViewDataDateColumn FieldName="ContractDate" />
            <dx:GridViewDataTextColumn FieldName="Category" />
            <dx:GridViewDataTextColumn FieldName="Salary" />
            <dx:GridViewDataDateColumn FieldName="ExitDateDecrypt" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
