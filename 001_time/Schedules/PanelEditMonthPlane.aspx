<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.Schedules.PanelEditMonthPlane" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdProfile" ClientInstanceName="ASPxGridView1">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Name" Caption="Name">
                <DataItemTemplate>
                    <asp:LinkButton ID="LinkButtonEdit" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("Name")) %>' CommandArgument='<%# Eval("IdProfile") %>' OnCommand="LinkButtonEdit_Command" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="Code" Caption="Code" />
            <dx:GridViewDataTextColumn FieldName="Description" Caption="Description" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
