<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="TaskManagementMovementsWeekView" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" /> <uc:SelectionTree ID="SelectionTree" runat="server" Type="DepartmentsEmployeesAll" /></p>
    <p><dx:ASPxLabel ID="ASPxLabel3" runat="server" /> <dx:ASPxDateEdit ID="ASPxDateEditWeek" runat="server" />
        <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idEmployees">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="date1" Caption="Day 1" />
            <dx:GridViewDataTextColumn FieldName="movs1" Caption="Movements" />
            <dx:GridViewDataTextColumn FieldName="hours1" Caption="Hours" />
            <dx:GridViewDataTextColumn FieldName="tasks1" Caption="Tasks" />
            <dx:GridViewDataTextColumn FieldName="employees1" Caption="Recorded by" />
            <dx:GridViewDataTextColumn FieldName="date2" Caption="Day 2" />
            <dx:GridViewDataTextColumn FieldName="movs2" Caption="Movements" />
            <dx:GridViewDataTextColumn FieldName="hours2" Caption="Hours" />
            <dx:GridViewDataTextColumn FieldName="tasks2" Caption="Tasks" />
            <dx:GridViewDataTextColumn FieldName="employees2" Caption="Recorded by" />
            <dx:GridViewDataTextColumn FieldName="date3" Caption="Day 3" />
            <dx:GridViewDataTextColumn FieldName="movs3" Caption="Movements" />
            <dx:GridViewDataTextColumn FieldName="hours3" Caption="Hours" />
            <dx:GridViewDataTextColumn FieldName="tasks3" Caption="Tasks" />
            <dx:GridViewDataTextColumn FieldName="employees3" Caption="Recorded by" />
            <dx:GridViewDataTextColumn FieldName="date4" Caption="Day 4" />
            <dx:GridViewDataTextColumn FieldName="movs4" Caption="Movements" />
            <dx:GridViewDataTextColumn FieldName="hours4" Caption="Hours" />
            <dx:GridViewDataTextColumn FieldName="tasks4" Caption="Tasks" />
            <dx:GridViewDataTextColumn FieldName="employees4" Caption="Recorded by" />
            <dx:GridViewDataTextColumn FieldName="date5" Caption="Day 5" />
            <dx:GridViewDataTextColumn FieldName="movs5" Caption="Movements" />
            <dx:GridViewDataTextColumn FieldName="hours5" Caption="Hours" />
            <dx:GridViewDataTextColumn FieldName="tasks5" Caption="Tasks" />
            <dx:GridViewDataTextColumn FieldName="employees5" Caption="Recorded by" />
            <dx:GridViewDataTextColumn FieldName="date6" Caption="Day 6" />
            <dx:GridViewDataTextColumn FieldName="movs6" Caption="Movements" />
            <dx:GridViewDataTextColumn FieldName="hours6" Caption="Hours" />
            <dx:GridViewDataTextColumn FieldName="tasks6" Caption="Tasks" />
            <dx:GridViewDataTextColumn FieldName="employees6" Caption="Recorded by" />
            <dx:GridViewDataTextColumn FieldName="date7" Caption="Day 7" />
            <dx:GridViewDataTextColumn FieldName="movs7" Caption="Movements" />
            <dx:GridViewDataTextColumn FieldName="hours7" Caption="Hours" />
            <dx:GridViewDataTextColumn FieldName="tasks7" Caption="Tasks" />
            <dx:GridViewDataTextColumn FieldName="employees7" Caption="Recorded by" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
