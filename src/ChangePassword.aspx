<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="ASPBankPassbook.ChangePassword" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Change Password</h2>
    <p>User Name<br /><asp:TextBox ID="txtUserName" runat="server" ReadOnly="true" /></p>
    <p>Old Password<br /><asp:TextBox ID="txtOldPassword" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtOldPassword" ErrorMessage="Enter the old password." /></p>
    <p>New Password<br /><asp:TextBox ID="txtNewPassword" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtNewPassword" ErrorMessage="Enter the new password." /></p>
    <p>Confirm Password<br /><asp:TextBox ID="txtConfirmPassword" runat="server" TextMode="Password" />
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtConfirmPassword" ControlToCompare="txtNewPassword" ErrorMessage="The passwords do not match." /></p>
    <p><asp:Button ID="btnSubmit" runat="server" Text="Change Password" OnClick="btnSubmit_Click" /></p>
</asp:Content>
