<%@ Page Language="C#" Inherits="admin_adminUser_adminUser_Manage" %>
<!DOCTYPE html>
<html>
<head><title>管理员管理</title></head>
<body>
    <table>
        <tr><th>用户名</th><th>最后登录时间</th><th>最后登录IP</th><th>登录次数</th><th></th><th></th></tr>
        <asp:Repeater ID="adminUserRepeater" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("fuserName") %></td><td><%# Eval("flastLoginTime") %></td><td><%# Eval("flastLoginIP") %></td><td><%# Eval("floginTimes") %></td>
                    <td><a href='adminUser_update.aspx?id=<%# Eval("fid") %>'>编辑</a></td><td><%# isDelete(Eval("fuserName"), Eval("fid")) %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <a href="adminUser_add.aspx">添加管理员</a>
</body>
</html>
