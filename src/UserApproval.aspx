<%@ Page Title="User Approval" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="UserApproval.aspx.cs" Inherits="ASPBankPassbook.UserApproval" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function ShowPopup() {
            document.getElementById('pnlPopup').style.display = 'block';
        }
        function HidePopup() {
            document.getElementById('pnlPopup').style.display = 'none';
        }
    </script>
    <asp:UpdatePanel ID="updatepnl" runat="server">
        <ContentTemplate>
            <h2>User Approval</h2>
            <asp:HiddenField ID="hdnUserId" runat="server" />
            <p>
                <asp:TextBox ID="txtSearchUser" runat="server" />
                <asp:LinkButton ID="lnkBtnSearch" runat="server" Text="Search" OnClick="lnkBtnSearch_Click" />
            </p>
            <asp:GridView ID="gv_UserApproval" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnRowCommand="gv_UserApproval_RowCommand" OnPageIndexChanging="gv_UserApproval_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="User Name">
                        <ItemTemplate>
                            <asp:LinkButton ID="lblDtlUserName" runat="server" CommandName="UserInfo" CommandArgument='<%# Container.DisplayIndex %>' Text='<%# Eval("UserName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="First Name">
                        <ItemTemplate>
                            <asp:LinkButton ID="lblDtlFirstName" runat="server" CommandName="UserInfo" CommandArgument='<%# Container.DisplayIndex %>' Text='<%# Eval("FirstName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Last Name">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlLastName" runat="server" Text='<%# Eval("LastName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Mobile Number">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlMobileNumber" runat="server" Text='<%# Eval("MobileNumber") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="E-mail">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlEmailId" runat="server" Text='<%# Eval("EmailId") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Expiry Date">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlExpiredDate" runat="server" Text='<%# Eval("ExpiredDate", "{0:dd-MM-yyyy}") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Bank Print">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlBankPrint" runat="server" Text='<%# Eval("BankPrint") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkApprove" runat="server" CommandName="Approve" CommandArgument='<%# Eval("Id") %>' Text="Approve" />
                            | <asp:LinkButton ID="lnkReject" runat="server" CommandName="Reject" CommandArgument='<%# Eval("Id") %>' Text="Reject" OnClientClick="return confirm('Reject this user?');" />
                            <asp:Label ID="lblDtlId" runat="server" Visible="false" Text='<%# Eval("Id") %>' />
                            <asp:Label ID="lblDtlPassword" runat="server" Visible="false" />
                            <asp:Label ID="lblDtlIsBlock" runat="server" Visible="false" Text='<%# Eval("IsBlock") %>' />
                            <asp:Label ID="lblDtlExtraCondition" runat="server" Visible="false" Text='<%# Eval("ExtraCondition") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <div id="pnlPopup" style="display: none; border: 1px solid #000; padding: 10px;">
                <p>User Name<br /><asp:TextBox ID="txtUserName" runat="server" /></p>
                <p>Password<br /><asp:TextBox ID="txtPassword" runat="server" /></p>
                <p>First Name<br /><asp:TextBox ID="txtFirstName" runat="server" /></p>
                <p>Last Name<br /><asp:TextBox ID="txtLastName" runat="server" /></p>
                <p>Mobile Number<br /><asp:TextBox ID="txtMobileNumber" runat="server" /></p>
                <p>E-mail<br /><asp:TextBox ID="txtEmailId" runat="server" /></p>
                <p>Expiry Date (dd-MM-yyyy)<br /><asp:TextBox ID="txtExpiredDate" runat="server" /><ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtExpiredDate" Format="dd-MM-yyyy" /></p>
                <p>Bank Print<br />
                    <asp:DropDownList ID="ddlBankPrint" runat="server">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>SBI</asp:ListItem>
                        <asp:ListItem>BGVB</asp:ListItem>
                        <asp:ListItem>INDUS</asp:ListItem>
                    </asp:DropDownList></p>
                <p><input type="button" value="Close" onclick="HidePopup();" /></p>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
