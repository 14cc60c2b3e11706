/*
 * Runs the login page. It checks the credentials through UtilitiesClass.GetLoginDetails, copies
 * the first result row into a UserEntity, stores it in session under "userInfo" for home.aspx and
 * redirects there. A user whose expiry date has passed instead gets a payment popup prefilled with
 * the user name and an amount. btnUpload_Click then saves the uploaded receipt under img/receipt
 * and records a PaymentEntity through InsertUpdatePayment. btnPay_Click only moves on to
 * OnlinePayment.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;

namespace ASPBankPassbook
{
    public partial class index : System.Web.UI.Page
    {
        /// <summary>
        /// Set and read only inside btnUpload_Click. A page instance lives for one request, so
        /// these values never carry over between postbacks.
        /// </summary>
        string photo, photo_nm;
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            UserEntity user = new UserEntity();
            try
            {
                if (!string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text))
                {
                    DataSet dsResult = new DataSet();
                    UtilitiesClass utility = new UtilitiesClass();
                    dsResult=utility.GetLoginDetails(txtUserName.Text,txtPassword.Text);
                    // A null result, no tables or no rows all end in the same invalid-credentials
                    // alert.
                    if(dsResult != null && dsResult.Tables.Count>0 && dsResult.Tables[0] != null && dsResult.Tables[0].Rows.Count>0)
                    {
                        // Both conditions must hold. For example, an approved user whose expiry
                        // was yesterday fails here and falls to the expiry branch. An unapproved
                        // user who has not expired reaches the final alert.
                        if(Convert.ToBoolean(dsResult.Tables[0].Rows[0]["IsApproved"]) && Convert.ToDateTime(dsResult.Tables[0].Rows[0]["ExpiredDate"])>=DateTime.Now)
                        {
                            // The FullName column assigned further down replaces this
                            // first-plus-last value.
                            user.FullName = dsResult.Tables[0].Rows[0]["FirstName"].ToString() + " " + dsResult.Tables[0].Rows[0]["LastName"].ToString();
                            user.UserName = dsResult.Tables[0].Rows[0]["UserName"].ToString();
                            user.Password = dsResult.Tables[0].Rows[0]["Password"].ToString();
                            user.EmailId = dsResult.Tables[0].Rows[0]["EmailId"].ToString();
                            user.MobileNumber = dsResult.Tables[0].Rows[0]["MobileNumber"].ToString();
                            user.FirstName = dsResult.Tables[0].Rows[0]["FirstName"].ToString();
                            user.LastName = dsResult.Tables[0].Rows[0]["LastName"].ToString();
                            // Convert.ToInt32, ToBoolean and ToDateTime throw on DBNull, which
                            // lands in the catch as an alert. Convert.ToString turns DBNull into
                            // an empty string.
                            user.Id = Convert.ToInt32(dsResult.Tables[0].Rows[0]["Id"]);
                            user.IsAdmin = Convert.ToBoolean(dsResult.Tables[0].Rows[0]["IsAdmin"]);
                            user.IsBlock = Convert.ToBoolean(dsResult.Tables[0].Rows[0]["IsBlock"]);
                            user.IsApproved = Convert.ToBoolean(dsResult.Tables[0].Rows[0]["IsApproved"]);
                            user.ExpiredDate = Convert.ToDateTime(dsResult.Tables[0].Rows[0]["ExpiredDate"]);
                            user.BankPrint = Convert.ToString(dsResult.Tables[0].Rows[0]["BankPrint"]);
                            user.FullName = Convert.ToString(dsResult.Tables[0].Rows[0]["FullName"]);
                            user.MerchantId = Convert.ToString(dsResult.Tables[0].Rows[0]["MerchantId"]);
                            user.BranchName = Convert.ToString(dsResult.Tables[0].Rows[0]["BranchName"]);
                            user.BranchAddress = Convert.ToString(dsResult.Tables[0].Rows[0]["BranchAddress"]);
                            user.ExtraCondition = Convert.ToInt32(dsResult.Tables[0].Rows[0]["ExtraCondition"]);
                            user.TotalAccount = Convert.ToInt32(dsResult.Tables[0].Rows[0]["TotalAccount"]);
                            user.TotalActiveAccount = Convert.ToInt32(dsResult.Tables[0].Rows[0]["TotalActiveAccount"]);
                            user.TotalDeactiveAccount = Convert.ToInt32(dsResult.Tables[0].Rows[0]["TotalDeactiveAccount"]);
                            user.TotalUser = Convert.ToInt32(dsResult.Tables[0].Rows[0]["TotalUser"]);
                            user.TotalActiveUser = Convert.ToInt32(dsResult.Tables[0].Rows[0]["TotalActiveUser"]);
                            user.TotalDeactiveUser = Convert.ToInt32(dsResult.Tables[0].Rows[0]["TotalDeactiveUser"]);
                            user.BranchCode = Convert.ToString(dsResult.Tables[0].Rows[0]["BranchCode"]);
                            user.IFSCCode = Convert.ToString(dsResult.Tables[0].Rows[0]["IFSCCode"]);
                            user.MICRCode = Convert.ToString(dsResult.Tables[0].Rows[0]["MICRCode"]);
                            user.IsPrefix = Convert.ToBoolean(dsResult.Tables[0].Rows[0]["IsPrefix"]);
                            user.ShopeName = Convert.ToString(dsResult.Tables[0].Rows[0]["ShopeName"]);
                            // home.aspx reads this entry. Without it, that page sends the user
                            // straight back here.
                            Session["userInfo"] = user;
                            Response.Redirect("home.aspx");
                        }
                        else if(Convert.ToDateTime(dsResult.Tables[0].Rows[0]["ExpiredDate"])<=DateTime.Now)
                        {
                            // Prefills the payment form so btnUpload_Click can read the amount and
                            // payer name on the next postback.
                            txtAmount.Text = "200";
                            txtPayUserName.Text = txtUserName.Text;
                            lblMsg.Text = "Invalid User or User Expired.";
                            // The same "Pop" key is used in every branch. Only one branch runs per
                            // click, so only one script is registered per request.
                            ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "ShowPopup();", true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Invalid Username and Password.');", true);
                        }
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Invalid Username and Password.');", true);
                    }
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Please Enter Username and Password.');", true);
                }
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks so the exception message
                // fits inside the single-quoted alert string.
                ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }
        protected void btnPay_Click(object sender, EventArgs e)
        {
            Response.Redirect("OnlinePayment.aspx");
        }
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(FileUpload1.FileName))
            {
                // Validate is called explicitly so that IsValid reflects the posted file before
                // anything is saved.
                RegularExpressionValidator1.Validate();
                // Strips any client directory part, so "C:\x\r.jpg" becomes "r.jpg".
                string receiptFileName = Path.GetFileName(FileUpload1.FileName);
                if (!RegularExpressionValidator1.IsValid || string.IsNullOrEmpty(receiptFileName))
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Upload receipt failed......');", true);
                    return;
                }

                #region File Upload
                photo_nm = receiptFileName;
                // The stored URL uses the posted name as sent, while the saved file uses the
                // stripped name. The two agree when the browser sends a bare file name.
                photo = "img/receipt/" + FileUpload1.PostedFile.FileName;
                // SaveAs creates or overwrites the file, so a second receipt with the same name
                // replaces the first.
                FileUpload1.PostedFile.SaveAs(Request.PhysicalApplicationPath + "\\img\\receipt\\" + receiptFileName);

                #endregion

                UtilitiesClass utility = new UtilitiesClass();
                PaymentEntity payEntity = new PaymentEntity();
                payEntity.img_name = photo_nm;
                payEntity.img_url = photo;
                // Filled in by the expired-login branch, or typed by the user.
                payEntity.user_name = txtPayUserName.Text;
                payEntity.trans_id = txtTransactionId.Text;
                // An empty box gives 0. Non-numeric text makes Convert.ToDecimal throw, and
                // nothing here catches it.
                payEntity.pay_amount = string.IsNullOrEmpty(txtAmount.Text) ? 0 : Convert.ToDecimal(txtAmount.Text);
                payEntity.ModifiedBy = txtUserName.Text;
                payEntity.CreatedBy = txtUserName.Text;
                int retval = utility.InsertUpdatePayment(payEntity);
                // Any positive return counts as success. Otherwise the payment popup is reopened
                // so the user can retry.
                if (retval > 0)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Upload receipt Successfully......');", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "ShowPopup();", true);
                }

            }
            else
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "Pop", "alert('Upload receipt failed......');", true);
            }
        }
    }
}
