/*
 * Holds the signed-in user that login stores in Session["userInfo"] and that the home and password
 * pages read back.
 */
using System;
using System.Web;

namespace ASPBankPassbook
{
    /// <summary>
    /// Summary description for UserEntity
    /// </summary>
    public class UserEntity
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Login copies the stored password here, so it lives in the session with the rest of the
        /// user.
        /// </summary>
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Login first builds this from first and last name, then overwrites it with the FullName
        /// column.
        /// </summary>
        public string FullName { get; set; }
        public string MobileNumber { get; set; }
        public string EmailId { get; set; }
        public DateTime CreatedOn { get; set; }
        public int CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public int ModifiedBy { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsBlock { get; set; }
        public bool IsApproved { get; set; }
        /// <summary>
        /// Login succeeds only while this is at or after the current time and IsApproved is true.
        /// </summary>
        public DateTime ExpiredDate { get; set; }
        public string BankPrint { get; set; }
        public string MerchantId { get; set; }

        public string BranchName { get; set; }
        public string BranchAddress { get; set; }
        public int ExtraCondition { get; set; }

        /// <summary>
        /// These counts are taken once at login, and home shows them without re-reading, so they
        /// stay fixed until the next login.
        /// </summary>
        public int TotalAccount { get; set; }
        public int TotalActiveAccount { get; set; }
        public int TotalDeactiveAccount { get; set; }
        public int TotalUser { get; set; }
        public int TotalActiveUser { get; set; }
        public int TotalDeactiveUser { get; set; }

        public string BranchCode { get; set; }
        public string IFSCCode { get; set; }
        public string MICRCode { get; set; }

        public bool IsPrefix { get; set; }
        public string ShopeName { get; set; }


    }
}
