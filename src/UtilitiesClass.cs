/*
 * Wraps each stored procedure call the site makes in the [sybedex] schema, with one public method
 * per procedure. Each method turns its arguments into a SqlParameter array whose names must match
 * the procedure's parameters. Reads and most writes pass that array to the helper from
 * MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper() through ExecuteDataSet or ExecuteNonQuery. The
 * three insert-or-update methods instead take a connection from that helper, run their own
 * SqlCommand on it and dispose both on return; two of them read a key back from an InputOutput @id
 * parameter. The class has no fields, so creating a fresh instance per call, as the page does,
 * works.
 */
using ASPBankPassbook;
using MCPG.CCA.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.Hosting;

namespace ASPBankPassbook
{
public class UtilitiesClass
{
    /// <summary>
    /// Sends the given user name and password to sybedex_login, each through
    /// CommonModule.DBNullValueorStringIfNotNull, and returns whatever result sets the procedure
    /// produces; the method itself checks nothing about them.
    /// </summary>
    public DataSet GetLoginDetails(string UserName, string Password)
    {
        // The reads follow this shape: they build the parameter array inline and then pass it,
        // with the procedure name and CommandType.StoredProcedure, to the helper in a single call,
        // without handling a connection here.
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@username", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(UserName)},
            new System.Data.SqlClient.SqlParameter("@password", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(Password)}
        };

