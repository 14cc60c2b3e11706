<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ccavRequestHandler.aspx.cs" Inherits="ASPBankPassbook.ccavRequestHandler" %>

<!DOCTYPE html>
<html>
<head>
    <title>Bank Passbook - Payment</title>
</head>
<body>
    <p>Order <%= orderId %>: taking you to the payment gateway...</p>
    <form id="nonseamless" method="post" name="redirect" action="<%= System.Configuration.ConfigurationManager.AppSettings["PaymentGatewayUrl"] %>">
        <input type="hidden" name="encRequest" value="<%= strEncRequest %>" />
        <input type="hidden" name="access_code" value="<%= strAccessCode %>" />
    </form>
    <script type="text/javascript">document.redirect.submit();</script>
</body>
</html>
