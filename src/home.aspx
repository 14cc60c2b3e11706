<%@ Page Title="Dashboard" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="home.aspx.cs" Inherits="ASPBankPassbook.home" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Welcome <asp:Label ID="lblName" runat="server" /></h2>
    <p>Total Accounts: <asp:Label ID="lblAccountCount" runat="server" /></p>
    <p>Active Accounts: <asp:Label ID="TotalActiveCount" runat="server" /></p>
    <p>Deleted Accounts: <asp:Label ID="TotalDeactiveCount" runat="server" /></p>
    <asp:Panel ID="pnlCountBlock" runat="server" Visible="false">
        <p>Total Users: <asp:Label ID="lblTotalUser" runat="server" /></p>
        <p>Active Users: <asp:Label ID="lblActiveUser" runat="server" /></p>
        <p>Expired Users: <asp:Label ID="lblExpiredUser" runat="server" /></p>
    </asp:Panel>
    <p><asp:Button ID="btnAccount" runat="server" Text="Account" OnClick="btnAccount_Click" /></p>
</asp:Content>
