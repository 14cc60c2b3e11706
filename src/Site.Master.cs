using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public class Site : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder head;

        /// <summary>
        /// form1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// ScriptManager1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.ScriptManager ScriptManager1;

        /// <summary>
        /// hdnAccountId 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.HiddenField hdnAccountId;

        /// <summary>
        /// txtAutoComplete 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtAutoComplete;

        /// <summary>
        /// lblName 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Label lblName;

        /// <summary>
        /// lblAccountUserName 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Label lblAccountUserName;

        /// <summary>
        /// lblAccountExpiredDate 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Label lblAccountExpiredDate;

        /// <summary>
        /// lblUserName 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Label lblUserName;

        /// <summary>
        /// lnkLogout 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.LinkButton lnkLogout;

        /// <summary>
        /// lblUserName1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Label lblUserName1;

        /// <summary>
        /// lnkLogout1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.LinkButton lnkLogout1;

        /// <summary>
        /// pnlMenuAdmin 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Panel pnlMenuAdmin;

        /// <summary>
        /// pnlApprovalOnly 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Panel pnlApprovalOnly;

        /// <summary>
        /// ContentPlaceHolder1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        private void Page_PreInit(object sender, System.EventArgs e)
        {
            if (this.Session == null)
            {
                Response.Redirect("index.aspx");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["userInfo"] != null)
            {
                UserEntity objEntity = (UserEntity)Session["userInfo"];
                lblName.Text = HttpUtility.HtmlEncode(objEntity.ShopeName);
                lblUserName.Text = HttpUtility.HtmlEncode(objEntity.UserName);
                lblUserName1.Text = HttpUtility.HtmlEncode(objEntity.UserName);
                lblAccountUserName.Text = HttpUtility.HtmlEncode(objEntity.UserName);
                lblAccountExpiredDate.Text = objEntity.ExpiredDate.ToString("dd-MM-yyyy");
                hdnAccountId.Value = Convert.ToString(objEntity.UserName);

                if (objEntity != null && objEntity.IsAdmin)
                {
                    pnlMenuAdmin.Visible = true;
                }
                else if (objEntity != null && objEntity.ExtraCondition == 1)
                {
                    pnlApprovalOnly.Visible = true;
                }
                else
                {
                    pnlMenuAdmin.Visible = false;
                }
            }
            else
            {
                // Every page on this master needs a logged-in user, a postback after the session
                // has ended too: it runs before the page's event handlers.
                Response.Redirect("index.aspx");
            }
        }

        protected void lnkLogOut_Click(object sender, EventArgs e)
        {
            Session.Clear();
            Response.Redirect("index.aspx");
        }

        // Mono's TextBox writes a multi-line box's text after a new line, where an indent would
        // become part of the text that the browser posts back: the pages are written without one.
        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(new HtmlTextWriter(writer, string.Empty));
        }
    }
}
