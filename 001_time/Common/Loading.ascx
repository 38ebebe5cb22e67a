<%@ Control Language="C#" AutoEventWireup="true" Inherits="Common_Loading" %>
<asp:UpdateProgress ID="UpdateProgress1" runat="server">
    <ProgressTemplate><div class="loading">Loading...</div></ProgressTemplate>
</asp:UpdateProgress>
