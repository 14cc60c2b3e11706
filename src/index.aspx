<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="ASPBankPassbook.index" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bank Passbook - Login</title>
    <script type="text/javascript">
        function ShowPopup() {
            document.getElementById('pnlRenew').style.display = 'block';
        }
        function HidePopup() {
            document.getElementById('pnlRenew').style.display = 'none';
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="updatepnl" runat="server">
            <Triggers>
                <asp:PostBackTrigger ControlID="btnUpload" />
            </Triggers>
            <ContentTemplate>
                <h2>Login</h2>
                <p>User Name<br /><asp:TextBox ID="txtUserName" runat="server" /></p>
                <p>Password<br /><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
                <p><asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" /></p>
                <p><a href="NewUser.aspx">New user? Register</a> | <a href="ForgetPassword.aspx">Forgot password</a> | <a href="ContactUs.aspx">Contact us</a></p>
                <p><a href="policy.aspx">Privacy Policy</a> | <a href="TermsConditions.aspx">Terms and Conditions</a> | <a href="CancellationRefundPolicy.aspx">Cancellation and Refund Policy</a></p>
                <div id="pnlRenew" style="display: none; border: 1px solid #000; padding: 10px;">
                    <h3>Renew your account</h3>
                    <p><asp:Label ID="lblMsg" runat="server" /></p>
                    <p>User Name<br /><asp:TextBox ID="txtPayUserName" runat="server" ReadOnly="true" /></p>
                    <p>Amount<br /><asp:TextBox ID="txtAmount" runat="server" ReadOnly="true" /></p>
                    <p>Transaction Id<br /><asp:TextBox ID="txtTransactionId" runat="server" />
                        <asp:RequiredFieldValidator ID="expressionUTRcheck" runat="server" ControlToValidate="txtTransactionId" ValidationGroup="Receipt" ErrorMessage="Enter the transaction id." /></p>
                    <p>Payment receipt<br /><asp:FileUpload ID="FileUpload1" runat="server" />
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="FileUpload1" ValidationGroup="Receipt"
                            ValidationExpression="^.+\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF]|[bB][mM][pP])$" ErrorMessage="Only image files (jpg, jpeg, png, gif, bmp) are allowed." /></p>
                    <p>
                        <asp:Button ID="btnUpload" runat="server" Text="Upload Receipt" ValidationGroup="Receipt" OnClick="btnUpload_Click" />
                        <asp:Button ID="btnPay" runat="server" Text="Pay" CausesValidation="false" OnClick="btnPay_Click" />
                        <input type="button" value="Close" onclick="HidePopup();" />
                    </p>
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
