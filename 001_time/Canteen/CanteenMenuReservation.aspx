<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="CanteenMenuReservation" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelMenu" runat="server" Text="Menu:" /> <dx:ASPxComboBox ID="ASPxComboBoxMenu" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel000" runat="server" Text="Month:" />
        <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxMonth_SelectedIndexChanged" />
        <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Year:" /> <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Week:" /> <dx:ASPxComboBox ID="ASPxComboBoxWeek" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" Text="Employee:" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" AllowFocusedNode="true" /></p>
    <p><dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" /> <asp:Label ID="LabelContact" runat="server" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="id" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataDateColumn FieldName="date" Caption="Day" />
            <dx:GridViewDataTextColumn FieldName="submenuNumber" Caption="Sub-menu" />
            <dx:GridViewDataTextColumn FieldName="plateType" Caption="Plate type" />
            <dx:GridViewDataTextColumn FieldName="plate" Caption="Plate" />
            <dx:GridViewDataTextColumn Name="reservation" Caption="Reservation">
                <DataItemTemplate>
                    <asp:Image ID="ImageNotReserved" runat="server" AlternateText="Not reserved" />
                    <asp:ImageButton ID="ImageMakereservation" runat="server" AlternateText="Reserve" CommandArgument='<%# Eval("id") + ";" + Eval("idReservation") %>' OnCommand="ImageMakereservation_Command" />
                    <asp:Image ID="ImageReserved" runat="server" AlternateText="Reserved" />
                    <asp:ImageButton ID="ImageCancelReservation" runat="server" AlternateText="Cancel reservation" CommandArgument='<%# Eval("id") + ";" + Eval("idReservation") %>' OnCommand="ImageCancelReservation_Command" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
