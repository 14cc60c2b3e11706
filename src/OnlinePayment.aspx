<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OnlinePayment.aspx.cs" Inherits="ASPBankPassbook.OnlinePayment" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bank Passbook - Online Payment</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Renew online</h2>
        <p>Pay the renewal fee through the payment gateway.</p>
    </form>
    <form id="payment" method="post" action="ccavRequestHandler.aspx">
        <input type="submit" value="Pay Now" />
    </form>
</body>
</html>
