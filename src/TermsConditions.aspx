<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TermsConditions.aspx.cs" Inherits="ASPBankPassbook.TermsConditions" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bank Passbook - Terms and Conditions</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Terms and Conditions</h2>
        <p>The service is for shops that open bank accounts for their customers. You answer for the details you enter. An account runs for the period paid for and can be renewed; it may be blocked if it is misused.</p>
        <p><a href="index.aspx">Back to Login</a></p>
    </form>
</body>
</html>
