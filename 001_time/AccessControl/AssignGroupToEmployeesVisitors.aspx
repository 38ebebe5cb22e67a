<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AssignGroupToEmployeesVisitors" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelFilter" runat="server" Text="Filter:" />
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxRadioButtonList_SelectedIndexChanged">
            <Items>
                <dx:ListEditItem Text="Employees" Value="0" Selected="true" />
                <dx:ListEditItem Text="Visitors" Value="2" />
            </Items>
        </dx:ASPxRadioButtonList></p>
    <p><dx:ASPxLabel ID="ASPxLabelDepartments" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsAll" />
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelGroup" runat="server" /> <dx:ASPxComboBox ID="ASPxComboBoxGroup" runat="server" ValueField="IdGroups" TextField="Name" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="Id">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataTextColumn FieldName="Number" />
            <dx:GridViewDataTextColumn FieldName="Name" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
