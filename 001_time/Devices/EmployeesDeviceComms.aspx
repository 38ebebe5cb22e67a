<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="EmployeesDeviceComms" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
            <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" /></DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabel5" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel2" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" />
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server">
            <Items>
                <dx:ListEditItem Text="All" Value="5" Selected="true" />
                <dx:ListEditItem Text="Concluded" Value="4" />
                <dx:ListEditItem Text="Not concluded" Value="7" />
            </Items>
        </dx:ASPxRadioButtonList></p>
    <p><dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idCommandsDevices">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataTextColumn FieldName="device" Caption="Device" />
            <dx:GridViewDataTextColumn FieldName="commandType" Caption="Command" />
            <dx:GridViewDataTextColumn FieldName="description" Caption="Description" />
            <dx:GridViewDataTextColumn FieldName="command" Caption="Data" />
            <dx:GridViewDataCheckColumn FieldName="done" Caption="Done" />
            <dx:GridViewDataTextColumn FieldName="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="result" Caption="Result" />
        </Columns>
    </dx:ASPxGridView>
    <p><dx:ASPxButton ID="ASPxButtonDeleteSelected" runat="server" OnClick="ASPxButtonDeleteSelected_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
