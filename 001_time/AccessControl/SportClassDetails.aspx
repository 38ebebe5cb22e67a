<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="Portal.Sport.SportClassDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelName" runat="server" /> <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelCode" runat="server" Text="Code:" /> <dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelDescription" runat="server" Text="Description:" /> <dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxActive" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStart" runat="server" Text="Start:" /> <dx:ASPxTimeEdit ID="ASPxTimeEditStart" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelStop" runat="server" Text="Stop:" /> <dx:ASPxTimeEdit ID="ASPxTimeEditStop" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelMaxClients" runat="server" Text="Maximum clients:" /> <dx:ASPxSpinEdit ID="ASPxSpinEditMaxClients" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" Text="Days:" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBox" runat="server" ValueField="Id" TextField="Name" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabelEmployee" runat="server" Text="Instructor:" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" AllowFocusedNode="true" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelAccessZones" runat="server" Text="Access zone:" /> <dx:ASPxComboBox ID="ASPxComboBoxAccessZones" runat="server" ValueField="IdAccessZones" TextField="Name" /></p>
    <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" /> <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
