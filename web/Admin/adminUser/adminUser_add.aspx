<%@ Page Language="C#" Inherits="admin_adminUser_adminUser_add" %>
<!DOCTYPE html>
<html>
<head><title>添加管理员</title></head>
<body>
    <form id="form1" runat="server">
        <table id="AdminNameAdd" runat="server">
            <tr><td>用户名：</td><td><asp:TextBox ID="txtAdminName" runat="server" />
                <asp:RequiredFieldValidator ID="rfv_AdminName" runat="server" ControlToValidate="txtAdminName" ErrorMessage="请输入用户名" /></td></tr>
            <tr><td>密码：</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
                <asp:RequiredFieldValidator ID="rfv_Password" runat="server" ControlToValidate="txtPassword" ErrorMessage="请输入密码" /></td></tr>
            <tr><td></td><td><asp:Button ID="btnadminUserAdd" runat="server" Text="添加" OnClick="btnadminUserAdd_Click" /></td></tr>
        </table>
        <asp:Label ID="addOK" runat="server" />
        <a href="adminUser_Manage.aspx">管理员列表</a>
    </form>
</body>
</html>
