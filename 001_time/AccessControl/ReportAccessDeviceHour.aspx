<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.ReportAccessDeviceHour" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelDevices" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
            <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" ValueField="IdDevices" TextField="Name" /></DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" Text="Start date:" /> <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" Text="End date:" /> <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelFilter" runat="server" Text="Filter:" />
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server">
            <Items>
                <dx:ListEditItem Text="All" Value="0" Selected="true" />
                <dx:ListEditItem Text="Access granted" Value="1" />
                <dx:ListEditItem Text="Access denied" Value="2" />
            </Items>
        </dx:ASPxRadioButtonList></p>
    <p><dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" /></p>
    <dx:ASPxWebDocumentViewer ID="ASPxWebDocumentViewer1" runat="server" Visible="false" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
