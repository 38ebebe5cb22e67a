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
    <%-- Called by the shift buttons and the day cells the code-behind renders. A day cell sends the chosen
         shift, the employee and the day to gridEditScale_CustomCallback, which answers in cpResult:
         "1" saved (the grid comes back redrawn), "0" nothing changed, "-2" the shift does not run that day, "-99" an error. --%>
    <script type="text/javascript">
        var shifts = {
            SetValue: function (value) { document.getElementById('<%= ASPxComboBoxShifts.ClientID %>').value = value; },
            GetValue: function () { return document.getElementById('<%= ASPxComboBoxShifts.ClientID %>').value; }
        };
        function selectScheduleButton(s) {
            document.querySelectorAll('.scales_buttons').forEach(function (b) { b.style.outline = ''; });
            s.style.outline = '3px solid black';
        }
        function showScaleMessage(icon, title) {
            Swal.fire({ toast: true, position: 'top-end', showConfirmButton: false, showCloseButton: true, timer: 5000, timerProgressBar: true, icon: icon, title: title });
        }
        function showBlockedDayMessage() {
            showScaleMessage('warning', 'This day is outside the employee\'s period in this service.');
        }
        function assignSchedule(idEmployee, date) {
            __doPostBack('<%= ASPxGridViewScales.UniqueID %>', 'custom|' + JSON.stringify({ idSchedule: shifts.GetValue(), idEmployee: idEmployee, date: date }));
        }
        Sys.WebForms.PageRequestManager.getInstance().add_endRequest(function () {
            var result = window.gridEditScale && gridEditScale.cpResult;
            if (result === '-2') showScaleMessage('warning', 'The chosen shift does not run on that day.');
            if (result === '-99') showScaleMessage('error', 'The shift could not be saved.');
            if (result) delete gridEditScale.cpResult;
        });
    </script>
</asp:Content>
