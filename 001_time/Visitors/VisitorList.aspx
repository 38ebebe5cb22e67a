<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="VisitorList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ASPxButtonNew" runat="server" OnClick="ButtonNew_Click" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxDisable" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxDisable_CheckedChanged" />
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdVisitors" ClientInstanceName="ASPxGridView1"
        OnCustomButtonInitialize="ASPxGridView1_CustomButtonInitialize" OnCustomButtonCallback="ASPxGridView1_CustomButtonCallback"
        OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewCommandColumn>
                <%-- The "Enable" button shows on inactive rows and the "Disable" one on active rows (CustomButtonInitialize); either one switches the row's state. --%>
                <CustomButtons>
                    <dx:GridViewCommandColumnCustomButton ID="processOnServerCustomButtonEnable" Text="Activate" />
                    <dx:GridViewCommandColumnCustomButton ID="processOnServerCustomButtonDisable" Text="Deactivate" />
                </CustomButtons>
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="IdVisitors" Caption=" " ReadOnly="true">
                <DataItemTemplate><a href='VisitorDetails.aspx?idVisitor=<%# Eval("IdVisitors") %>'>Edit</a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="Number" />
            <dx:GridViewDataTextColumn FieldName="Name" />
            <dx:GridViewDataTextColumn FieldName="CompanyDecrypt" Caption="Company" />
            <dx:GridViewDataCheckColumn FieldName="Active" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
