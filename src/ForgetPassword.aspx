<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ForgetPassword.aspx.cs" Inherits="ASPBankPassbook.ForgetPassword" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bank Passbook - Forgot Password</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="updatepnl" runat="server">
            <ContentTemplate>
                <h2>Forgot Password</h2>
                <asp:Panel ID="Panel1" runat="server">
                    <p>User Name<br /><asp:TextBox ID="txtUserName" runat="server" /></p>
                    <p>Mobile Number<br /><asp:TextBox ID="txtMobileNo" runat="server" /></p>
                    <p>E-mail<br /><asp:TextBox ID="txtEmail" runat="server" /></p>
                    <p><asp:Button ID="btnValidate" runat="server" Text="Validate" OnClick="btnValidate_Click" /></p>
                </asp:Panel>
                <asp:Panel ID="pnlUsrDtls" runat="server" Visible="false">
                    <p>New Password<br /><asp:TextBox ID="txtNewPassword" runat="server" TextMode="Password" /></p>
                    <p>Confirm Password<br /><asp:TextBox ID="txtConformPassword" runat="server" TextMode="Password" /></p>
                    <p><asp:Button ID="btnGenerate" runat="server" Text="Set Password" OnClick="btnGenerate_Click" /></p>
                </asp:Panel>
                <p><a href="index.aspx">Back to Login</a></p>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
