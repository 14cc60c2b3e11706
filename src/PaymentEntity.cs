/*
 * Holds one payment receipt record. The upload on index fills only the name, URL, user,
 * transaction, amount and creator fields.
 */
using System;
using System.Web;

namespace ASPBankPassbook
{
    /// <summary>
    /// Summary description for PaymentEntity
    /// </summary>
    public class PaymentEntity
    {
        public int Id { get; set; }
        public string img_name { get; set; }
        public string trans_id { get; set; }
        public string user_name { get; set; }
        public decimal pay_amount { get; set; }
        public string img_url { get; set; }
        /// <summary>
        /// The upload never sets these flags, so a new receipt carries false for both.
        /// </summary>
        public bool IsCancel { get; set; }
        public bool IsApprove { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }

    }
}
