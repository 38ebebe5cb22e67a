<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="EmployeesTreatment" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <script type="text/javascript">
        // The day panels open in their own window; the page's command buttons register these calls.
        function openPanel(url) { window.open(url, 'panel', 'width=900,height=650'); }
        function showPanel() { openPanel('../Schedules/PanelAddAbsences.aspx'); }
        function showPanelVacations() { openPanel('../Schedules/PanelAddVacations.aspx'); }
        function showPanelMoviments() { openPanel('PanelEditMoviments.aspx'); }
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /><dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
            <p>
                <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
                <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" />
            </p>
            <p>
                <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
                <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonRefreshData_Click" />
                <dx:ASPxButton ID="ASPxButtonRecalc" runat="server" Text="Recalc" OnClick="ASPxButtonRecalc_Click" />
            </p>
            <dx:ASPxGridView ID="gridExceptionList" runat="server" KeyFieldName="idWorkResume" Visible="false" ClientInstanceName="gridExceptionList"
                OnHtmlRowCreated="gridExceptionList_HtmlRowCreated" OnRowUpdating="gridExceptionList_RowUpdating">
                <Columns>
                    <dx:GridViewCommandColumn ShowEditButton="true" />
                    <dx:GridViewDataTextColumn FieldName="number" Name="number" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="name" Name="name" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="dateStr" Name="date" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="scheduleInfo" Caption="Schedule" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="movEntry1" Caption="E1" />
                    <dx:GridViewDataTextColumn FieldName="movExit1" Caption="S1" />
                    <dx:GridViewDataTextColumn FieldName="movEntry2" Caption="E2" />
                    <dx:GridViewDataTextColumn FieldName="movExit2" Caption="S2" />
                    <dx:GridViewDataTextColumn FieldName="movEntry3" Caption="E3" />
                    <dx:GridViewDataTextColumn FieldName="movExit3" Caption="S3" />
                    <dx:GridViewDataTextColumn FieldName="movEntry4" Caption="E4" />
                    <dx:GridViewDataTextColumn FieldName="movExit4" Caption="S4" />
                    <dx:GridViewDataTextColumn FieldName="movEntry5" Caption="E5" />
                    <dx:GridViewDataTextColumn FieldName="movExit5" Caption="S5" />
                    <dx:GridViewDataTextColumn FieldName="expectedHours" Caption="Expected" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="efectiveHours" Caption="Effective" ReadOnly="true" />
                    <dx:GridViewDataCheckColumn FieldName="efectiveWorkHoursManual" Caption="Manual effective" />
                    <dx:GridViewDataTextColumn FieldName="efectiveWorkHoursManualValue" Caption="Manual effective value" />
                    <dx:GridViewDataTextColumn FieldName="extraHours" Caption="Overtime" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="extraHoursManualValue" Caption="Manual overtime" />
                    <dx:GridViewDataTextColumn FieldName="late" Caption="Late" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="absenceInfo" Caption="Absence" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="packageHoursBalanceDay" Caption="Hour bank" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="packageHoursBalanceDayManual" Caption="Manual hour bank" />
                    <dx:GridViewDataCheckColumn FieldName="closed" Name="closed" Caption="Closed" />
                    <dx:GridViewDataCheckColumn FieldName="closedToEmployees" Name="closedToEmployees" Caption="Closed to employees" />
                    <dx:GridViewDataTextColumn FieldName="observations" Caption="Observations" />
                    <dx:GridViewDataColumn Name="panels" Caption=" ">
                        <DataItemTemplate>
                            <asp:LinkButton ID="ImageButtonAbsences" runat="server" Text='<%# textAbsences %>' OnCommand="ImageButtonAbsencesPanel_Command"
                                CommandArgument='<%# Eval("date", "{0:yyyy-MM-dd}") + ";" + Eval("idEmployee") + ";" + Eval("idWorkResume") + ";" + (Eval("hasAbsences").ToString() == "S") %>' />
                            <asp:LinkButton ID="ImageButtonVacations" runat="server" Text='<%# textVacations %>' OnCommand="ImageButtonVacationsPanel_Command"
                                CommandArgument='<%# Eval("date", "{0:yyyy-MM-dd}") + ";" + Eval("idEmployee") + ";" + (Eval("hasVacations").ToString() == "S") + ";" + Eval("idWorkResume") %>' />
                            <asp:LinkButton ID="ImageButtonMoviments" runat="server" Text='<%# textMoviments %>' OnCommand="ImageButtonMovimentsPanel_Command"
                                CommandArgument='<%# Eval("date", "{0:yyyy-MM-dd}") + ";" + Eval("idEmployee") + ";" + Eval("idWorkResume") + ";False" %>' />
                        </DataItemTemplate>
                    </dx:GridViewDataColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
