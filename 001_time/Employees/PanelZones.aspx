<%@ Page Language="C#" MasterPageFile="~/Popups.Master" AutoEventWireup="true" Inherits="time.track_portal.EmployeesDataAssignment.PanelZones" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p><dx:ASPxCheckBox ID="ASPxCheckBoxAllZones" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxAllZones_CheckedChanged" /></p>
            <p>
                <dx:ASPxLabel ID="ASPxLabelNumberText" runat="server" />
                <dx:ASPxDropDownEdit ID="ASPxDropDownEditZones" runat="server">
                    <DropDownWindowTemplate>
                        <dx:ASPxListBox ID="listBoxZones" runat="server" />
                    </DropDownWindowTemplate>
                </dx:ASPxDropDownEdit>
            </p>
            <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" /></p>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
