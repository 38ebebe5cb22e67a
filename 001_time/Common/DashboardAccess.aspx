<%@ Page Language="C#" MasterPageFile="~/Site.Master" Inherits="Common_DashboardAccess" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= titleNews %></h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="newsDiv" runat="server"></div>
        </ContentTemplate>
    </asp:UpdatePanel>

    <h2><%= titleMonthlyResume %></h2>
    <div id="monthlyResume"><%= textLoading %></div>
    <h2><%= titleVacation %></h2>
    <div id="vacation"><%= textLoading %></div>
    <h2><%= titleWeeklySchedule %></h2>
    <div id="weeklySchedule"><%= textLoading %></div>
    <h2><%= titlePerformanceIndicators %></h2>
    <div id="performanceIndicators"><%= textLoading %></div>

    <script>
        // The widgets come from the page method GetDashboardData (DashboardSource).
        (function () {
            var noData = '<%= HttpUtility.JavaScriptStringEncode(textNoData) %>';
            function esc(v) { return String(v).replace(/[&<>"]/g, function (c) { return { '&': '&amp;', '<': '&lt;', '>': '&gt;', '"': '&quot;' }[c]; }); }
            function table(rows, columns) {
                if (!rows || rows.length === 0) return noData;
                var html = '<table border="1" cellpadding="3"><tr>' + columns.map(function (c) { return '<th>' + esc(c) + '</th>'; }).join('') + '</tr>';
                rows.forEach(function (r) { html += '<tr>' + columns.map(function (c) { return '<td>' + esc(r[c]) + '</td>'; }).join('') + '</tr>'; });
                return html + '</table>';
            }
            var today = new Date();
            var month = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-01';
            var body = {
                selectedDateResumeMonth: month, selectedYearVacation: '' + today.getFullYear(), selectedWeekWeeklyReport: '',
                selectedYearWeeklyReport: '' + today.getFullYear(), selectedDatePerformanceIndicators: month,
                selectedYearPerformanceChart: '' + today.getFullYear(), selectedEmployeeId: null
            };
            fetch('DashboardAccess.aspx/GetDashboardData', {
                method: 'POST', credentials: 'same-origin',
                headers: { 'Content-Type': 'application/json; charset=utf-8' }, body: JSON.stringify(body)
            }).then(function (r) { return r.json(); }).then(function (result) {
                var d = result.d;
                if (!d) return;
                var m = d.MonthlyResume, v = d.Vacation, w = d.WeeklyReport, p = d.PerformanceIndicators;
                document.getElementById('monthlyResume').innerHTML = esc(m.Month) + ': ' + esc(m.Worked) + ' / ' + esc(m.Extra) + ' / ' + esc(m.Late) +
                    table(m.Days, ['Date', 'Worked', 'Extra', 'Late', 'Fault', 'IsHoliday', 'Absence', 'Vacation']);
                document.getElementById('vacation').innerHTML = table([v], ['Year', 'Total', 'Older', 'Used', 'Available']);
                document.getElementById('weeklySchedule').innerHTML = esc(w.Week) + '/' + esc(w.Year) + table(w.Days, ['Date', 'Schedule', 'Entry', 'Exit']);
                document.getElementById('performanceIndicators').innerHTML =
                    table([p], ['Month', 'WorkedDays', 'LateDays', 'FaultDays', 'AbsenceDays', 'VacationDays', 'ExtraHours']) +
                    table(p.WorkedHoursByMonth, ['Month', 'Hours']);
            });
        })();
    </script>
</asp:Content>
