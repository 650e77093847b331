<%@ Page Language="C#" CodeBehind="_Default.aspx.cs" Inherits="WebApp1._Default" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" />
        <asp:TextBox ID="TextBox1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="Save" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Delete" OnClick="Button2_Click" />
    </form>
</body>
</html>
