<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.StatisticsList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ASPxButtonRecalc" runat="server" Text="Recalculate" OnClick="ASPxButtonRecalc_Click" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelFilter" runat="server" Text="Filter:" />
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxRadioButtonList_SelectedIndexChanged">
            <Items>
                <dx:ListEditItem Value="0" Text="In the company" Selected="true" />
                <dx:ListEditItem Value="1" Text="Late arrivals" />
                <dx:ListEditItem Value="2" Text="Imperfect days" />
                <dx:ListEditItem Value="3" Text="On break" />
                <dx:ListEditItem Value="4" Text="Vacation" />
                <dx:ListEditItem Value="5" Text="Absences" />
                <dx:ListEditItem Value="6" Text="Extra hours" />
                <dx:ListEditItem Value="7" Text="Others" />
            </Items>
        </dx:ASPxRadioButtonList></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="IdEmployee">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Number" />
            <dx:GridViewDataTextColumn FieldName="Name" />
            <dx:GridViewDataTextColumn FieldName="DepartmentName" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
