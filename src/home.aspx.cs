/*
 * Shows the dashboard for a logged-in user, using the UserEntity stored in session under
 * "userInfo", and sends anyone without that entry back to index.aspx. Page_Load fills the account
 * counts for every user. Admins also get the user counts and the count panel. getCustomerNames is
 * a session-enabled page method. It returns up to ten "NAME-ACCOUNT" strings for a search text
 * and, unless the session user is "admin", limits them to rows that user created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASPBankPassbook
{
    public partial class home : System.Web.UI.Page
    {

        /// <summary>
        /// Replaced by the session object on every load that has one; this default instance only
        /// remains when the page is about to redirect.
        /// </summary>
        UserEntity user = new UserEntity();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Starts as "0" so the label has a value even if the session branch is skipped.
            lblAccountCount.Text = "0";
            if (Session["userInfo"] != null)
            {
                user = (UserEntity)Session["userInfo"];
                lblName.Text = user.FullName;

                if (user.IsAdmin)
                {
                    lblAccountCount.Text = Convert.ToString(((UserEntity)Session["userInfo"]).TotalAccount);
                    TotalActiveCount.Text = Convert.ToString(((UserEntity)Session["userInfo"]).TotalActiveAccount);
                    TotalDeactiveCount.Text = Convert.ToString(((UserEntity)Session["userInfo"]).TotalDeactiveAccount);
                    // The non-admin branch never touches this panel, so for other users it keeps
                    // whatever visibility the markup declares.
                    pnlCountBlock.Visible = true;
                    lblTotalUser.Text = Convert.ToString(((UserEntity)Session["userInfo"]).TotalUser);
                    lblActiveUser.Text = Convert.ToString(((UserEntity)Session["userInfo"]).TotalActiveUser);
                    lblExpiredUser.Text = Convert.ToString(((UserEntity)Session["userInfo"]).TotalDeactiveUser);
                }
                else
                {
                    lblAccountCount.Text = Convert.ToString(((UserEntity)Session["userInfo"]).TotalAccount);
                    TotalActiveCount.Text = Convert.ToString(((UserEntity)Session["userInfo"]).TotalActiveAccount);
                    TotalDeactiveCount.Text = Convert.ToString(((UserEntity)Session["userInfo"]).TotalDeactiveAccount);
                }
            }
            else
            {
                Response.Redirect("index.aspx");
            }
        }

        protected void btnAccount_Click(object sender, EventArgs e)
        {
            Response.Redirect("AccountDetailsNew.aspx");
        }

        /// <summary>
        /// EnableSession is needed because the body reads HttpContext.Current.Session; without it
        /// Session is null. A missing "userInfo" entry makes the cast yield null, and reading
        /// UserName then throws.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static List<string> getCustomerNames(string prefixText, string userName)
        {
            // The accounts searched are the logged-in user's, whatever name the caller hands in.
            userName = ((UserEntity)HttpContext.Current.Session["userInfo"]).UserName;
            List<string> customers = new List<string>();
            using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection())
            {
                con.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["sybedexConnectionString"].ConnectionString;
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand())
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // ISNULL treats a null IsCancel as not cancelled, so such rows are kept. A
                    // customer "abc" with account "123" comes back as "ABC-123". With no ORDER BY,
                    // the server decides which ten rows are returned.
                    sb.Append("SELECT TOP 10 UPPER(CustomerName + '-' + AccountNumber) AS CustName FROM [sybedex].[AllAccount] WHERE ISNULL(IsCancel,0)<>1 ");
                    if (userName != "admin")
                    {
                        // The comparison is exact and case-sensitive, so only the user name
                        // "admin" skips the CreatedBy filter.
                        sb.Append("AND CreatedBy=@UserName "); ;
                    }
                    // Wildcards on both sides match the text anywhere in the joined name, account
                    // and mobile. If any of the three columns is NULL, the joined value is NULL
                    // under default settings and that row never matches.
                    sb.Append(" AND (CustomerName+AccountNumber+MobileNumber) LIKE '%' + @SearchText + '%'");

                    cmd.CommandText = sb.ToString();

                    cmd.Parameters.AddWithValue("@SearchText", prefixText);
                    // This parameter is added even when the query has no @UserName. SqlCommand
                    // accepts the unused parameter.
                    cmd.Parameters.AddWithValue("@UserName", userName);
                    cmd.Connection = con;
                    con.Open();
                    using (System.Data.SqlClient.SqlDataReader sdr = cmd.ExecuteReader())
                    {
                        while (sdr.Read())
                        {
                            customers.Add(sdr["CustName"].ToString());
                        }
                    }
                    con.Close();
                }
            }
            return customers;
        }
    }
}
