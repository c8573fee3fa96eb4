<%@ Page Language="C#" Inherits="Admin_Do_AddressList_AddressList_Manage" %>
<!DOCTYPE html>
<html>
<head><title>通讯录管理</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GVaddressList" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="cbDel" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField HeaderText="姓名" DataField="fName" />
                <asp:BoundField HeaderText="电话" DataField="fTel" />
                <asp:BoundField HeaderText="E-mail" DataField="fEmail" />
                <asp:BoundField HeaderText="工作单位" DataField="fWorkUnit" />
                <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="fid" DataNavigateUrlFormatString="AddressList_Update.aspx?id={0}" />
            </Columns>
        </asp:GridView>
        <asp:CheckBox ID="cbSelect" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="cbSelect_CheckedChanged" />
        <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" />
        <a href="AddressList_add.aspx">添加联系人</a>
    </form>
</body>
</html>
