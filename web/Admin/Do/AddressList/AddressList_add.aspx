<%@ Page Language="C#" Inherits="Admin_Do_AddressList_AddressList_add" %>
<!DOCTYPE html>
<html>
<head><title>添加联系人</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlViewOK" runat="server">
            姓名：<asp:TextBox ID="tbName" runat="server" />
            <asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="tbName" ErrorMessage="请输入姓名" /><br />
            电话：<asp:TextBox ID="tbTel" runat="server" /><br />
            QQ：<asp:TextBox ID="tbQQ" runat="server" /><br />
            E-mail：<asp:TextBox ID="tbEmail" runat="server" /><br />
            工作单位：<asp:TextBox ID="tbWorkUnit" runat="server" /><br />
            职务：<asp:TextBox ID="tbJob" runat="server" /><br />
            地址：<asp:TextBox ID="tbAddress" runat="server" /><br />
            邮编：<asp:TextBox ID="tbZipCode" runat="server" /><br />
            备注：<asp:TextBox ID="tbNote" runat="server" TextMode="MultiLine" /><br />
            <asp:Button ID="btnOK" runat="server" Text="添加" OnClick="btnSubmit" />
        </asp:Panel>
        <asp:Literal ID="ltlOK" runat="server" />
        <a href="AddressList_Manage.aspx">通讯录管理</a>
    </form>
</body>
</html>
