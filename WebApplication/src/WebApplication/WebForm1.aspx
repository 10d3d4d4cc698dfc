<%@ Page Language="C#" Inherits="WebApplication.WebForm1" %>
<%@ Register TagPrefix="uc" TagName="ShippersListControl" Src="~/ShippersListControl.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<body>
<form id="form1" runat="server">
<p><asp:Literal ID="labTips" runat="server" /></p>
<p>
<asp:TextBox ID="txtCategoryID" runat="server" />
<asp:Button ID="btnAdd" runat="server" Text="Add" OnClick="btnAdd_Click" />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
<asp:Button ID="btnTestTrans" runat="server" Text="TestTrans" OnClick="btnTestTrans_Click" />
<asp:Button ID="btnGetModel" runat="server" Text="GetModel" OnClick="btnGetModel_Click" />
<asp:Button ID="btnGetList" runat="server" Text="GetList" OnClick="btnGetList_Click" />
<asp:Button ID="btnGetCount" runat="server" Text="GetCount" OnClick="btnGetCount_Click" />
<asp:Button ID="btnExists" runat="server" Text="Exists" OnClick="btnExists_Click" />
</p>
<uc:ShippersListControl ID="ShippersListControl1" runat="server" />
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="5" OnPageChanged="AspNetPager1_PageChanged" />
</form>
</body>
</html>
