/*
 * Holds one customer account's details as get/set properties, with no logic or checks of its own.
 */
using System;
using System.Web;

namespace ASPBankPassbook
{
    /// <summary>
    /// Summary description for newEntryEntity
    /// </summary>
    public class newEntryEntity
    {
        /// <summary>
        /// Id, CreatedOn and ModifiedOn are the only members that are neither strings nor bool
        /// flags.
        /// </summary>
        public int Id { get; set; }
        public string CustomerName { get; set; }
        public string AadharNumber { get; set; }
        public string AccountNumber { get; set; }
        public string MobileNumber { get; set; }
        public string CustomerId { get; set; }
        /// <summary>
        /// DOB is a string, like ACOpeningDate, PassbookIssueDate and NomineeDOB, so its date
        /// format is whatever the writer puts in.
        /// </summary>
        public string DOB { get; set; }
        public string NomineeName { get; set; }
        public string PANNumber { get; set; }
        public string ACOpeningDate { get; set; }
        public string SDWHO { get; set; }
        public string PassbookIssueDate { get; set; }
        public string Address { get; set; }
        public string imgUrl { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// ACStatus is a plain flag that starts as false on a new instance until it is set.
        /// </summary>
        public bool ACStatus { get; set; }
        public string MaritalStatus { get; set; }
        public string BranchName { get; set; }
        public string BranchAddress { get; set; }
        public string BranchCode { get; set; }
        public string IFSCCode { get; set; }
        public string MICRCode { get; set; }
        public string CustState { get; set; }
        public string CustDist { get; set; }
        public string PinCode { get; set; }
        /// <summary>
        /// BankPrint, IsPrefix and the branch and bank code members share their names with
        /// UserEntity's, where login fills them from the user's row.
        /// </summary>
        public string BankPrint { get; set; }
        public string Prefix { get; set; }
        public bool IsPrefix { get; set; }

        public string Gender { get; set; }
        public string Religion { get; set; }
        public string Category { get; set; }
        public string EmailId { get; set; }
        public string MotherName { get; set; }
        public string NomineeRelation { get; set; }
        public string NomineeDOB { get; set; }
        public string NomineeAddress { get; set; }
        public string NomineeState { get; set; }
        public string NomineeCity { get; set; }
        public string NamineePinCode { get; set; }
        /// <summary>
        /// The initial deposit is held as text, so any sum or comparison needs a parse first.
        /// </summary>
        public string initial_deposit { get; set; }
        public string remarks { get; set; }
        public string SpouseName { get; set; }
        public string SpouceAadhaarNo { get; set; }
    }
}
