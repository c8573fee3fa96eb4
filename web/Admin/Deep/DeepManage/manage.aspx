<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>管理首页</title></head>
<body>
    <a href="../../Do/AddressList/AddressList_Manage.aspx">通讯录管理</a>
    <a href="../../Do/AddressList/AddressList_add.aspx">添加联系人</a>
    <a href="../../adminUser/adminUser_Manage.aspx">管理员管理</a>
    <a href="../../adminUser/adminUser_add.aspx">添加管理员</a>
</body>
</html>
