<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AccessZoneDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /> <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" /></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabelName" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelCode" runat="server" Text="Code:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDescription" runat="server" Text="Description:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" Text="Enabled" Checked="true" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelSchedule" runat="server" Text="Weekly schedule:" /></td>
            <td><dx:ASPxComboBox ID="ASPxComboBoxSchedule" runat="server" ValueField="IdTimeZones" TextField="Name" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreAutomaticClose" runat="server" Text="Ignore automatic close" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelMaxCapacity" runat="server" Text="Maximum capacity:" /></td><td><dx:ASPxSpinEdit ID="ASPxSpinEditMaxCapacity" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDevices" runat="server" Text="Devices:" /></td>
            <td><dx:ASPxDropDownEdit ID="ASPxDropDownEditDevices" runat="server">
                <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxDevices" runat="server" ValueField="IdDevices" TextField="Name" /></DropDownWindowTemplate>
            </dx:ASPxDropDownEdit></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDevicesRelayControl" runat="server" Text="Relay device:" /></td>
            <td><dx:ASPxComboBox ID="ASPxComboBoxDevicesRelayControl" runat="server" ValueField="IdDevices" TextField="Name" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelRelayNumber" runat="server" Text="Relay:" /></td>
            <td><dx:ASPxComboBox ID="ASPxComboBoxRelayNumber" runat="server" ValueField="Number" TextField="Name" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxInverse" runat="server" Text="Inverse" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDevicesRelayControl2" runat="server" Text="Relay device 2:" /></td>
            <td><dx:ASPxComboBox ID="ASPxComboBoxDevicesRelayControl2" runat="server" ValueField="IdDevices" TextField="Name" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelRelayNumber2" runat="server" Text="Relay 2:" /></td>
            <td><dx:ASPxComboBox ID="ASPxComboBoxRelayNumber2" runat="server" ValueField="Number" TextField="Name" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxInverse2" runat="server" Text="Inverse" /></td></tr>
    </table>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
