public partial class Controls_ShippersListControl
{
    protected global::System.Web.UI.WebControls.Repeater rptShippers;
}
