<%@ Page Language="C#" MasterPageFile="~/Popups.Master" AutoEventWireup="true" Inherits="time.track_portal.Employees.PanelMakeMovement" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <input type="hidden" id="Hidden1" runat="server" />
            <input type="hidden" id="Hidden2" runat="server" />
            <input type="hidden" id="Hidden3" runat="server" />
            <input type="hidden" id="Hidden4" runat="server" />
            <p><dx:ASPxCheckBox ID="ASPxCheckBoxSendPosition" runat="server" ClientIDMode="Static" /></p>
            <p><dx:ASPxLabel ID="ASPxLabelWorkCode" runat="server" /> <dx:ASPxComboBox ID="ASPxComboBoxWorkCode" runat="server" ClientIDMode="Static" /></p>
            <p><dx:ASPxLabel ID="ASPxLabelJustification" runat="server" /> <dx:ASPxComboBox ID="ASPxComboBoxMovimentsReasons" runat="server" ClientIDMode="Static" /></p>
            <p><dx:ASPxLabel ID="ASPxLabelObservations" runat="server" /> <dx:ASPxMemo ID="ASPxMemoJustification" runat="server" ClientIDMode="Static" /></p>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p>
        <button type="button" onclick="makeMovement('EntryWork')"><%= time.track.logic.Resources.Localization.Resx.EntryWork %></button>
        <button type="button" onclick="makeMovement('BreakExit')"><%= time.track.logic.Resources.Localization.Resx.ExitToPause %></button>
        <button type="button" onclick="makeMovement('BreakEntry')"><%= time.track.logic.Resources.Localization.Resx.EntryBreak %></button>
        <button type="button" onclick="makeMovement('ExitWork')"><%= time.track.logic.Resources.Localization.Resx.ExitWork %></button>
    </p>
    <p id="movementResult"></p>
    <script type="text/javascript">
        // The clock buttons call the page's web methods; the position is sent only when asked for.
        function makeMovement(method) {
            var sendPosition = document.getElementById('ASPxCheckBoxSendPosition').checked;
            var workCode = document.getElementById('ASPxComboBoxWorkCode').value || '0';
            var reason = document.getElementById('ASPxComboBoxMovimentsReasons').value;
            var notes = document.getElementById('ASPxMemoJustification').value;
            var justification = [reason, notes].filter(function (t) { return t; }).join(' - ');
            var send = function (latitude, longitude) {
                PageMethods[method](String(latitude), String(longitude), String(sendPosition), workCode, justification, function (result) {
                    document.getElementById('movementResult').textContent =
                        result === 'SuccessAddMoviment' ? '<%= HttpUtility.JavaScriptStringEncode(stringSuccessAddMoviment) %>' : '<%= HttpUtility.JavaScriptStringEncode(stringErrorAddMoviment) %> ' + result;
                });
            };
            if (sendPosition && navigator.geolocation)
                navigator.geolocation.getCurrentPosition(function (p) { send(p.coords.latitude, p.coords.longitude); }, function () { send(0, 0); });
            else
                send(0, 0);
        }
    </script>
</asp:Content>
