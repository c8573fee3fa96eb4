<%@ Page Language="C#" MasterPageFile="~/themes/AddressList.master" Inherits="AddressListNote" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
    <asp:DetailsView ID="dvAddressList" runat="server" AutoGenerateRows="false">
        <Fields>
            <asp:BoundField HeaderText="姓名" DataField="fName" />
            <asp:BoundField HeaderText="电话" DataField="fTel" />
            <asp:BoundField HeaderText="QQ" DataField="fQQ" />
            <asp:BoundField HeaderText="E-mail" DataField="fEmail" />
            <asp:BoundField HeaderText="工作单位" DataField="fWorkUnit" />
            <asp:BoundField HeaderText="职务" DataField="fJob" />
            <asp:BoundField HeaderText="地址" DataField="fAddress" />
            <asp:BoundField HeaderText="邮编" DataField="fZipCode" />
            <asp:BoundField HeaderText="备注" DataField="fNote" />
            <asp:BoundField HeaderText="创建时间" DataField="fCreateTime" />
        </Fields>
    </asp:DetailsView>
    <asp:Literal ID="lt_AD" runat="server" />
</asp:Content>
