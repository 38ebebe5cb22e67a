<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.ReportCountPeople" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="Label28" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
            <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" ValueField="Id" TextField="Name" /></DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Count:" />
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server">
            <Items>
                <dx:ListEditItem Text="Entries" Value="1" Selected="true" />
                <dx:ListEditItem Text="Exits" Value="2" />
                <dx:ListEditItem Text="Entries and exits" Value="3" />
            </Items>
        </dx:ASPxRadioButtonList></p>
    <p><dx:ASPxLabel ID="ASPxLabelStart" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditStart" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelEnd" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditEnd" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" Visible="false" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
