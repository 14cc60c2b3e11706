<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewUser.aspx.cs" Inherits="ASPBankPassbook.NewUser" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bank Passbook - New User</title>
    <script type="text/javascript">
        function ShowPopup() {
            document.getElementById('pnlMessage').style.display = 'block';
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="updatepnl" runat="server">
            <ContentTemplate>
                <h2>New User</h2>
                <p>User Name<br /><asp:TextBox ID="txtUserName" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtUserName" ErrorMessage="Enter the user name." /></p>
                <p>Password<br /><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPassword" ErrorMessage="Enter the password." /></p>
                <p>First Name<br /><asp:TextBox ID="txtFirstName" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtFirstName" ErrorMessage="Enter the first name." /></p>
                <p>Last Name<br /><asp:TextBox ID="txtLastName" runat="server" /></p>
                <p>Mobile Number<br /><asp:TextBox ID="txtMobileNumber" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtMobileNumber" ErrorMessage="Enter the mobile number." /></p>
                <p>E-mail<br /><asp:TextBox ID="txtEmailId" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtEmailId" ErrorMessage="Enter the e-mail." /></p>
                <p>Bank Print<br />
                    <asp:DropDownList ID="ddlBankPrint" runat="server">
                        <asp:ListItem Value="SBI">SBI</asp:ListItem>
                        <asp:ListItem Value="BGVB">BGVB</asp:ListItem>
                        <asp:ListItem Value="INDUS">INDUS</asp:ListItem>
                    </asp:DropDownList></p>
                <p>IFSC Code<br /><asp:TextBox ID="txtIFSCCode" runat="server" /></p>
                <p>Branch Code<br /><asp:TextBox ID="txtBranchCode" runat="server" /></p>
                <p>MICR Code<br /><asp:TextBox ID="txtMICRCode" runat="server" /></p>
                <p>Branch Name<br /><asp:TextBox ID="txtBranchName" runat="server" /></p>
                <p>Branch Address (lines separated by *)<br /><asp:TextBox ID="txtBranchAddress" runat="server" /></p>
                <p>
                    <asp:Button ID="btnLogin" runat="server" Text="Register" OnClick="btnLogin_Click" />
                    <asp:Button ID="btnGoToLogin" runat="server" Text="Go to Login" CausesValidation="false" OnClick="btnGoToLogin_Click" />
                </p>
                <div id="pnlMessage" style="display: none; border: 1px solid #000; padding: 10px;">
                    <asp:Label ID="lblMsg" runat="server" />
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
