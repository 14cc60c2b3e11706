<%@ Page Title="Users" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="UserAllList.aspx.cs" Inherits="ASPBankPassbook.UserAllList" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function ShowPopup() {
            document.getElementById('pnlPopup').style.display = 'block';
        }
        function HidePopup() {
            document.getElementById('pnlPopup').style.display = 'none';
        }
        function ShowGridPopup() {
            document.getElementById('pnlGridPopup').style.display = 'block';
        }
    </script>
    <asp:UpdatePanel ID="updatepnl" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="btnDownload" />
        </Triggers>
        <ContentTemplate>
            <h2>Users</h2>
            <asp:HiddenField ID="hdnUserId" runat="server" />
            <p>
                <asp:TextBox ID="txtSearchAccount" runat="server" />
                <asp:LinkButton ID="lnkBtnSearch" runat="server" Text="Search" OnClick="lnkBtnSearch_Click" />
                | <asp:LinkButton ID="lnkPopAddUser" runat="server" Text="Add User" OnClick="lnkPopAddUser_Click" />
            </p>
            <asp:GridView ID="gv_UserDetails" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnRowCommand="gv_UserDetails_RowCommand" OnRowDataBound="gv_UserDetails_RowDataBound" OnPageIndexChanging="gv_UserDetails_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="Id">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlId" runat="server" Text='<%# Eval("Id") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="User Name">
                        <ItemTemplate>
                            <asp:LinkButton ID="lblDtlUserName" runat="server" CommandName="UserInfo" Text='<%# Eval("UserName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="First Name">
                        <ItemTemplate>
                            <asp:LinkButton ID="lblDtlFirstName" runat="server" CommandName="UserInfo" Text='<%# Eval("FirstName") %>' />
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
                    <asp:TemplateField HeaderText="Password">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlPassword" runat="server" Visible="false" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Blocked">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlIsBlock" runat="server" Text='<%# Eval("IsBlock") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Sub-admin">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlExtraCondition" runat="server" Text='<%# Eval("ExtraCondition") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Shop">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlShopeName" runat="server" Text='<%# Eval("ShopeName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Created On">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlCreatedOn" runat="server" Text='<%# Eval("CreatedOn", "{0:dd-MM-yyyy}") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Accounts">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkbtnCount" runat="server" CommandName="AccountCount" Text='<%# Eval("AccountCount") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="This Month">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkbtnMonthlyCount" runat="server" CommandName="AccountMonthlyCount" Text='<%# Eval("MonthlyCount") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Block">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkIsBlock" runat="server" CommandName="IsBlock" Text='<%# Convert.ToBoolean(Eval("IsBlock")) ? "Unblock" : "Block" %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Delete">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("Id") %>' Text="Delete" OnClientClick="return confirm('Delete this user?');" />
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
                <p>Expiry Date (dd-MM-yyyy)<br /><asp:TextBox ID="txtExpiredDate" runat="server" /></p>
                <p>Bank Print<br />
                    <asp:DropDownList ID="ddlBankPrint" runat="server">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>SBI</asp:ListItem>
                        <asp:ListItem>BGVB</asp:ListItem>
                        <asp:ListItem>INDUS</asp:ListItem>
                    </asp:DropDownList></p>
                <p><asp:CheckBox ID="chkIsBlock" runat="server" Text="Blocked" /> <asp:CheckBox ID="chkIsAdmin" runat="server" Text="Sub-admin" /></p>
                <p><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></p>
                <p><input type="button" value="Close" onclick="HidePopup();" /></p>
            </div>
            <div id="pnlGridPopup" style="display: none; border: 1px solid #000; padding: 10px;">
                <asp:GridView ID="gv_AccountDetails" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:BoundField DataField="CustomerName" HeaderText="Customer Name" />
                        <asp:BoundField DataField="AccountNumber" HeaderText="Account Number" />
                        <asp:BoundField DataField="MobileNumber" HeaderText="Mobile No" />
                        <asp:BoundField DataField="CreatedOn" HeaderText="Created On" DataFormatString="{0:dd-MM-yyyy}" />
                    </Columns>
                </asp:GridView>
                <p>
                    <asp:Button ID="btnDownload" runat="server" Text="Download" OnClick="btnDownload_Click" />
                    <input type="button" value="Close" onclick="document.getElementById('pnlGridPopup').style.display = 'none';" />
                </p>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
