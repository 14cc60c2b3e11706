using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public class NewUser : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected System.Web.UI.ScriptManager ScriptManager1;

        protected System.Web.UI.UpdatePanel updatepnl;

        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        /// <summary>
        /// txtUserName 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtUserName;

        /// <summary>
        /// RequiredFieldValidator1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        /// <summary>
        /// txtPassword 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtPassword;

        /// <summary>
        /// RequiredFieldValidator3 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

        /// <summary>
        /// txtFirstName 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtFirstName;

        /// <summary>
        /// txtLastName 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtLastName;

        /// <summary>
        /// RequiredFieldValidator4 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;

        /// <summary>
        /// txtMobileNumber 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtMobileNumber;

        /// <summary>
        /// txtEmailId 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtEmailId;

        /// <summary>
        /// RequiredFieldValidator5 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;

        /// <summary>
        /// ddlBankPrint 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.DropDownList ddlBankPrint;

        /// <summary>
        /// txtIFSCCode 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtIFSCCode;

        /// <summary>
        /// txtBranchCode 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtBranchCode;

        /// <summary>
        /// txtMICRCode 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtMICRCode;

        /// <summary>
        /// txtBranchName 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtBranchName;

        /// <summary>
        /// txtBranchAddress 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtBranchAddress;

        /// <summary>
        /// btnLogin 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Button btnLogin;

        /// <summary>
        /// lblMsg 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Label lblMsg;

        /// <summary>
        /// btnGoToLogin 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Button btnGoToLogin;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                UtilitiesClass objClass = new UtilitiesClass();
                UserEntity objEntity = new UserEntity();

                objEntity.Id = 0;
                objEntity.UserName = txtUserName.Text;
                objEntity.Password = txtPassword.Text;
                objEntity.FirstName = txtFirstName.Text;
                objEntity.LastName = txtLastName.Text;
                objEntity.MobileNumber = txtMobileNumber.Text;
                objEntity.EmailId = txtEmailId.Text;
                objEntity.BankPrint = ddlBankPrint.SelectedValue;
                objEntity.ExpiredDate = DateTime.Now.AddDays(7);
                objEntity.BranchName = txtBranchName.Text;
                objEntity.BranchAddress = txtBranchAddress.Text;
                objEntity.BranchCode = txtBranchCode.Text;
                objEntity.IFSCCode = txtIFSCCode.Text;
                objEntity.MICRCode = txtMICRCode.Text;

                if (objClass.UserInsertUpdate(objEntity) > 0)
                {
                    lblMsg.Text = "Your account created successfully. Your Username : " + HttpUtility.HtmlEncode(txtUserName.Text) + " and Password : " + HttpUtility.HtmlEncode(txtPassword.Text);
                    ClearData();
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPopup();", true);

                }
                else
                {
                    lblMsg.Text = "Error Submit....";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPopup();", true);
                }
            }
            catch (Exception ex)
            {
                lblMsg.Text = HttpUtility.HtmlEncode(ex.Message);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "ShowPopup();", true);
            }
        }
        public void ClearData()
        {
            txtUserName.Text = string.Empty;
            txtPassword.Text = string.Empty;
            txtFirstName.Text = string.Empty;
            txtLastName.Text = string.Empty;
            txtMobileNumber.Text = string.Empty;
            txtEmailId.Text = string.Empty;
         
            txtBranchName.Text = string.Empty;
            txtBranchAddress.Text = string.Empty;
            txtBranchCode.Text = string.Empty;
            txtIFSCCode.Text = string.Empty;
            txtMICRCode.Text = string.Empty;
            ddlBankPrint.SelectedIndex = 0;
        }

        protected void btnGoToLogin_Click(object sender, EventArgs e)
        {
            Response.Redirect("index.aspx");
        }
    }
}
