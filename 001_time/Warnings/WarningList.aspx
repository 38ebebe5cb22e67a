<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="WarningList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridViewWarnings" runat="server" KeyFieldName="IdWarnings" ClientInstanceName="ASPxGridViewWarnings"
        OnCustomButtonCallback="ASPxGridViewWarnings_CustomButtonCallback" OnRowUpdating="ASPxGridViewWarnings_RowUpdating"
        OnRowDeleting="ASPxGridViewWarnings_RowDeleting" OnRowValidating="ASPxGridViewWarnings_RowValidating">
        <Columns>
            <dx:GridViewCommandColumn ShowEditButton="true" ShowDeleteButton="true">
                <CustomButtons>
                    <dx:GridViewCommandColumnCustomButton ID="processOnServerButtonEdit" Text="Open" />
                </CustomButtons>
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="Title" Caption="Title" />
            <dx:GridViewDataDateColumn FieldName="PublishDate" Caption="Publication date" />
            <dx:GridViewDataTextColumn FieldName="Description" Name="Description" ReadOnly="true" />
        </Columns>
    </dx:ASPxGridView>
    <%-- The edit button answers with the details page's address in cpRedirectUrl, which the grid sets after each (partial) load. --%>
    <script type="text/javascript">Sys.Application.add_load(function () { if (window.ASPxGridViewWarnings && ASPxGridViewWarnings.cpRedirectUrl) window.location = ASPxGridViewWarnings.cpRedirectUrl; });</script>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
