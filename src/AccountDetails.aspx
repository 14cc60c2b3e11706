<%@ Page Title="Accounts" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="AccountDetails.aspx.cs" Inherits="ASPBankPassbook.AccountDetails" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function ShowPopup() {
            document.getElementById('pnlPopup').style.display = 'block';
        }
        function HidePopup() {
            document.getElementById('pnlPopup').style.display = 'none';
        }
        function ShowPDFPopup() {
            document.getElementById('pnlPDF').style.display = 'block';
        }
        function ConfirmPrint() {
            document.getElementById('<%= hdnConfirmBox.ClientID %>').value = confirm('Print the passbook?') ? 'true' : 'false';
        }
    </script>
    <asp:UpdatePanel ID="updatepnl" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="lnkPrint" />
            <asp:PostBackTrigger ControlID="lnkPrintWithLogo" />
        </Triggers>
        <ContentTemplate>
            <asp:HiddenField ID="hdnAccountId" runat="server" />
            <asp:HiddenField ID="hdnBranchName" runat="server" />
            <asp:HiddenField ID="hdnBranchAddress" runat="server" />
            <asp:HiddenField ID="hdnBranchCode" runat="server" />
            <asp:HiddenField ID="hdnIFSCCode" runat="server" />
            <asp:HiddenField ID="hdnMICRCode" runat="server" />
            <asp:HiddenField ID="hdnConfirmBox" runat="server" Value="false" />
            <asp:HiddenField ID="hdnBankPrint" runat="server" />
            <h2>Accounts</h2>
            <p>
                <asp:TextBox ID="txtSearchAccount" runat="server" />
                <asp:LinkButton ID="lnkBtnSearch" runat="server" Text="Search" OnClick="lnkBtnSearch_Click" />
                | <asp:LinkButton ID="lnkPopAddUser" runat="server" Text="Add New" OnClick="lnkPopAddUser_Click" />
            </p>
            <asp:GridView ID="gv_AccountDetails" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnRowCommand="gv_AccountDetails_RowCommand" OnPageIndexChanging="gv_AccountDetails_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="Customer Name">
                        <ItemTemplate>
                            <asp:LinkButton ID="lblDtlCustName" runat="server" CommandName="AccountInfo" Text='<%# Eval("CustomerName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Account Number">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlAccountNumber" runat="server" Text='<%# Eval("AccountNumber") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Mobile No">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlMobileNumber" runat="server" Text='<%# Eval("MobileNumber") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Opening Date">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlACOpeningDate" runat="server" Text='<%# Eval("ACOpeningDate") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkPrintRow" runat="server" CommandName="Print" Text="Print" OnClientClick="ConfirmPrint();" />
                            | <asp:LinkButton ID="lnkPrintWithLogoRow" runat="server" CommandName="PrintWithLogo" Text="Print with Logo" OnClientClick="ConfirmPrint();" />
                            | <asp:LinkButton ID="lnkDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("Id") %>' Text="Delete" OnClientClick="return confirm('Delete this account?');" />
                            <asp:Label ID="lblDtlAadharNumber" runat="server" Visible="false" Text='<%# Eval("AadharNumber") %>' />
                            <asp:Label ID="lblDtlCustomerId" runat="server" Visible="false" Text='<%# Eval("CustomerId") %>' />
                            <asp:Label ID="lblDtlPassbookIssueDate" runat="server" Visible="false" Text='<%# Eval("PassbookIssueDate") %>' />
                            <asp:Label ID="lblDtlNomineeName" runat="server" Visible="false" Text='<%# Eval("NomineeName") %>' />
                            <asp:Label ID="lblDtlPANNumber" runat="server" Visible="false" Text='<%# Eval("PANNumber") %>' />
                            <asp:Label ID="lblDtlSDWHO" runat="server" Visible="false" Text='<%# Eval("SDWHO") %>' />
                            <asp:Label ID="lblDtlDOB" runat="server" Visible="false" Text='<%# Eval("DOB") %>' />
                            <asp:Label ID="lblDtlAddress" runat="server" Visible="false" Text='<%# Eval("Address") %>' />
                            <asp:Label ID="lblDtlPinCode" runat="server" Visible="false" Text='<%# Eval("PinCode") %>' />
                            <asp:Label ID="lblDtlCustDist" runat="server" Visible="false" Text='<%# Eval("CustDist") %>' />
                            <asp:Label ID="lblDtlSpouseName" runat="server" Visible="false" Text='<%# Eval("SpouseName") %>' />
                            <asp:Label ID="lblDtlSpouceAadharNo" runat="server" Visible="false" Text='<%# Eval("SpouceAadhaarNo") %>' />
                            <asp:Label ID="lblDtlMaritalStatus" runat="server" Visible="false" Text='<%# Eval("MaritalStatus") %>' />
                            <asp:Label ID="lblDtlCustState" runat="server" Visible="false" Text='<%# Eval("CustState") %>' />
                            <asp:Label ID="lblDtlId" runat="server" Visible="false" Text='<%# Eval("Id") %>' />
                            <asp:Label ID="lblDtlCustBankPrint" runat="server" Visible="false" Text='<%# Eval("BankPrint") %>' />
                            <asp:Label ID="lblDtlCustBranchName" runat="server" Visible="false" Text='<%# Eval("BranchName") %>' />
                            <asp:Label ID="lblDtlCustBranchAddress" runat="server" Visible="false" Text='<%# Eval("BranchAddress") %>' />
                            <asp:Label ID="lblDtlCustBranchCode" runat="server" Visible="false" Text='<%# Eval("BranchCode") %>' />
                            <asp:Label ID="lblDtlCustIFSCCode" runat="server" Visible="false" Text='<%# Eval("IFSCCode") %>' />
                            <asp:Label ID="lblDtlCustMICRCode" runat="server" Visible="false" Text='<%# Eval("MICRCode") %>' />
                            <asp:Label ID="lblDtlCustPrefix" runat="server" Visible="false" Text='<%# Eval("Prefix") %>' />
                            <asp:Label ID="lblDtlCustGender" runat="server" Visible="false" Text='<%# Eval("Gender") %>' />
                            <asp:Label ID="lblDtlCustReligion" runat="server" Visible="false" Text='<%# Eval("Religion") %>' />
                            <asp:Label ID="lblDtlCustCategory" runat="server" Visible="false" Text='<%# Eval("Category") %>' />
                            <asp:Label ID="lblDtlCustEmailId" runat="server" Visible="false" Text='<%# Eval("EmailId") %>' />
                            <asp:Label ID="lblDtlCustMotherName" runat="server" Visible="false" Text='<%# Eval("MotherName") %>' />
                            <asp:Label ID="lblDtlCustNomineeRelation" runat="server" Visible="false" Text='<%# Eval("NomineeRelation") %>' />
                            <asp:Label ID="lblDtlCustNomineeDOB" runat="server" Visible="false" Text='<%# Eval("NomineeDOB") %>' />
                            <asp:Label ID="lblDtlCustNomineeAddress" runat="server" Visible="false" Text='<%# Eval("NomineeAddress") %>' />
                            <asp:Label ID="lblDtlCustNomineeState" runat="server" Visible="false" Text='<%# Eval("NomineeState") %>' />
                            <asp:Label ID="lblDtlCustNomineeCity" runat="server" Visible="false" Text='<%# Eval("NomineeCity") %>' />
                            <asp:Label ID="lblDtlCustNamineePinCode" runat="server" Visible="false" Text='<%# Eval("NamineePinCode") %>' />
                            <asp:Label ID="lblDtlCustInitialDeposit" runat="server" Visible="false" Text='<%# Eval("initial_deposit") %>' />
                            <asp:Label ID="lblDtlCustRemarks" runat="server" Visible="false" Text='<%# Eval("remarks") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <div id="pnlPopup" style="display: none; border: 1px solid #000; padding: 10px;">
                <h3>Account</h3>
                <p>Title<br />
                    <asp:DropDownList ID="ddlTitle" runat="server">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>MR</asp:ListItem>
                        <asp:ListItem>MRS</asp:ListItem>
                        <asp:ListItem>MS</asp:ListItem>
                    </asp:DropDownList></p>
                <p>Customer Name<br /><asp:TextBox ID="txtCustName" runat="server" /></p>
                            <p>Aadhar Number<br /><asp:TextBox ID="txtAadharNumber" runat="server" /></p>
                <p>Gender<br />
                    <asp:DropDownList ID="ddlGender" runat="server">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>MALE</asp:ListItem>
                        <asp:ListItem>FEMALE</asp:ListItem>
                        <asp:ListItem>OTHER</asp:ListItem>
                    </asp:DropDownList></p>
                <p>Mobile No<br /><asp:TextBox ID="txtMobileNo" runat="server" /></p>
                <p>Date of Birth (dd-MM-yyyy)<br /><asp:TextBox ID="txtDOB" runat="server" /><ajaxToolkit:CalendarExtender ID="CalendarExtender3" runat="server" TargetControlID="txtDOB" Format="dd-MM-yyyy" /></p>
                <p>E-mail<br /><asp:TextBox ID="txtEmailID" runat="server" /></p>
                <p>S/D/W/H of<br /><asp:TextBox ID="txtSDWHO" runat="server" /></p>
                <p>Mother's Name<br /><asp:TextBox ID="txtMotherName" runat="server" /></p>
                <p>Religion<br />
                    <asp:DropDownList ID="ddlReligion" runat="server">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>HINDU</asp:ListItem>
                        <asp:ListItem>MUSLIM</asp:ListItem>
                        <asp:ListItem>CHRISTIAN</asp:ListItem>
                        <asp:ListItem>SIKH</asp:ListItem>
                        <asp:ListItem>BUDDHIST</asp:ListItem>
                        <asp:ListItem>JAIN</asp:ListItem>
                        <asp:ListItem>OTHER</asp:ListItem>
                    </asp:DropDownList></p>
                <p>Category<br />
                    <asp:DropDownList ID="ddlCategory" runat="server">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>GENERAL</asp:ListItem>
                        <asp:ListItem>OBC</asp:ListItem>
                        <asp:ListItem>SC</asp:ListItem>
                        <asp:ListItem>ST</asp:ListItem>
                    </asp:DropDownList></p>
                <p>Customer Id<br /><asp:TextBox ID="txtCustomerId" runat="server" /></p>
                <p>A/C Opening Date (dd-MM-yyyy)<br /><asp:TextBox ID="txtOpeningDate" runat="server" /><ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtOpeningDate" Format="dd-MM-yyyy" /></p>
                <p>Account Number<br /><asp:TextBox ID="txtAccountNumber" runat="server" /></p>
                <p>Passbook Issue Date (dd-MM-yyyy)<br /><asp:TextBox ID="txtIssueDate" runat="server" /><ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtIssueDate" Format="dd-MM-yyyy" /></p>
                <p>Marital Status<br />
                    <asp:DropDownList ID="ddlMaritalStatus" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMaritalStatus_SelectedIndexChanged">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>MARRIED</asp:ListItem>
                        <asp:ListItem>SINGLE</asp:ListItem>
                    </asp:DropDownList></p>
                <div id="pnlHusband" runat="server" visible="false">
                    <p>Spouse Name<br /><asp:TextBox ID="txtSpouseName" runat="server" /></p>
                    <p>Spouse Aadhaar No<br /><asp:TextBox ID="txtSpouceAadharNo" runat="server" /></p>
                </div>
                <p>Address<br /><asp:TextBox ID="txtAddress" runat="server" TextMode="MultiLine" /></p>
                <p>District<br /><asp:TextBox ID="txtCustDist" runat="server" /></p>
                <p>State<br /><asp:TextBox ID="txtCustState" runat="server" /></p>
                <p>PIN Code<br /><asp:TextBox ID="txtPinCode" runat="server" /></p>
                <p>PAN No<br /><asp:TextBox ID="txtPANNo" runat="server" /></p>
                <h3>Nominee</h3>
                <p>Relation<br />
                    <asp:DropDownList ID="ddlNomineeRelationType" runat="server">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>FATHER</asp:ListItem>
                        <asp:ListItem>MOTHER</asp:ListItem>
                        <asp:ListItem>HUSBAND</asp:ListItem>
                        <asp:ListItem>WIFE</asp:ListItem>
                        <asp:ListItem>SON</asp:ListItem>
                        <asp:ListItem>DAUGHTER</asp:ListItem>
                        <asp:ListItem>BROTHER</asp:ListItem>
                        <asp:ListItem>SISTER</asp:ListItem>
                        <asp:ListItem>OTHER</asp:ListItem>
                    </asp:DropDownList></p>
                <p>Nominee Name<br /><asp:TextBox ID="txtNomineeName" runat="server" /></p>
                <p>Nominee Date of Birth (dd-MM-yyyy)<br /><asp:TextBox ID="txtNomineeDOB" runat="server" /><ajaxToolkit:CalendarExtender ID="CalendarExtender4" runat="server" TargetControlID="txtNomineeDOB" Format="dd-MM-yyyy" /></p>
                <p>Nominee Address<br /><asp:TextBox ID="txtNomineeAddress" runat="server" /></p>
                <p>Nominee City<br /><asp:TextBox ID="txtNomineeCity" runat="server" /></p>
                <p>Nominee State<br /><asp:TextBox ID="txtNomineeState" runat="server" /></p>
                <p>Nominee PIN<br /><asp:TextBox ID="txtNomineePin" runat="server" /></p>
                <p>Initial Deposit<br /><asp:TextBox ID="txtInitialDeposit" runat="server" /></p>
                <p>Remarks<br /><asp:TextBox ID="txtRemarks" runat="server" /></p>
                <asp:Panel ID="pnlPrint" runat="server" Visible="false">
                    <asp:LinkButton ID="lnkPrintWithLogo" runat="server" Text="Print with Logo" OnClientClick="ConfirmPrint();" OnClick="lnkPrintWithLogo_Click" />
                    | <asp:LinkButton ID="lnkPrint" runat="server" Text="Print" OnClientClick="ConfirmPrint();" OnClick="lnkPrint_Click" />
                </asp:Panel>
                <p>
                    <asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
                    <input type="button" value="Close" onclick="HidePopup();" />
                </p>
            </div>
            <div id="pnlPDF" style="display: none; border: 1px solid #000; padding: 10px;">
                <a href="#" onclick="document.getElementById('pnlPDF').style.display = 'none'; return false;">Close</a>
                <div id="iFrame" runat="server"></div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
