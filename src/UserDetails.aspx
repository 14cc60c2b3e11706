<%@ Page Title="User Details" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="UserDetails.aspx.cs" Inherits="ASPBankPassbook.UserDetails" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function ShowPopup() {
            document.getElementById('pnlPopup').style.display = 'block';
        }
        function HidePopup() {
            document.getElementById('pnlPopup').style.display = 'none';
        }
    </script>
    <h2>User Details</h2>
    <asp:HiddenField ID="hdnUserId" runat="server" />
    <div id="pnlPopup">
        <p>User Name<br /><asp:TextBox ID="txtUserName" runat="server" /></p>
        <p>Password<br /><asp:TextBox ID="txtPassword" runat="server" /></p>
        <p>First Name<br /><asp:TextBox ID="txtFirstName" runat="server" /></p>
        <p>Last Name<br /><asp:TextBox ID="txtLastName" runat="server" /></p>
        <p>Mobile Number<br /><asp:TextBox ID="txtMobileNumber" runat="server" /></p>
        <p>E-mail<br /><asp:TextBox ID="txtEmailId" runat="server" /></p>
        <p>Expiry Date (dd-MM-yyyy)<br /><asp:TextBox ID="txtExpiredDate" runat="server" /></p>
        <p>Bank Print<br />
            <asp:DropDownList ID="ddlBankPrint" runat="server">
        <asp:ListItem Value="">Select</asp:ListItem>
        <asp:ListItem>SBI</asp:ListItem>
        <asp:ListItem>BGVB</asp:ListItem>
        <asp:ListItem>INDUS</asp:ListItem>
    </asp:DropDownList></p>
        <p><asp:CheckBox ID="chkIsBlock" runat="server" Text="Blocked" /> <asp:CheckBox ID="chkIsAdmin" runat="server" Text="Sub-admin" /></p>
    </div>
    <p>
        <asp:Button ID="btnBackDashbord" runat="server" Text="Back to Dashboard" OnClick="btnBackDashbord_Click" />
        <asp:Button ID="btnBackUserList" runat="server" Text="Back to User List" OnClick="btnBackUserList_Click" />
        <asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
    </p>
</asp:Content>
