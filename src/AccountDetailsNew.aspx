<%@ Page Title="New Account" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="AccountDetailsNew.aspx.cs" Inherits="ASPBankPassbook.AccountDetailsNew" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function ShowPDFPopup() {
            document.getElementById('<%= pnlPrint.ClientID %>').style.display = 'block';
        }
    </script>
    <asp:UpdatePanel ID="updatepnl" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="tnUploadPDF" />
        </Triggers>
        <ContentTemplate>
            <h2>Account Details</h2>
            <asp:HiddenField ID="hdnAccountId" runat="server" />
            <p>Branch Code<br /><asp:TextBox ID="txtBranchCode" runat="server" ReadOnly="true" /></p>
            <p>Title<br />
                <asp:DropDownList ID="ddlTitle" runat="server">
                    <asp:ListItem Value="">Select</asp:ListItem>
                    <asp:ListItem>MR</asp:ListItem>
                    <asp:ListItem>MRS</asp:ListItem>
                    <asp:ListItem>MS</asp:ListItem>
                </asp:DropDownList></p>
            <p>Customer Name<br /><asp:TextBox ID="txtCustName" runat="server" /></p>
            <p>Last Name<br /><asp:TextBox ID="txtCustLName" runat="server" /></p>
            <p>Aadhar Number<br /><asp:TextBox ID="txtAadharNumber" runat="server" /></p>
            <p>Gender<br />
                <asp:DropDownList ID="ddlGender" runat="server">
                    <asp:ListItem Value="">Select</asp:ListItem>
                    <asp:ListItem>MALE</asp:ListItem>
                    <asp:ListItem>FEMALE</asp:ListItem>
                    <asp:ListItem>OTHER</asp:ListItem>
                </asp:DropDownList></p>
            <p>Mobile No<br /><asp:TextBox ID="txtMobileNo" runat="server" /></p>
            <p>Date of Birth (dd-MM-yyyy)<br /><asp:TextBox ID="txtDOB" runat="server" /></p>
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
            <p>A/C Opening Date (dd-MM-yyyy)<br /><asp:TextBox ID="txtOpeningDate" runat="server" /></p>
            <p>Account Number<br /><asp:TextBox ID="txtAccountNumber" runat="server" /></p>
            <p>Passbook Issue Date (dd-MM-yyyy)<br /><asp:TextBox ID="txtIssueDate" runat="server" /></p>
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
            <p><asp:CheckBox ID="chkNominee" runat="server" Text="Nominee address same as customer's" AutoPostBack="true" OnCheckedChanged="chkNominee_CheckedChanged" /></p>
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
            <p>Nominee Date of Birth (dd-MM-yyyy)<br /><asp:TextBox ID="txtNomineeDOB" runat="server" /></p>
            <p>Nominee Address<br /><asp:TextBox ID="txtNomineeAddress" runat="server" /></p>
            <p>Nominee City<br /><asp:TextBox ID="txtNomineeCity" runat="server" /></p>
            <p>Nominee State<br /><asp:TextBox ID="txtNomineeState" runat="server" /></p>
            <p>Nominee PIN<br /><asp:TextBox ID="txtNomineePin" runat="server" /></p>
            <p>Initial Deposit<br /><asp:TextBox ID="txtInitialDeposit" runat="server" /></p>
            <p>Remarks<br /><asp:TextBox ID="txtRemarks" runat="server" /></p>
            <asp:Panel ID="pnlupload" runat="server" Visible="false">
                <p>Account opening PDF<br /><asp:FileUpload ID="fu01" runat="server" />
                    <asp:Button ID="tnUploadPDF" runat="server" Text="Upload PDF" OnClick="tnUploadPDF_Click" /></p>
            </asp:Panel>
            <p>
                <asp:Button ID="btnBackDashbord" runat="server" Text="Back to Dashboard" OnClick="btnBackDashbord_Click" />
                <asp:Button ID="btnBackAccountList" runat="server" Text="Back to Account List" OnClick="btnBackAccountList_Click" />
                <asp:LinkButton ID="btnPrintWithLogo" runat="server" Text="Print with Logo" OnClick="lnkPrintWithLogo_Click" />
                <asp:LinkButton ID="btnPrint" runat="server" Text="Print" OnClick="lnkPrint_Click" />
                <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
            </p>
            <asp:Panel ID="pnlPrint" runat="server" style="display: none; border: 1px solid #000; padding: 10px;">
                <asp:LinkButton ID="lnkPrintWithLogo" runat="server" Text="Print with Logo" OnClick="lnkPrintWithLogo_Click" />
                | <asp:LinkButton ID="lnkPrint" runat="server" Text="Print" OnClick="lnkPrint_Click" />
                | <a href="#" onclick="this.parentNode.style.display = 'none'; return false;">Close</a>
                <div id="iFrame" runat="server"></div>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
