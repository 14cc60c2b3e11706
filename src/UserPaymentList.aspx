<%@ Page Title="Payments" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="UserPaymentList.aspx.cs" Inherits="ASPBankPassbook.UserPaymentList" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="updatepnl" runat="server">
        <ContentTemplate>
            <h2>Payments</h2>
            <p>
                <asp:TextBox ID="txtSearchUser" runat="server" />
                <asp:LinkButton ID="lnkBtnSearch" runat="server" Text="Search" OnClick="lnkBtnSearch_Click" />
            </p>
            <asp:GridView ID="gv_UserPaymentList" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnRowCommand="gv_UserPaymentList_RowCommand" OnRowDataBound="gv_UserPaymentList_RowDataBound" OnPageIndexChanging="gv_UserPaymentList_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="User Name">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlUserName" runat="server" Text='<%# Eval("user_name") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Transaction Id">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlTransId" runat="server" Text='<%# Eval("trans_id") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Amount">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlAmount" runat="server" Text='<%# Eval("pay_amount") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Receipt">
                        <ItemTemplate>
                            <asp:HyperLink ID="lnkReceipt" runat="server" NavigateUrl='<%# Eval("img_url") %>' Text='<%# Eval("img_name") %>' Target="_blank" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Paid On">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlCreatedOn" runat="server" Text='<%# Eval("CreatedOn", "{0:dd-MM-yyyy}") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Expiry Date">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlExpiredDate" runat="server" Text='<%# Eval("ExpiredDate", "{0:dd-MM-yyyy}") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkApprovePayment" runat="server" CommandName="ApprovePayment" CommandArgument='<%# Eval("user_name") %>' Text="Approve" />
                            | <asp:LinkButton ID="lnkDeletePayment" runat="server" CommandName="DeletePayment" CommandArgument='<%# Eval("Id") %>' Text="Delete" OnClientClick="return confirm('Delete this payment?');" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
