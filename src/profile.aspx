<%@ Page Title="Profile" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="profile.aspx.cs" Inherits="ASPBankPassbook.profile" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Profile</h2>
    <p>Shop Name<br /><asp:TextBox ID="txtShopeName" runat="server" /></p>
    <p>First Name<br /><asp:TextBox ID="txtFirstName" runat="server" /></p>
    <p>Last Name<br /><asp:TextBox ID="txtLastName" runat="server" /></p>
    <p>Mobile Number<br /><asp:TextBox ID="txtMobileNumber" runat="server" /></p>
    <p>E-mail<br /><asp:TextBox ID="txtEmailId" runat="server" /></p>
    <p>IFSC Code<br /><asp:TextBox ID="txtIFSCCode" runat="server" /></p>
    <p>Branch Code<br /><asp:TextBox ID="txtBranchCode" runat="server" /></p>
    <p>Branch Name<br /><asp:TextBox ID="txtBranchName" runat="server" /></p>
    <p>MICR Code<br /><asp:TextBox ID="txtMICRCode" runat="server" /></p>
    <p>Branch Address (lines separated by *)<br /><asp:TextBox ID="txtBranchAddress" runat="server" /></p>
    <p><asp:CheckBox ID="chkPrefix" runat="server" Text="Print the title before the name" /></p>
    <p>Note<br /><asp:TextBox ID="TextBox2" runat="server" /></p>
    <p><asp:Button ID="btnUpdateProfile" runat="server" Text="Update Profile" OnClick="btnUpdateProfile_Click" /></p>
</asp:Content>
