<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="TimeTrackPortal.Users.UserList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdUsers" ClientInstanceName="ASPxGridView1"
        OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting" OnRowValidating="ASPxGridView1_RowValidating">
        <Columns>
            <dx:GridViewCommandColumn ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="Number" Caption="Number" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="Name" Caption="Name" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="DepartmentName" Caption="Department" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="Username" Caption="Username" />
            <dx:GridViewDataTextColumn FieldName="UsernameAD" Caption="AD username" />
            <dx:GridViewDataComboBoxColumn FieldName="IdRoles" Caption="Profile">
                <PropertiesComboBox TextField="Name" ValueField="IdRoles" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataCheckColumn FieldName="Active" Caption="Active" />
            <dx:GridViewDataCheckColumn FieldName="AutomaticApproval" Caption="Automatic approval" />
            <dx:GridViewDataCheckColumn FieldName="AdminApproval" Caption="Administrator approval" />
            <dx:GridViewDataCheckColumn FieldName="ChangePasswordNextLogin" Caption="Change password at next login" />
            <dx:GridViewDataCheckColumn FieldName="Need2FA" Caption="Two-factor" />
            <dx:GridViewDataCheckColumn FieldName="AllReasonsAvailable" Caption="All reasons" />
            <dx:GridViewDataCheckColumn FieldName="AllScalesAvailable" Caption="All scales" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
