<%@ Page Language="C#" Inherits="Admin_Deep_Login" %>
<!DOCTYPE html>
<html>
<head><title>管理登录</title></head>
<body>
    <form id="form1" runat="server">
        用户名：<asp:TextBox ID="txtUserName" runat="server" />
        <asp:RequiredFieldValidator ID="rfv_UserName" runat="server" ControlToValidate="txtUserName" ErrorMessage="请输入用户名" /><br />
        密码：<asp:TextBox ID="txtPassWord" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="rfv_PassWord" runat="server" ControlToValidate="txtPassWord" ErrorMessage="请输入密码" /><br />
        验证码：<asp:TextBox ID="txtChkcode" runat="server" /><img src="CheckCode.aspx" alt="验证码" />
        <asp:RequiredFieldValidator ID="rfv_Chkcode" runat="server" ControlToValidate="txtChkcode" ErrorMessage="请输入验证码" /><br />
        <asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
        <asp:Label ID="OKInfo" runat="server" />
    </form>
</body>
</html>
