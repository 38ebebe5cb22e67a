<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="ScaleServicePlanning" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel2" runat="server" />
       <dx:ASPxComboBox ID="ASPxComboBoxScalesServices" runat="server" TextField="Name" ValueField="Id_ScalesServices" AutoPostBack="true"
           OnSelectedIndexChanged="ASPxComboBoxScalesServices_SelectedIndexChanged" /></p>
    <p><dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" />
       <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEditStartDate_ValueChanged" />
       <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" />
       <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEditEndDate_ValueChanged" /></p>
    <p><dx:ASPxCheckBox ID="ASPxCheckBoxShowDetails" runat="server" Text="Show details" />
       <dx:ASPxCheckBox ID="ASPxCheckBoxAllowMoreOneMonth" runat="server" Text="Allow more than one month" />
       <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" /></p>
    <p><dx:ASPxComboBox ID="ASPxComboBoxShifts" runat="server" ClientInstanceName="shifts" TextField="ScheduleName" ValueField="IdSchedules" /></p>
    <div id="holidayButtonsContainer" runat="server">
        <dx:ASPxButton ID="ASPxButtonClearSchedule" runat="server" AutoPostBack="false" />
    </div>
    <div id="rulesContainer" runat="server"></div>
    <dx:ASPxGridView ID="ASPxGridViewScales" runat="server" ClientInstanceName="gridEditScale" KeyFieldName="IdEmployee"
        OnHtmlDataCellPrepared="ASPxGridViewScales_HtmlDataCellPrepared" OnCustomCallback="gridEditScale_CustomCallback">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="Number" Name="number" />
            <dx:GridViewDataTextColumn FieldName="Name" Name="name" />
            <dx:GridViewDataTextColumn FieldName="NTurnos" Name="NTurnos" Caption="Shifts" />
            <dx:GridViewDataTextColumn FieldName="NHoras" Name="NHoras" Caption="Hours" />
            <dx:GridViewDataTextColumn FieldName="ExpectedHours" Name="ExpectedHours" Caption="Expected hours" />
            <dx:GridViewDataTextColumn FieldName="NumberVacations" Name="NumberVacations" Caption="Vacations" />
            <dx:GridViewDataTextColumn FieldName="Balance" Name="Balance" Caption="Balance" />
            <dx:GridViewDataTextColumn FieldName="NumberOfHoursCompensation" Name="NumberOfHoursCompensation" Caption="Compensation" />
            <dx:GridViewDataTextColumn FieldName="SundayDayOff" Name="SundayDayOff" Caption="Sundays off" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
