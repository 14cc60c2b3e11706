<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ccavResponseHandler.aspx.cs" Inherits="ASPBankPassbook.ccavResponseHandler" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bank Passbook - Payment Response</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Payment response</h2>
        <p><a href="index.aspx">Back to Login</a></p>
    </form>
</body>
</html>
