<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="WarningDetails" %>
<%@ Register TagPrefix="uc" TagName="Loading" Src="~/Common/Loading.ascx" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <uc:Loading ID="Loading1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /> <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAddNewWarning_Click" /></p>
    <table>
        <tr><td><dx:ASPxLabel ID="ASPxLabel6" runat="server" /></td><td><uc:SelectionTree ID="SelectionTree" runat="server" Type="WarningsEmployees" CustomSelection="true" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></td><td><dx:ASPxTextBox ID="ASPxTextBoxTitle" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel4" runat="server" /></td><td><dx:ASPxDateEdit ID="ASPxDateEditDatePublish" runat="server" />
            <dx:ASPxCheckBox ID="ASPxCheckBoxSendEmail" runat="server" /></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel2" runat="server" /></td><td><dx:ASPxMemo ID="ASPxMemo1" runat="server" Rows="8" Columns="60" /></td></tr>
    </table>
    <p>Documents: <dx:ASPxUploadControl ID="UploadControl" runat="server" OnFileUploadComplete="UploadControl_FileUploadComplete" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdWarningsDocuments" ClientInstanceName="ASPxGridView1"
        OnCustomButtonCallback="ASPxGridView1_CustomButtonCallback" OnRowInserting="ASPxGridView1_RowInserting"
        OnRowDeleting="ASPxGridView1_RowDeleting" OnRowValidating="ASPxGridView1_RowValidating">
        <Columns>
            <dx:GridViewCommandColumn ShowNewButtonInHeader="true" ShowDeleteButton="true">
                <CustomButtons>
                    <dx:GridViewCommandColumnCustomButton ID="processOnServerDownloadButton" Text="Download" />
                </CustomButtons>
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="DocumentName" Caption="Document">
                <EditItemTemplate>
                    <dx:ASPxUploadControl ID="ASPxUploadDocument" runat="server" OnFileUploadComplete="ASPxUploadDocument_FileUploadComplete" />
                </EditItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <%-- The download button answers with the file's address in cpOpenWindowUrl. --%>
    <script type="text/javascript">if (window.ASPxGridView1 && ASPxGridView1.cpOpenWindowUrl) window.open(ASPxGridView1.cpOpenWindowUrl);</script>
    </ContentTemplate>
    <%-- Files only travel with full postbacks. --%>
    <Triggers><asp:PostBackTrigger ControlID="ButtonSave" /><asp:PostBackTrigger ControlID="ASPxGridView1" /></Triggers>
    </asp:UpdatePanel>
</asp:Content>
