/*
 * Lets the logged-in user view and edit their profile, using the user entity stored in
 * Session["userInfo"]. On the first GET, Page_Load copies that entity into the form's text boxes
 * and check box, or redirects to index.aspx if there is no such entity. On update,
 * btnUpdateProfile_Click builds a new entity from the session's account fields plus the edited
 * form fields and saves it through UtilitiesClass. After a successful save, newSession reloads the
 * user with the stored user name and password, replaces the session entity with the result, and
 * redirects to home.aspx. This way the master page's header shows the new values.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public class profile : System.Web.UI.Page
    {
        /// <summary>
        /// A page object is created for each request, so this holds the session entity only during
        /// a first-load request; on postbacks it stays a fresh empty UserEntity.
        /// </summary>
        private UserEntity user = new UserEntity();
        protected System.Web.UI.WebControls.TextBox txtShopeName;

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
        /// txtBranchName 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtBranchName;

        /// <summary>
        /// txtMICRCode 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtMICRCode;

        /// <summary>
        /// txtBranchAddress 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox txtBranchAddress;

        /// <summary>
        /// chkPrefix 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.CheckBox chkPrefix;

        /// <summary>
        /// TextBox2 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.TextBox TextBox2;

        /// <summary>
        /// btnUpdateProfile 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected System.Web.UI.WebControls.Button btnUpdateProfile;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The boxes are filled only on the first request, so on a postback the values the user
            // typed are kept rather than overwritten with the session copy.
            if (!IsPostBack)
            {
                if (Session["userInfo"] != null)
                {
                    user = (UserEntity)Session["userInfo"];
                    populateDetails(user);
                }
                else
                {
                    Response.Redirect("index.aspx");
                }
            }
        }
        /// <summary>
        /// Every control value comes from the entity in Session["userInfo"], not from the user
        /// parameter. Page_Load passes that same session object in, so on the first load both hold
        /// the same data.
        /// </summary>
        public void populateDetails(UserEntity user)
        {
            txtFirstName.Text = Convert.ToString(((UserEntity)Session["userInfo"]).FirstName);
            txtLastName.Text = Convert.ToString(((UserEntity)Session["userInfo"]).LastName);
            txtMobileNumber.Text = Convert.ToString(((UserEntity)Session["userInfo"]).MobileNumber);
            txtEmailId.Text = Convert.ToString(((UserEntity)Session["userInfo"]).EmailId);
            txtBranchName.Text = Convert.ToString(((UserEntity)Session["userInfo"]).BranchName);
            txtBranchAddress.Text = Convert.ToString(((UserEntity)Session["userInfo"]).BranchAddress);
            txtBranchCode.Text = Convert.ToString(((UserEntity)Session["userInfo"]).BranchCode);
            txtIFSCCode.Text = Convert.ToString(((UserEntity)Session["userInfo"]).IFSCCode);
            txtMICRCode.Text = Convert.ToString(((UserEntity)Session["userInfo"]).MICRCode);
            txtShopeName.Text = Convert.ToString(((UserEntity)Session["userInfo"]).ShopeName);
            chkPrefix.Checked = Convert.ToBoolean(((UserEntity)Session["userInfo"]).IsPrefix);
        }

        protected void btnUpdateProfile_Click(object sender, EventArgs e)
        {
            try
            {
                UtilitiesClass objClass = new UtilitiesClass();
                UserEntity objEntity = new UserEntity();

                // The fields the form cannot edit are copied from the session entity, so the
                // update writes back the same Id, credentials, flags, expiry date and merchant
                // data. A field left unset here would be saved with the UserEntity default
                // instead. If the session entry has expired, the cast yields null, this access
                // throws, and the catch below shows the exception message.
                objEntity.Id = Convert.ToInt32(((UserEntity)Session["userInfo"]).Id);
                objEntity.UserName = Convert.ToString(((UserEntity)Session["userInfo"]).UserName);
                objEntity.Password = Convert.ToString(((UserEntity)Session["userInfo"]).Password);
                objEntity.IsAdmin = Convert.ToBoolean(((UserEntity)Session["userInfo"]).IsAdmin);
                objEntity.IsBlock = Convert.ToBoolean(((UserEntity)Session["userInfo"]).IsBlock);
                objEntity.IsApproved = Convert.ToBoolean(((UserEntity)Session["userInfo"]).IsApproved);
                objEntity.ExpiredDate = Convert.ToDateTime(((UserEntity)Session["userInfo"]).ExpiredDate);
                objEntity.BankPrint = Convert.ToString(((UserEntity)Session["userInfo"]).BankPrint);
                objEntity.MerchantId = Convert.ToString(((UserEntity)Session["userInfo"]).MerchantId);
                objEntity.ExtraCondition = Convert.ToInt32(((UserEntity)Session["userInfo"]).ExtraCondition);

                // Only these eleven values come from the form; each is taken as typed, with no
                // trimming or checks in this method.
                objEntity.FirstName = txtFirstName.Text;
                objEntity.LastName = txtLastName.Text;
                objEntity.MobileNumber = txtMobileNumber.Text;
                objEntity.EmailId = txtEmailId.Text;
                objEntity.BranchName = txtBranchName.Text;
                objEntity.BranchAddress = txtBranchAddress.Text;
                objEntity.BranchCode = txtBranchCode.Text;
                objEntity.IFSCCode = txtIFSCCode.Text;
                objEntity.MICRCode = txtMICRCode.Text;
                objEntity.ShopeName = txtShopeName.Text;
                objEntity.IsPrefix = chkPrefix.Checked;
                // UserInsertUpdate's return value is treated as success only when it is above
                // zero. A zero or negative result shows the error alert and leaves the session
                // entity as it was.
                if (objClass.UserInsertUpdate(objEntity) > 0)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Succesfully Submited....');", true);
                    // When newSession finds the user again, it redirects to home.aspx, so this
                    // page's alert is only seen if newSession does not redirect.
                    newSession();
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('Error Submit....');", true);
                }
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks in the message, so it
                // cannot end the string literal inside the alert call.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Pop", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }


        /// <summary>
        /// Rebuilds the session entity from the database, so values that the update changed, and
        /// TotalAccount, which the form never sets, match what was stored.
        /// </summary>
        public void newSession()
        {
            // Both stored credentials must be non-empty before the lookup runs; otherwise the
            // method does nothing and the old session entity stays.
            if (!string.IsNullOrEmpty(Convert.ToString(((UserEntity)Session["userInfo"]).UserName)) && !string.IsNullOrEmpty(Convert.ToString(((UserEntity)Session["userInfo"]).Password)))
            {
                DataSet usrDS = new DataSet();
                UserEntity objEntityNew = new UserEntity();
                UtilitiesClass objClassNew = new UtilitiesClass();

                // The lookup uses the user name and password kept in the session, and the update
                // above copied those same values into the saved record.
                usrDS = objClassNew.GetLoginDetails(Convert.ToString(((UserEntity)Session["userInfo"]).UserName), Convert.ToString(((UserEntity)Session["userInfo"]).Password));

                // A null DataSet, a missing table or zero rows leaves the old session entity in
                // place with no redirect. Only the first row of the first table is read.
                if ((usrDS != null) && (usrDS.Tables.Count > 0) && (usrDS.Tables[0] != null) && (usrDS.Tables[0].Rows.Count > 0))
                {
                    // The FullName column read further down overwrites this concatenation. For
                    // example, FirstName "A" and LastName "B" give "A B" here, which is then
                    // replaced by whatever the FullName column holds.
                    objEntityNew.FullName = usrDS.Tables[0].Rows[0]["FirstName"].ToString() + " " + usrDS.Tables[0].Rows[0]["LastName"].ToString();
                    objEntityNew.UserName = usrDS.Tables[0].Rows[0]["UserName"].ToString();
                    objEntityNew.Password = usrDS.Tables[0].Rows[0]["Password"].ToString();
                    objEntityNew.EmailId = usrDS.Tables[0].Rows[0]["EmailId"].ToString();
                    objEntityNew.MobileNumber = usrDS.Tables[0].Rows[0]["MobileNumber"].ToString();
                    objEntityNew.FirstName = usrDS.Tables[0].Rows[0]["FirstName"].ToString();
                    objEntityNew.LastName = usrDS.Tables[0].Rows[0]["LastName"].ToString();
                    // Convert.ToInt32, ToBoolean and ToDateTime throw on a value of the wrong
                    // form, and that exception reaches the catch in btnUpdateProfile_Click.
                    objEntityNew.Id = Convert.ToInt32(usrDS.Tables[0].Rows[0]["Id"]);
                    objEntityNew.IsAdmin = Convert.ToBoolean(usrDS.Tables[0].Rows[0]["IsAdmin"]);
                    objEntityNew.IsBlock = Convert.ToBoolean(usrDS.Tables[0].Rows[0]["IsBlock"]);
                    objEntityNew.IsApproved = Convert.ToBoolean(usrDS.Tables[0].Rows[0]["IsApproved"]);
                    objEntityNew.ExpiredDate = Convert.ToDateTime(usrDS.Tables[0].Rows[0]["ExpiredDate"]);
                    objEntityNew.BankPrint = Convert.ToString(usrDS.Tables[0].Rows[0]["BankPrint"]);
                    objEntityNew.FullName = Convert.ToString(usrDS.Tables[0].Rows[0]["FullName"]);
                    objEntityNew.MerchantId = Convert.ToString(usrDS.Tables[0].Rows[0]["MerchantId"]);

                    objEntityNew.BranchName = Convert.ToString(usrDS.Tables[0].Rows[0]["BranchName"]);
                    objEntityNew.BranchAddress = Convert.ToString(usrDS.Tables[0].Rows[0]["BranchAddress"]);
                    objEntityNew.ExtraCondition = Convert.ToInt32(usrDS.Tables[0].Rows[0]["ExtraCondition"]);
                    objEntityNew.TotalAccount = Convert.ToInt32(usrDS.Tables[0].Rows[0]["TotalAccount"]);
                    objEntityNew.BranchCode = Convert.ToString(usrDS.Tables[0].Rows[0]["BranchCode"]);
                    objEntityNew.IFSCCode = Convert.ToString(usrDS.Tables[0].Rows[0]["IFSCCode"]);
                    objEntityNew.MICRCode = Convert.ToString(usrDS.Tables[0].Rows[0]["MICRCode"]);
                    objEntityNew.ShopeName = Convert.ToString(usrDS.Tables[0].Rows[0]["ShopeName"]);
                    objEntityNew.IsPrefix = Convert.ToBoolean(usrDS.Tables[0].Rows[0]["IsPrefix"]);
                    // Replacing the session entry is what makes the master page show the new shop
                    // name and user details on the next request.
                    Session["userInfo"] = objEntityNew;
                    // The redirect happens only after the session has been updated, so home.aspx
                    // loads with the refreshed entity.
                    Response.Redirect("home.aspx");
                }
            }
        }
    }
}
