namespace WebApplication
{
	public partial class WebForm1
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::System.Web.UI.WebControls.Literal labTips;
		protected global::System.Web.UI.WebControls.TextBox txtCategoryID;
		protected global::System.Web.UI.WebControls.Button btnAdd;
		protected global::System.Web.UI.WebControls.Button btnUpdate;
		protected global::System.Web.UI.WebControls.Button btnDelete;
		protected global::System.Web.UI.WebControls.Button btnTestTrans;
		protected global::System.Web.UI.WebControls.Button btnGetModel;
		protected global::System.Web.UI.WebControls.Button btnGetList;
		protected global::System.Web.UI.WebControls.Button btnGetCount;
		protected global::System.Web.UI.WebControls.Button btnExists;
		protected global::Controls_ShippersListControl ShippersListControl1;
		protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
	}
}
