<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.portal.SportTeamClassDetails" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelName" runat="server" /> <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelCode" runat="server" Text="Code:" /> <dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxActive" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelMonday" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditMonday" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxMonday" runat="server" ValueField="IdSportClasses" TextField="Name" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabelTuesday" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditTuesday" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxTuesday" runat="server" ValueField="IdSportClasses" TextField="Name" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabelWednesday" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditWednesday" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxWednesday" runat="server" ValueField="IdSportClasses" TextField="Name" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabelThursday" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditThursday" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxThursday" runat="server" ValueField="IdSportClasses" TextField="Name" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabelFriday" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditFriday" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxFriday" runat="server" ValueField="IdSportClasses" TextField="Name" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabelSaturday" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditSaturday" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxSaturday" runat="server" ValueField="IdSportClasses" TextField="Name" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxLabel ID="ASPxLabelSunday" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditSunday" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxSunday" runat="server" ValueField="IdSportClasses" TextField="Name" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit></p>
    <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" /> <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
