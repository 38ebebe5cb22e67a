<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="CanteenMenuBuild" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelMenu" runat="server" Text="Menu:" /> <dx:ASPxComboBox ID="ASPxComboBoxMenu" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel000" runat="server" Text="Month:" />
        <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxMonth_SelectedIndexChanged" />
        <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Year:" /> <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Week:" /> <dx:ASPxComboBox ID="ASPxComboBoxWeek" runat="server" />
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" /></p>
    <p><asp:Label ID="LabelContact" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelDate" runat="server" Text="Day:" /> <dx:ASPxComboBox ID="ASPxComboBoxDate" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelSubmenuNumber" runat="server" Text="Sub-menu:" /> <dx:ASPxSpinEdit ID="ASPxSpinEditSubmenuNumber" runat="server" Text="1" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelPlates" runat="server" Text="Plates:" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="CanteenPlates" /></p>
    <p><dx:ASPxButton ID="ASPxButtonAddMenu" runat="server" Text="Add" OnClick="ASPxButtonAddMenu_Click" />
        <dx:ASPxButton ID="ASPxButtonEditMenu" runat="server" Text="Replace" Enabled="false" OnClick="ASPxButtonEditMenu_Click" />
        <dx:ASPxButton ID="ASPxButtonClear" runat="server" Text="Clear" OnClick="ASPxButtonClear_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="id" ClientInstanceName="ASPxGridView1" OnRowDeleting="ASPxGridView1_RowDeleting">
        <Columns>
            <dx:GridViewCommandColumn ShowDeleteButton="true" />
            <dx:GridViewDataDateColumn FieldName="date" Caption="Day" />
            <dx:GridViewDataTextColumn FieldName="submenuNumber" Caption="Sub-menu" />
            <dx:GridViewDataTextColumn FieldName="plateType" Caption="Plate type" />
            <dx:GridViewDataTextColumn FieldName="plate" Caption="Plate" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