        // ExecuteDataSet returns the helper's DataSet, which callers such as UserAdminList check
        // for null, for tables and for rows before they bind it.
        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].sybedex_login", CommandType.StoredProcedure, parms);
    }

    public DataSet GetAllAccountList(string imgUrl, string SearchText, string UserName, int IsCancel)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(imgUrl)},
            new System.Data.SqlClient.SqlParameter("@SearchText", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(SearchText)},
            new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.VarChar){ Value=UserName},
            new System.Data.SqlClient.SqlParameter("@IsCancel", System.Data.SqlDbType.Int){ Value=IsCancel},
        };
        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].Account_GetList", CommandType.StoredProcedure, parms);
    }

    /// <summary>
    /// isApprove is sent as an Int, not a Bit, so any integer the caller gives reaches the
    /// procedure unchanged.
    /// </summary>
    public DataSet GetAllUserPaymentList(string imgUrl, string SearchText, string UserName, int isApprove)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(imgUrl)},
            new System.Data.SqlClient.SqlParameter("@SearchText", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(SearchText)},
            new System.Data.SqlClient.SqlParameter("@isApprove", System.Data.SqlDbType.Int){ Value=isApprove}
        };
        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].UserPayment_GetList", CommandType.StoredProcedure, parms);
    }

    /// <summary>
    /// The Int32 id is sent in a BigInt parameter; widening to 64 bits loses nothing, so any int
    /// arrives as is.
    /// </summary>
    public DataSet GetAccountDetails(Int32 id, string imgUrl)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.BigInt){ Value=id},
            new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(imgUrl)},
        };
        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].Account_GetAccountDetails", CommandType.StoredProcedure, parms);
    }

    /// <summary>
    /// Looks up an account by its number text instead of its key; accountNo is assigned raw, so the
    /// null rule noted on GetAllAccountList applies to it.
    /// </summary>
    public DataSet GetAccountDetailsByAccountNo(string accountNo, string imgUrl)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@accountNo", System.Data.SqlDbType.VarChar){ Value=accountNo},
            new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(imgUrl)},
        };
        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].Account_GetAccountDetailsByAccountNo", CommandType.StoredProcedure, parms);
    }

    public int InsertUpdateAccount(newEntryEntity entity)
    {
        using SqlConnection conn = (SqlConnection)MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().OpenConnection();

        // For a stored procedure call SqlClient matches parameters by name, not by position. The
        // strings after @ must therefore stay as spelled, including @NamineePinCode and
        // @SpouceAadhaarNo, while the C# properties on the right can be renamed. CreatedOn and
        // ModifiedOn each call DateTime.Now, the server's local clock, on their own, so the two
        // values can differ by a few ticks.
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {
            new System.Data.SqlClient.SqlParameter("@id",System.Data.SqlDbType.Int){ Value=entity.Id,Direction=ParameterDirection.InputOutput},
            new System.Data.SqlClient.SqlParameter("@CustomerName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.CustomerName)},
            new System.Data.SqlClient.SqlParameter("@AadharNumber", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.AadharNumber)},
            new System.Data.SqlClient.SqlParameter("@AccountNumber", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.AccountNumber)},
            new System.Data.SqlClient.SqlParameter("@MobileNumber", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.MobileNumber)},
            new System.Data.SqlClient.SqlParameter("@CustomerId", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.CustomerId)},
            new System.Data.SqlClient.SqlParameter("@DOB", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.DOB)},
            new System.Data.SqlClient.SqlParameter("@NomineeName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.NomineeName)},
            new System.Data.SqlClient.SqlParameter("@PANNumber", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.PANNumber)},
            new System.Data.SqlClient.SqlParameter("@ACOpeningDate", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.ACOpeningDate)},
            new System.Data.SqlClient.SqlParameter("@SDWHO", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.SDWHO)},
            new System.Data.SqlClient.SqlParameter("@PassbookIssueDate", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.PassbookIssueDate)},
            new System.Data.SqlClient.SqlParameter("@Address", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.Address)},
            new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.imgUrl)},
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime){ Value=DateTime.Now},
            new System.Data.SqlClient.SqlParameter("@CreatedBy", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.CreatedBy)},
            new System.Data.SqlClient.SqlParameter("@ModifiedOn", System.Data.SqlDbType.DateTime){ Value=DateTime.Now},
            new System.Data.SqlClient.SqlParameter("@ModifiedBy", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.ModifiedBy)},
            new System.Data.SqlClient.SqlParameter("@MaritalStatus", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.MaritalStatus)},
            new System.Data.SqlClient.SqlParameter("@CustState", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.CustState)},
            new System.Data.SqlClient.SqlParameter("@CustDist", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.CustDist)},
            new System.Data.SqlClient.SqlParameter("@PinCode", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.PinCode)},
            new System.Data.SqlClient.SqlParameter("@BranchName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.BranchName)},
            new System.Data.SqlClient.SqlParameter("@BranchAddress", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.BranchAddress)},
            new System.Data.SqlClient.SqlParameter("@BranchCode", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.BranchCode)},
            new System.Data.SqlClient.SqlParameter("@IFSCCode", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.IFSCCode)},
            new System.Data.SqlClient.SqlParameter("@MICRCode", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.MICRCode)},
            new System.Data.SqlClient.SqlParameter("@BankPrint", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.BankPrint)},
            new System.Data.SqlClient.SqlParameter("@Prefix", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.Prefix)},
            new System.Data.SqlClient.SqlParameter("@Gender", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.Gender)},
            new System.Data.SqlClient.SqlParameter("@Religion", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.Religion)},
            new System.Data.SqlClient.SqlParameter("@Category", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.Category)},
            new System.Data.SqlClient.SqlParameter("@EmailId", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.EmailId)},
            new System.Data.SqlClient.SqlParameter("@MotherName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.MotherName)},
			new System.Data.SqlClient.SqlParameter("@NomineeRelation", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.NomineeRelation)},
			new System.Data.SqlClient.SqlParameter("@NomineeDOB", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.NomineeDOB)},
			new System.Data.SqlClient.SqlParameter("@NomineeAddress", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.NomineeAddress)},
			new System.Data.SqlClient.SqlParameter("@NomineeState", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.NomineeState)},
			new System.Data.SqlClient.SqlParameter("@NomineeCity", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.NomineeCity)},
			new System.Data.SqlClient.SqlParameter("@NamineePinCode", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.NamineePinCode)},
			new System.Data.SqlClient.SqlParameter("@InitialDeposit", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.initial_deposit)},
			new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.remarks)},

			new System.Data.SqlClient.SqlParameter("@SpouseName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.SpouseName)},
			new System.Data.SqlClient.SqlParameter("@SpouceAadhaarNo", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.SpouceAadhaarNo)},
			new System.Data.SqlClient.SqlParameter("@ACStatus", System.Data.SqlDbType.Bit){ Value=entity.ACStatus}

        };

        using SqlCommand cmd = new SqlCommand();
        // The cast above assumes the helper returns a SqlConnection, and any other type throws
        // InvalidCastException. Nothing here opens the connection, so ExecuteNonQuery relies on it
        // arriving open. Both using declarations dispose the command and the connection when the
        // method exits, whether it returns or throws.
        cmd.Connection = conn;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "[sybedex].Account_InsertUpdate";

        // AddRange moves the array's parameters into this command; a parameter already held by
        // another command's collection would throw ArgumentException, and the array is built fresh
        // on each call.
        cmd.Parameters.AddRange(parms);

        // The row count returned here is discarded; only the output parameter is used.
        cmd.ExecuteNonQuery();

        // @id is read only after ExecuteNonQuery returns, because output values are filled in once
        // the call completes. If the procedure sets it to NULL, Convert.ToInt32 on DBNull.Value
        // throws InvalidCastException.
        return Convert.ToInt32(cmd.Parameters["@id"].Value);
    }

    /// <summary>
    /// Removes one account by key through Account_Delete and returns the count the helper's
    /// ExecuteNonQuery reports.
    /// </summary>
    public int DeleteData(long accountId)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.BigInt){ Value=accountId}
        };

        // Account keys travel as BigInt here, though InsertUpdateAccount returns them as int; any
        // int value fits.
        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteNonQuery("[sybedex].[Account_Delete]", CommandType.StoredProcedure, parms);
    }

    /// <summary>
    /// Identifies the payments to approve by user name only; no payment id is sent.
    /// </summary>
    public int ApprovePayment(string UserName)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@userName", System.Data.SqlDbType.VarChar){ Value=UserName}
        };

        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteNonQuery("[sybedex].[UserPayment_Approve]", CommandType.StoredProcedure, parms);
    }

    public int UserPaymentApproveDeleteData(int paymentId)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.Int){ Value=paymentId}
        };

        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteNonQuery("[sybedex].[UserPayment_Delete]", CommandType.StoredProcedure, parms);
    }

    public DataSet GetAnnouncementList()
    {
        // Takes no input: an empty IDbDataParameter array is passed rather than null.
        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].Index_GetAnnouncementList", CommandType.StoredProcedure, new System.Data.IDbDataParameter[0]);
    }

    public int UserInsertUpdate(UserEntity entity)
    {
        using SqlConnection conn = (SqlConnection)MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().OpenConnection();

        // CreatedBy, ModifiedBy, BankPrint, the Bit flags, ExpiredDate and ExtraCondition are
        // assigned raw, so a null string among them counts as no value supplied. ExpiredDate is
        // sent as DateTime, so a DateTime.MinValue would fall outside SQL Server's datetime range,
        // which runs from year 1753 to 9999, and fail when the command runs.
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {
            new System.Data.SqlClient.SqlParameter("@id",System.Data.SqlDbType.Int){ Value=entity.Id},
            new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.UserName)},
            new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.Password)},
            new System.Data.SqlClient.SqlParameter("@FirstName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.FirstName)},
            new System.Data.SqlClient.SqlParameter("@LastName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.LastName)},
            new System.Data.SqlClient.SqlParameter("@MobileNumber", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.MobileNumber)},
            new System.Data.SqlClient.SqlParameter("@EmailId", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.EmailId)},
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime){ Value=DateTime.Now},
            new System.Data.SqlClient.SqlParameter("@CreatedBy", System.Data.SqlDbType.VarChar){ Value=entity.CreatedBy},
            new System.Data.SqlClient.SqlParameter("@ModifiedOn", System.Data.SqlDbType.DateTime){ Value=DateTime.Now},
            new System.Data.SqlClient.SqlParameter("@ModifiedBy", System.Data.SqlDbType.VarChar){ Value=entity.ModifiedBy},
            new System.Data.SqlClient.SqlParameter("@IsAdmin", System.Data.SqlDbType.Bit){ Value=entity.IsAdmin},
            new System.Data.SqlClient.SqlParameter("@IsBlock", System.Data.SqlDbType.Bit){ Value=entity.IsBlock},
            new System.Data.SqlClient.SqlParameter("@IsApproved", System.Data.SqlDbType.Bit){ Value=entity.IsApproved},
            new System.Data.SqlClient.SqlParameter("@ExpiredDate", System.Data.SqlDbType.DateTime){ Value=entity.ExpiredDate},
            new System.Data.SqlClient.SqlParameter("@BankPrint", System.Data.SqlDbType.VarChar){ Value=entity.BankPrint},
            new System.Data.SqlClient.SqlParameter("@ExtraCondition", System.Data.SqlDbType.Int){ Value=entity.ExtraCondition},
			new System.Data.SqlClient.SqlParameter("@MerchantId", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.MerchantId)},
			new System.Data.SqlClient.SqlParameter("@BranchName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.BranchName)},
			new System.Data.SqlClient.SqlParameter("@BranchAddress", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.BranchAddress)},
			new System.Data.SqlClient.SqlParameter("@BranchCode", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.BranchCode)},
			new System.Data.SqlClient.SqlParameter("@IFSCCode", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.IFSCCode)},
			new System.Data.SqlClient.SqlParameter("@MICRCode", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.MICRCode)},
			new System.Data.SqlClient.SqlParameter("@ShopeName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.ShopeName)},
			new System.Data.SqlClient.SqlParameter("@IsPrefix", System.Data.SqlDbType.Bit){ Value=entity.IsPrefix}
        };

        using SqlCommand cmd = new SqlCommand();
        // Same steps as InsertUpdateAccount: the helper's connection, which this code does not
        // open, runs User_InsertUpdate, and both using declarations release the command and the
        // connection at method exit.
        cmd.Connection = conn;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "[sybedex].User_InsertUpdate";

        cmd.Parameters.AddRange(parms);

        // This count is the method's result; the @id parameter is not read back.
        return cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Lists users for the admin grid. All three values go through the CommonModule helper, and
    /// UserAdminList passes its configured REL_PATH as imgUrl and the session user's name as
    /// UserName.
    /// </summary>
    public DataSet GetAllExtraConditionUserList(string imgUrl, string SearchText,string UserName)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(imgUrl)},
            new System.Data.SqlClient.SqlParameter("@SearchText", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(SearchText)},
			new System.Data.SqlClient.SqlParameter("@userName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(UserName)}

		};
        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].[User_GetExtraConditionList]", CommandType.StoredProcedure,parms);
    }
	
	/// <summary>
	/// Same filter as GetAllExtraConditionUserList plus isApprove, which is sent as a Bit, so only
	/// true or false reaches the procedure.
	/// </summary>
	public DataSet GetAllUserList(string imgUrl, string SearchText, bool isApprove,string UserName)
	{
		System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
		{   
			new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(imgUrl)},
			new System.Data.SqlClient.SqlParameter("@SearchText", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(SearchText)},
			new System.Data.SqlClient.SqlParameter("@isApprove", System.Data.SqlDbType.Bit){ Value=isApprove},
			new System.Data.SqlClient.SqlParameter("@userName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(UserName)}

		};
		return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].[User_GetList]", CommandType.StoredProcedure, parms);
	}

	/// <summary>
	/// Takes the same three inputs as GetAllExtraConditionUserList but calls User_GetRejectList.
	/// </summary>
	public DataSet GetRejectUserList(string imgUrl, string SearchText,string UserName)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(imgUrl)},
            new System.Data.SqlClient.SqlParameter("@SearchText", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(SearchText)},
			new System.Data.SqlClient.SqlParameter("@userName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(UserName)}
        };
        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].[User_GetRejectList]", CommandType.StoredProcedure,parms);
    }

    /// <summary>
    /// Deletes one user by a 64-bit key through User_Delete and returns the helper's reported
    /// count.
    /// </summary>
    public int DeleteUserData(long userId)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.BigInt){ Value=userId}
        };

        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteNonQuery("[sybedex].[User_Delete]", CommandType.StoredProcedure, parms);
    }

    public int UserChangePassword(string UserName, string OldPassword, string ConfirmPassword)
    {
        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {   
            new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(UserName)},
            new System.Data.SqlClient.SqlParameter("@OldPassword", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(OldPassword)},
            new System.Data.SqlClient.SqlParameter("@ConfirmPassword", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(ConfirmPassword)}
        };

        return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteNonQuery("[sybedex].[User_ChangePassword]", CommandType.StoredProcedure, parms);
    }

	/// <summary>
	/// Sends both the user name and the numeric key to User_Approve; the order of entries in the
	/// array does not matter, because names are matched.
	/// </summary>
	public int ApproveUserData(long userId,string userName)
	{
		System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
		{   
			new System.Data.SqlClient.SqlParameter("@userName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(userName)},
			new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.BigInt){ Value=userId}
		};
		return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteNonQuery("[sybedex].[User_Approve]", CommandType.StoredProcedure, parms);
	}

	/// <summary>
	/// Returns the rows User_ForgetPasswordValidate yields for the given name, mobile number and
	/// e-mail. The method sets no flag of its own, so callers judge the outcome from the DataSet.
	/// </summary>
	public DataSet ValidateForgetPassword(string UserName, string MobileNumber, string EmailId)
	{
		System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
		{   
			new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(UserName)},
			new System.Data.SqlClient.SqlParameter("@MobileNumber", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(MobileNumber)},
			new System.Data.SqlClient.SqlParameter("@EmailId", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(EmailId)}
		};
		return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteDataSet("[sybedex].[User_ForgetPasswordValidate]", CommandType.StoredProcedure, parms);
	}

	/// <summary>
	/// Sends the same three identifying values as ValidateForgetPassword, plus the new Password, to
	/// User_ForgetPasswordReset. This method does not call the validation, so the order of the two
	/// calls is left to the caller.
	/// </summary>
	public int ForgetPasswordReset(string UserName, string MobileNumber, string EmailId, string Password)
	{
		System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
		{   
			new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(UserName)},
			new System.Data.SqlClient.SqlParameter("@MobileNumber", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(MobileNumber)},
			new System.Data.SqlClient.SqlParameter("@EmailId", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(EmailId)},
			new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(Password)}
		};
		return MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().ExecuteNonQuery("[sybedex].[User_ForgetPasswordReset]", CommandType.StoredProcedure, parms);
	}

	public int InsertUpdatePayment(PaymentEntity entity)
    {
        using SqlConnection conn = (SqlConnection)MCPG.CCA.BLL.DataAccess.DBFactory.GetHelper().OpenConnection();

        System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[]
        {
            new System.Data.SqlClient.SqlParameter("@id",System.Data.SqlDbType.Int){ Value=entity.Id,Direction=ParameterDirection.InputOutput},
            new System.Data.SqlClient.SqlParameter("@img_name", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.img_name)},
            new System.Data.SqlClient.SqlParameter("@trans_id", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.trans_id)},
            new System.Data.SqlClient.SqlParameter("@user_name", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.user_name)},
            new System.Data.SqlClient.SqlParameter("@pay_amount", System.Data.SqlDbType.VarChar){ Value=entity.pay_amount},
            new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.img_url)},
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime){ Value=DateTime.Now},
            new System.Data.SqlClient.SqlParameter("@CreatedBy", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.CreatedBy)},
            new System.Data.SqlClient.SqlParameter("@ModifiedOn", System.Data.SqlDbType.DateTime){ Value=DateTime.Now},
            new System.Data.SqlClient.SqlParameter("@ModifiedBy", System.Data.SqlDbType.VarChar){ Value=CommonModule.DBNullValueorStringIfNotNull(entity.ModifiedBy)},
            new System.Data.SqlClient.SqlParameter("@IsCancel", System.Data.SqlDbType.Bit){ Value=entity.IsCancel},
            new System.Data.SqlClient.SqlParameter("@IsApprove", System.Data.SqlDbType.Bit){ Value=entity.IsApprove}

        };

        using SqlCommand cmd = new SqlCommand();
        cmd.Connection = conn;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "[sybedex].UserPayment_InsertUpdate";

        cmd.Parameters.AddRange(parms);

        cmd.ExecuteNonQuery();

        // As in InsertUpdateAccount, @id is read after the call completes, and a NULL left in it
        // makes Convert.ToInt32 throw InvalidCastException.
        return Convert.ToInt32(cmd.Parameters["@id"].Value);
    }
}
}
