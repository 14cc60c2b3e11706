<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ContactUs.aspx.cs" Inherits="ASPBankPassbook.ContactUs" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bank Passbook - Contact Us</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Contact Us</h2>
        <p>Full Name<br /><asp:TextBox ID="txtFullName" runat="server" /></p>
        <p>E-mail<br /><asp:TextBox ID="txtEmail" runat="server" /></p>
        <p>Phone<br /><asp:TextBox ID="txtPhone" runat="server" /></p>
        <p>Message<br /><asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" /></p>
        <p><asp:Button ID="btnSubmit" runat="server" Text="Send" OnClick="btnSubmit_Click" /></p>
        <p><a href="index.aspx">Back to Login</a></p>
    </form>
</body>
</html>
