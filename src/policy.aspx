<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="policy.aspx.cs" Inherits="ASPBankPassbook.policy" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bank Passbook - Privacy Policy</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Privacy Policy</h2>
        <p>We keep the details of your customers and your account only to run this service: to print passbooks and to manage your subscription. We do not sell or share them, except where the law requires it.</p>
        <p><a href="index.aspx">Back to Login</a></p>
    </form>
</body>
</html>
