<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track.TaskManagement_MachinesList" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2><dx:ASPxImage ID="PageHeaderImage" runat="server" Visible="false" /> <dx:ASPxLabel ID="PageHeaderLabel" runat="server" /></h2>
    <p><dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idMachines" ClientInstanceName="ASPxGridView1" OnRowDeleting="ASPxGridView1_RowDeleting">
        <Columns>
            <dx:GridViewCommandColumn ShowDeleteButton="true" />
            <dx:GridViewDataTextColumn FieldName="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="activeText" Caption="Active" />
            <dx:GridViewDataTextColumn Name="state" Caption=" ">
                <DataItemTemplate>
                    <asp:ImageButton ID="ImageButtonEnable" runat="server" AlternateText="Enable" Visible='<%# Eval("active").ToString() != "1" %>'
                        CommandArgument='<%# Eval("idMachines") + ";" + Eval("name") %>' OnCommand="ImageButtonEnable_Command" />
                    <asp:ImageButton ID="ImageButtonDisable" runat="server" AlternateText="Disable" Visible='<%# Eval("active").ToString() == "1" %>'
                        CommandArgument='<%# Eval("idMachines") + ";" + Eval("name") %>' OnCommand="ImageButtonDisable_Command" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
