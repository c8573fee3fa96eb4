<%@ Page Language="C#" Inherits="admin_adminUser_adminUser_del" %>
<!DOCTYPE html>
<html>
<head><title>删除管理员</title></head>
<body>
    <asp:Label ID="delOKInfo" runat="server" />
    <a href="adminUser_Manage.aspx">管理员列表</a>
</body>
</html>
