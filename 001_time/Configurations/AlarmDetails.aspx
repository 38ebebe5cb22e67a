<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AlarmDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /> <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" /></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabelName" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" Checked="true" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxRepeat" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRepeat_CheckedChanged" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" /></td>
            <td><dx:ASPxDropDownEdit ID="ASPxDropDownEditDaysToRepeat" runat="server" Enabled="false">
                <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxDaysToRepeat" runat="server" ValueField="Id" TextField="Name" /></DropDownWindowTemplate>
            </dx:ASPxDropDownEdit></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel6" runat="server" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditDate" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelTime" runat="server" /></td><td><dx:ASPxTimeEdit ID="ASPxTimeEditTime" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelSecondsToPlay" runat="server" /></td><td><dx:ASPxSpinEdit ID="ASPxSpinEditSecondsToPlay" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelRelay" runat="server" /></td><td><dx:ASPxSpinEdit ID="ASPxSpinEditRelay" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxAllDevices" runat="server" Text="All devices" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDevices" runat="server" /></td>
            <td><dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
                <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" ValueField="IdDevices" TextField="Name" /></DropDownWindowTemplate>
            </dx:ASPxDropDownEdit></td></tr>
    </table>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
