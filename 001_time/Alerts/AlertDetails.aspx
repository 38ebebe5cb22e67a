<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="AlertDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /> <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" /></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabelType" runat="server" /></td>
            <td><dx:ASPxComboBox ID="ASPxComboBoxType" runat="server" ValueField="IdAlertsType" TextField="Name" AutoPostBack="true" OnValueChanged="ASPxComboBoxType_ValueChanged" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelName" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" Checked="true" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel3" runat="server" /></td><td><uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" CustomSelection="true" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxAssociateWithNewEmployees" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxonlySendIfEmployeeHasFingerPrint" runat="server" Text="Only if the employee has a fingerprint" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxmergeEmailsIntoOne" runat="server" Text="Merge the e-mails into one" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelProperties" runat="server" Visible="false" /></td><td><dx:ASPxSpinEdit ID="ASPxSpinProperties" runat="server" Visible="false" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelPropertiesCheck" runat="server" Visible="false" /></td>
            <td><dx:ASPxDropDownEdit ID="ASPxDropDownEditProperties" runat="server" Visible="false">
                <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxProperties" runat="server" ValueField="id" TextField="name" /></DropDownWindowTemplate>
            </dx:ASPxDropDownEdit></td></tr>
    </table>
    <div id="sendSettingsSection" runat="server" visible="false">
        <p><asp:Label ID="LabelSendInformation" runat="server" Text="Send settings" /></p>
        <p><dx:ASPxCheckBox ID="ASPxCheckBoxonlySendOnScheduledTime" runat="server" Text="Only send at the scheduled time" /></p>
    </div>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabel6" runat="server" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditDate" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelTime" runat="server" /></td><td><dx:ASPxTimeEdit ID="ASPxTimeEditTime" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxOneTimeMonth" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxOneTimeMonth_CheckedChanged" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel9" runat="server" /></td><td><dx:ASPxSpinEdit ID="ASPxSpinEditDay" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxRepeat" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRepeat_CheckedChanged" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" /></td>
            <td><dx:ASPxDropDownEdit ID="ASPxDropDownEditDaysToRepeat" runat="server">
                <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxDaysToRepeat" runat="server" ValueField="Id" TextField="Name" OnSelectedIndexChanged="listBoxDaysToRepeat_SelectedIndexChanged" /></DropDownWindowTemplate>
            </dx:ASPxDropDownEdit></td></tr>
    </table>
    <p><asp:Label ID="LabelTemplate" runat="server" Text="Template fields:" /> <%= infoTemplates %></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabel10" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxSpecificEmail" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel11" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxSMS" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxSendEmployees" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxSendToSuperior" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxSendEmployeesSMS" runat="server" /></td></tr>
        <tr><td></td><td><dx:ASPxCheckBox ID="ASPxCheckBoxSendToSuperiorSMS" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel16" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxSubjectEmployee" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel17" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxSubjectSuperior" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel4" runat="server" /></td><td><dx:ASPxMemo ID="ASPxMemoBodyEmployee" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel18" runat="server" /></td><td><dx:ASPxMemo ID="ASPxMemoBodySuperior" runat="server" /></td></tr>
    </table>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
