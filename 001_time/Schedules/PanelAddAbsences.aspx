<%@ Page Language="C#" MasterPageFile="~/Popups.Master" AutoEventWireup="true" Inherits="PanelAddAbsences" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <script type="text/javascript">
        // Choosing a document sends it at once through the hidden upload button.
        function UploadFileDocument(input) { if (input.value) document.getElementById('ButtonUploadDocument').click(); }
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p>
                <dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" />
                <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDateStart" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
                <dx:ASPxTimeEdit ID="ASPxTimeEditStartHour" runat="server" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDateEnd" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
                <dx:ASPxTimeEdit ID="ASPxTimeEditEndHour" runat="server" />
            </p>
            <p><dx:ASPxCheckBox ID="ASPxCheckBoxDaysFollow" runat="server" /></p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelReason" runat="server" />
                <dx:ASPxComboBox ID="ASPxComboBoxMotivo" runat="server" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelDescription" runat="server" />
                <dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" />
            </p>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p>
        <dx:ASPxLabel ID="ASPxLabelFilePath" runat="server" />
        <asp:FileUpload ID="FileUploadDocument" runat="server" />
        <asp:Button ID="ButtonUploadDocument" runat="server" ClientIDMode="Static" OnClick="UploadFileDocument" style="display: none" />
        <asp:Label ID="Label1" runat="server" Text="&#10003;" Visible="false" />
        <dx:ASPxTextBox ID="ASPxTextBoxDocFile" runat="server" ReadOnly="true" />
    </p>
    <p>
        <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
    </p>
</asp:Content>
