<%@ Page Language="C#" MasterPageFile="~/themes/AddressList.master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
    <a href="AddressList.aspx">通讯录</a>
</asp:Content>
