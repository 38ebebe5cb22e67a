<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="CanteenMenuCreateEdit" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelName" runat="server" /> <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartTime" runat="server" Text="Start time:" /> <dx:ASPxTimeEdit ID="ASPxTimeEditStartTime" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelEndTime" runat="server" Text="End time:" /> <dx:ASPxTimeEdit ID="ASPxTimeEditEndTime" runat="server" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckonlyOnePlateType" runat="server" Text="Only one plate of each type" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxallowSelectIndividualPlates" runat="server" Text="Allow choosing single plates" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxReservationsNeedToBeInWeekBefore" runat="server" Text="Reservations in the week before" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelDayOfWeekUntilAllowReservation" runat="server" Text="Until (day of the week before):" />
        <dx:ASPxComboBox ID="ASPxComboBoxDayOfWeekUntilAllowReservation" runat="server" ValueField="Id" TextField="Name" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelMinNumberDaysToMakeReservation" runat="server" Text="Days ahead to reserve:" /> <dx:ASPxSpinEdit ID="ASPxSpinEditMinNumberDaysToMakeReservation" runat="server" Text="0" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelMinNumberOfDaysToCancel" runat="server" Text="Days ahead to cancel:" /> <dx:ASPxSpinEdit ID="ASPxSpinEditMinNumberOfDaysToCancel" runat="server" Text="0" /></p>
    <p><dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" /> <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
