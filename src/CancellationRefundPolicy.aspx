<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CancellationRefundPolicy.aspx.cs" Inherits="ASPBankPassbook.CancellationRefundPolicy" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bank Passbook - Cancellation and Refund Policy</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Cancellation and Refund Policy</h2>
        <p>A renewal can be cancelled before it is approved; once approved, the fee is not refunded. A payment taken twice by mistake is refunded within seven working days.</p>
        <p><a href="index.aspx">Back to Login</a></p>
    </form>
</body>
</html>
