<%@ Control Language="C#" Inherits="Controls_ShippersListControl" %>
<asp:Repeater ID="rptShippers" runat="server" OnItemCommand="rptShippers_ItemCommand">
<HeaderTemplate><table><tr><th></th><th>ShipperID</th><th>CompanyName</th><th>Phone</th><th></th></tr></HeaderTemplate>
<ItemTemplate>
<tr>
<td><asp:CheckBox ID="chkChoose" runat="server" /><asp:HiddenField ID="hfShippers" runat="server" Value='<%# Eval("ShipperID") %>' /></td>
<td><%# Eval("ShipperID") %></td>
<td><%# Eval("CompanyName") %></td>
<td><%# Eval("Phone") %></td>
<td><asp:LinkButton ID="lbtnSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("ShipperID") %>'>Select</asp:LinkButton></td>
</tr>
</ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
