<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.TalentiaApiImportEmployees" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h2>Talentia</h2>
    <%-- The web API's address: the stand-in of stubs/TalentiaApi on this machine. --%>
    <p>Web service: <dx:ASPxTextBox ID="ASPxTextBoxWS" runat="server" Text="http://127.0.0.1:8096/" />
       Login: <dx:ASPxTextBox ID="ASPxTextBoxLogin" runat="server" />
       Password: <dx:ASPxTextBox ID="ASPxTextBoxPassword" runat="server" TextMode="Password" /></p>
    <p><dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" /></p>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="id">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="id" Caption="Id" />
            <dx:GridViewDataTextColumn FieldName="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="gender" Caption="Gender" />
            <dx:GridViewDataDateColumn FieldName="birthdate" Caption="Birth date" />
            <dx:GridViewDataDateColumn FieldName="admissionDate" Caption="Admission date" />
            <dx:GridViewDataDateColumn FieldName="lastDate" Caption="Inactivation date" />
        </Columns>
    </dx:ASPxGridView>
    <p><dx:ASPxButton ID="ButtonCreate" runat="server" OnClick="ButtonCreate_Click" /></p>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
