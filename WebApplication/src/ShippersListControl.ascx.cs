/*
 * Shows a list of shippers in a repeater and reports which rows the user ticked. The host page
 * passes a list to Bind. Each row holds its shipper number in a hidden field next to a checkbox.
 * After a postback, Selected reads those numbers back, and the repeater's row commands are passed
 * on through ItemCommand.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;

public partial class Controls_ShippersListControl : System.Web.UI.UserControl
{
    public event RepeaterCommandEventHandler ItemCommand;
        
    /// <summary>
     /// 返回选中的承运商编号
     /// </summary>
     public List<int> Selected
     {
         get
         {
             List<int> result = new List<int>();
             //遍历列表中的所有项
             foreach (RepeaterItem item in rptShippers.Items)
             {
                 //找到chkChoose复选框控件
                 CheckBox chk = item.FindControl("chkChoose") as CheckBox;
                 //如果复选框没有被选中，跳过当前项
                 if (chk == null || chk.Checked == false)
                     continue;
                 // 找到保存编号的hfShippers控件
                 HiddenField hf = item.FindControl("hfShippers") as HiddenField;
                 // 如果没有确切找到，取下一项
                 if (hf == null)
                     continue;
                 // 取vlaue值，转为int
                 int shippersid = Convert.ToInt32(hf.Value);
                 // 添加到集合中
                 result.Add(shippersid);
             }
             // The numbers come back in row order, so ticking rows 3 and 7 gives two numbers. With
             // nothing ticked the list is empty rather than null.
             return result;
         }
     }
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// 绑定数据
    /// </summary>
    public void Bind(List<Shippers> l)
    {
        rptShippers.DataSource = l;
        rptShippers.DataBind();
    }
    protected void rptShippers_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (ItemCommand != null)
        {
            // The null check covers a page that never subscribed, and the host receives the
            // repeater as the sender.
            ItemCommand(source, e);
        }
    }
}
