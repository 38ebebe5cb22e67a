<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="EmployeeMovements" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelEmployee" runat="server" /></p>
    <p><dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Number" Name="number" />
            <dx:GridViewDataTextColumn FieldName="Name" Name="name" />
            <dx:GridViewDataTextColumn FieldName="DepartmentName" Name="department" />
            <dx:GridViewDataTextColumn FieldName="Date" Name="date" />
            <dx:GridViewDataComboBoxColumn FieldName="MovimentType" Name="type">
                <PropertiesComboBox ValueField="IdMovimentsType" TextField="Name" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataComboBoxColumn FieldName="IdMovimentsDirection" Name="direction">
                <PropertiesComboBox ValueField="IdMovimentsDirection" TextField="NameMovimentsDirection" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataComboBoxColumn FieldName="Device" Name="device">
                <PropertiesComboBox ValueField="IdDevices" TextField="Name" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataComboBoxColumn FieldName="IdUser" Name="user">
                <PropertiesComboBox ValueField="IdUsers" TextField="Name" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataTextColumn FieldName="Justification" Name="justification" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
