<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ServiceDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /> <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" /></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabel2" runat="server" /></td>
            <td><dx:ASPxComboBox ID="ASPxComboBoxType" runat="server" ValueField="IdCloudServiceType" TextField="Name" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxType_SelectedIndexChanged" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBox1" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxAtive" runat="server" Checked="true" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel3" runat="server" /></td><td><dx:ASPxTimeEdit ID="ASPxTimeEditDuration" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel4" runat="server" /></td><td><dx:ASPxSpinEdit ID="ASPxSpinEditNumberDays" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxRepeat" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRepeat_CheckedChanged" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel5" runat="server" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditDate" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" /></td>
            <td><dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
                <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" ValueField="Id" TextField="Name" /></DropDownWindowTemplate>
            </dx:ASPxDropDownEdit></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxRepeatX" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRepeatX_CheckedChanged" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel9" runat="server" /></td><td><dx:ASPxTimeEdit ID="ASPxTimeEdit1" runat="server" Enabled="false" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel10" runat="server" /></td><td><dx:ASPxTimeEdit ID="ASPxTimeEdit2" runat="server" Enabled="false" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxoneTimePerMonth" runat="server" Text="Once a month" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabeldayOfMonth" runat="server" Text="Day of the month:" /></td><td><dx:ASPxSpinEdit ID="ASPxSpinEditdayOfMonth" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxOnlyFromLastExport" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxAllEmployees" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" /></td><td><uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" CustomSelection="true" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelCompanyNumber" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxCompanyNumber" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelFileName" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxFileName" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelApiUrl" runat="server" Text="API URL:" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxApiUrl" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelSqlInstance" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxSqlInstance" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelSqlDatabase" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxSqlDatabase" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelSqlLogin" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxSqlLogin" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelSqlPass" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxSqlPass" runat="server" TextMode="Password" /></td></tr>
    </table>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
