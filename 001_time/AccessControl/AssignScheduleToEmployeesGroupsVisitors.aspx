<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AssignScheduleToEmployeesGroupsVisitors" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelFilter" runat="server" Text="Filter:" />
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxRadioButtonList_SelectedIndexChanged">
            <Items>
                <dx:ListEditItem Text="Employees" Value="0" Selected="true" />
                <dx:ListEditItem Text="Groups" Value="1" />
                <dx:ListEditItem Text="Visitors" Value="2" />
            </Items>
        </dx:ASPxRadioButtonList></p>
    <p><dx:ASPxLabel ID="ASPxLabelDepartments" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsAll" />
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelSchedule" runat="server" /> <dx:ASPxComboBox ID="ASPxComboBoxSchedule" runat="server" ValueField="IdTimeZones" TextField="Name" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelDevices" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
            <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" ValueField="Id" TextField="Name" /></DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" Text="Start date:" /> <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" Text="End date:" /> <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxWithoutEndDate" runat="server" /></p>
    <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" /> <dx:ASPxButton ID="ButtonSaveAndSync" runat="server" OnClick="ButtonSaveAndSync_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="Id">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataTextColumn FieldName="Number" />
            <dx:GridViewDataTextColumn FieldName="Name" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
