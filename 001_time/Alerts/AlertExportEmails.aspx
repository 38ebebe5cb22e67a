<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AlertExportEmails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" Text="Employees:" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" Text="From:" /> <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
       <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" Text="To:" /> <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdAlertsEmail">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="Name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="DateSend" Caption="Sent" />
            <dx:GridViewDataTextColumn FieldName="EmailsToSend" Caption="To" />
            <dx:GridViewDataTextColumn FieldName="SubjecToSend" Caption="Subject" />
            <dx:GridViewDataTextColumn FieldName="BodyToSend" Caption="Body" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
