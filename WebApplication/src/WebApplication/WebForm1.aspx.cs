/*
 * Lets a user try each shipper operation of the business layer from buttons: add, update, delete,
 * look up, count, check existence, a transaction test and a paged list. Each handler creates a new
 * BLL.Shippers and writes its outcome to labTips or the list control. Handlers that need a number
 * read it from the text box through id. Listing resets the pager to page one, sets its record
 * count, then loads that page into ShippersListControl1.
 */
using System;
using Model;

namespace WebApplication
{
	public partial class WebForm1 : System.Web.UI.Page
	{
		private int id
		{
			get
			{
				try
				{
					// Trim lets " 12 " become 12. Empty text, letters or a number too big for int
					// throw and fall into the catch.
					return Convert.ToInt32(this.txtCategoryID.Text.Trim());
				}
				catch
				{
					// No shipper has number 0, so such text finds, changes and deletes nothing.
					return 0;
				}
			}
		}
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Only the first visit loads page one, so button clicks on postback don't reload
				// and reset the list.
				this.btnGetList_Click(null,null);
			}
		}

		protected void btnAdd_Click(object sender, System.EventArgs e)
		{
			BLL.Shippers bll = new BLL.Shippers();
			Model.Shippers model = new Model.Shippers();
			
			model.CompanyName = "New";
			model.Phone = "New Category";

			if(bll.Add(model))
			{
				this.labTips.Text = "success!";
			}
			else
			{
				this.labTips.Text = "failed!";
			}
		}

		protected void btnUpdate_Click(object sender, System.EventArgs e)
		{
			BLL.Shippers bll = new BLL.Shippers();

			Model.Shippers model = bll.GetModel(this.id);

			if(model == null)
			{
				this.labTips.Text = "null";
				// Returning here keeps a null model from reaching Update.
				return;
			}
			
			model.CompanyName = "Update";
			model.Phone = "Update Category";

			if(bll.Update(model))
			{
				this.labTips.Text = "success!";
			}
			else
			{
				this.labTips.Text = "failed!";
			}
		}

		protected void btnDelete_Click(object sender, System.EventArgs e)
		{
			BLL.Shippers bll = new BLL.Shippers();

			if(bll.Delete(this.id))
			{
				this.txtCategoryID.Text="";
				this.labTips.Text = "success!";
			}
			else
			{
				this.labTips.Text = "failed!";
			}
		}

		protected void btnTestTrans_Click(object sender, EventArgs e)
		{
			BLL.Shippers bll = new BLL.Shippers();

			if(bll.TestTrans())
			{
				this.txtCategoryID.Text="";
				this.labTips.Text = "success!";
			}
			else
			{
				this.labTips.Text = "failed!";
			}
		}

		protected void btnGetModel_Click(object sender, System.EventArgs e)
		{
			BLL.Shippers bll = new BLL.Shippers();

			Model.Shippers model = bll.GetModel(this.id);

			if(model != null)
				this.labTips.Text = string.Format("CategoryName:{0}<br />Description:{1}",model.CompanyName,model.Phone);
			else
				this.labTips.Text = "null";
		}

		protected void btnGetList_Click(object sender, EventArgs e)
		{
			// Page one is chosen first so a fresh list never opens on a page that may no longer
			// exist after the count changes.
			this.AspNetPager1.CurrentPageIndex = 1;
			BLL.Shippers bll = new BLL.Shippers();
			this.AspNetPager1.RecordCount = bll.GetCount();
			// Passing nulls works because the page handler ignores its arguments and reads only
			// CurrentPageIndex.
			AspNetPager1_PageChanged(null, null);
		}

		protected void btnGetCount_Click(object sender, EventArgs e)
		{
			BLL.Shippers bll = new BLL.Shippers();

			this.labTips.Text = bll.GetCount().ToString();
		}

		protected void btnExists_Click(object sender, System.EventArgs e)
		{
			BLL.Shippers bll = new BLL.Shippers();

			if(bll.Exists(this.id))
			{
				this.labTips.Text = "Exists!";
			}
			else
			{
				this.labTips.Text = "NonExists!";
			}
		}

		protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        BLL.Shippers bll = new BLL.Shippers();

        // Only the page index is passed, so the page size is not chosen here.
        System.Collections.Generic.List<Model.Shippers> entitys = bll.GetPageList(this.AspNetPager1.CurrentPageIndex);

        this.ShippersListControl1.Bind(entitys);
    }
}
}
