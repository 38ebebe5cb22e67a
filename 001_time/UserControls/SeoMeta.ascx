<%@ Control Language="C#" Inherits="SeoMeta" %>
<asp:PlaceHolder ID="phMeta" runat="server" />
