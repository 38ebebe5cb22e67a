<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.ReportSYDALORCustomExcel" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabel1" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel2" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></p>
    <p><dx:ASPxButton ID="ASPxButtonGenerate" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
       <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLSX" OnClick="ImageButtonXLS_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" />
            <dx:GridViewDataTextColumn FieldName="card" />
            <dx:GridViewDataTextColumn FieldName="name" />
            <dx:GridViewDataTextColumn FieldName="area" />
            <dx:GridViewDataTextColumn FieldName="acronym" />
            <dx:GridViewDataDateColumn FieldName="date" />
            <dx:GridViewDataTextColumn FieldName="entry" />
            <dx:GridViewDataTextColumn FieldName="exit" />
            <dx:GridViewDataTextColumn FieldName="justification" />
            <dx:GridViewDataTextColumn FieldName="fr" />
            <dx:GridViewDataTextColumn FieldName="vacations" />
            <dx:GridViewDataTextColumn FieldName="proc" />
            <dx:GridViewDataTextColumn FieldName="schedule" />
            <dx:GridViewDataTextColumn FieldName="scheduleEntry" />
            <dx:GridViewDataTextColumn FieldName="scheduleExit" />
            <dx:GridViewDataTextColumn FieldName="scheduleBreak" />
            <dx:GridViewDataTextColumn FieldName="scheduleHours" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate><Triggers><asp:PostBackTrigger ControlID="ImageButtonXLS" /></Triggers></asp:UpdatePanel>
</asp:Content>
