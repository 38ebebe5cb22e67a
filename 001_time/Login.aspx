<%@ Page Language="C#" Inherits="LoginPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body style="font-family: sans-serif">
    <form id="form1" runat="server">
        <h1>time.track</h1>
        <p>
            <label for="TextBoxUsername"><%= time.track.logic.Resources.Localization.Resx.Username %></label><br />
            <asp:TextBox ID="TextBoxUsername" runat="server" ClientIDMode="Static" />
        </p>
        <p>
            <label for="TextBoxPassword"><%= time.track.logic.Resources.Localization.Resx.Password %></label><br />
            <asp:TextBox ID="TextBoxPassword" runat="server" ClientIDMode="Static" TextMode="Password" />
        </p>
        <p><asp:Button ID="ButtonLogin" runat="server" OnClick="ButtonLogin_Click" /></p>
        <p id="message" style="color: #b00"><asp:Literal ID="LiteralMessage" runat="server" /></p>
    </form>
</body>
</html>
