<%@ Page Title="Deleted Accounts" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="AccountDelete.aspx.cs" Inherits="ASPBankPassbook.AccountDelete" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function ShowPopup() {
            document.getElementById('pnlPopup').style.display = 'block';
        }
    </script>
    <asp:UpdatePanel ID="updatepnl" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="hdnAccountId" runat="server" />
            <h2>Deleted Accounts</h2>
            <p>
                <asp:TextBox ID="txtSearchAccount" runat="server" />
                <asp:LinkButton ID="lnkBtnSearch" runat="server" Text="Search" OnClick="lnkBtnSearch_Click" />
            </p>
            <asp:GridView ID="gv_AccountDetails" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnRowCommand="gv_AccountDetails_RowCommand" OnPageIndexChanging="gv_AccountDetails_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="Customer Name">
                        <ItemTemplate>
                            <asp:LinkButton ID="lblDtlCustName" runat="server" CommandName="AccountInfo" Text='<%# Eval("CustomerName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Account Number">
                        <ItemTemplate>
                            <asp:LinkButton ID="lblDtlAccountNumber" runat="server" CommandName="AccountInfo" Text='<%# Eval("AccountNumber") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Mobile No">
                        <ItemTemplate>
                            <asp:Label ID="lblDtlMobileNumber" runat="server" Text='<%# Eval("MobileNumber") %>' />
                            <asp:Label ID="lblDtlAadharNumber" runat="server" Visible="false" Text='<%# Eval("AadharNumber") %>' />
                            <asp:Label ID="lblDtlCustomerId" runat="server" Visible="false" Text='<%# Eval("CustomerId") %>' />
                            <asp:Label ID="lblDtlACOpeningDate" runat="server" Visible="false" Text='<%# Eval("ACOpeningDate") %>' />
                            <asp:Label ID="lblDtlPassbookIssueDate" runat="server" Visible="false" Text='<%# Eval("PassbookIssueDate") %>' />
                            <asp:Label ID="lblDtlNomineeName" runat="server" Visible="false" Text='<%# Eval("NomineeName") %>' />
                            <asp:Label ID="lblDtlPANNumber" runat="server" Visible="false" Text='<%# Eval("PANNumber") %>' />
                            <asp:Label ID="lblDtlSDWHO" runat="server" Visible="false" Text='<%# Eval("SDWHO") %>' />
                            <asp:Label ID="lblDtlDOB" runat="server" Visible="false" Text='<%# Eval("DOB") %>' />
                            <asp:Label ID="lblDtlAddress" runat="server" Visible="false" Text='<%# Eval("Address") %>' />
                            <asp:Label ID="lblDtlPinCode" runat="server" Visible="false" Text='<%# Eval("PinCode") %>' />
                            <asp:Label ID="lblDtlMaritalStatus" runat="server" Visible="false" Text='<%# Eval("MaritalStatus") %>' />
                            <asp:Label ID="lblDtlCustState" runat="server" Visible="false" Text='<%# Eval("CustState") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <div id="pnlPopup" style="display: none; border: 1px solid #000; padding: 10px;">
                <h3>Account</h3>
                <p>Customer Name<br /><asp:TextBox ID="txtCustName" runat="server" ReadOnly="true" /></p>
                <p>Aadhar Number<br /><asp:TextBox ID="txtAadharNumber" runat="server" ReadOnly="true" /></p>
                <p>S/D/W/H of<br /><asp:TextBox ID="txtSDWHO" runat="server" ReadOnly="true" /></p>
                <p>Customer Id<br /><asp:TextBox ID="txtCustomerId" runat="server" ReadOnly="true" /></p>
                <p>Account Number<br /><asp:TextBox ID="txtAccountNumber" runat="server" ReadOnly="true" /></p>
                <p>Mobile No<br /><asp:TextBox ID="txtMobileNo" runat="server" ReadOnly="true" /></p>
                <p>PAN No<br /><asp:TextBox ID="txtPANNo" runat="server" ReadOnly="true" /></p>
                <p>A/C Opening Date<br /><asp:TextBox ID="txtOpeningDate" runat="server" ReadOnly="true" /><ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtOpeningDate" Format="dd-MM-yyyy" /></p>
                <p>Passbook Issue Date<br /><asp:TextBox ID="txtIssueDate" runat="server" ReadOnly="true" /><ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtIssueDate" Format="dd-MM-yyyy" /></p>
                <p>Date of Birth<br /><asp:TextBox ID="txtDOB" runat="server" ReadOnly="true" /><ajaxToolkit:CalendarExtender ID="CalendarExtender3" runat="server" TargetControlID="txtDOB" Format="dd-MM-yyyy" /></p>
                <p>Marital Status<br />
                    <asp:DropDownList ID="ddlMaritalStatus" runat="server" Enabled="false">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>MARRIED</asp:ListItem>
                        <asp:ListItem>SINGLE</asp:ListItem>
                    </asp:DropDownList></p>
                <p>Nominee Name<br /><asp:TextBox ID="txtNomineeName" runat="server" ReadOnly="true" /></p>
                <p>Address<br /><asp:TextBox ID="txtAddress" runat="server" ReadOnly="true" TextMode="MultiLine" /></p>
                <p>State<br />
                    <asp:DropDownList ID="ddlState" runat="server" Enabled="false">
                        <asp:ListItem Value="">Select</asp:ListItem>
                        <asp:ListItem>ANDHRA PRADESH</asp:ListItem>
                        <asp:ListItem>ARUNACHAL PRADESH</asp:ListItem>
                        <asp:ListItem>ASSAM</asp:ListItem>
                        <asp:ListItem>BIHAR</asp:ListItem>
                        <asp:ListItem>CHHATTISGARH</asp:ListItem>
                        <asp:ListItem>GOA</asp:ListItem>
                        <asp:ListItem>GUJARAT</asp:ListItem>
                        <asp:ListItem>HARYANA</asp:ListItem>
                        <asp:ListItem>HIMACHAL PRADESH</asp:ListItem>
                        <asp:ListItem>JHARKHAND</asp:ListItem>
                        <asp:ListItem>KARNATAKA</asp:ListItem>
                        <asp:ListItem>KERALA</asp:ListItem>
                        <asp:ListItem>MADHYA PRADESH</asp:ListItem>
                        <asp:ListItem>MAHARASHTRA</asp:ListItem>
                        <asp:ListItem>MANIPUR</asp:ListItem>
                        <asp:ListItem>MEGHALAYA</asp:ListItem>
                        <asp:ListItem>MIZORAM</asp:ListItem>
                        <asp:ListItem>NAGALAND</asp:ListItem>
                        <asp:ListItem>ODISHA</asp:ListItem>
                        <asp:ListItem>PUNJAB</asp:ListItem>
                        <asp:ListItem>RAJASTHAN</asp:ListItem>
                        <asp:ListItem>SIKKIM</asp:ListItem>
                        <asp:ListItem>TAMIL NADU</asp:ListItem>
                        <asp:ListItem>TELANGANA</asp:ListItem>
                        <asp:ListItem>TRIPURA</asp:ListItem>
                        <asp:ListItem>UTTAR PRADESH</asp:ListItem>
                        <asp:ListItem>UTTARAKHAND</asp:ListItem>
                        <asp:ListItem>WEST BENGAL</asp:ListItem>
                        <asp:ListItem>ANDAMAN AND NICOBAR ISLANDS</asp:ListItem>
                        <asp:ListItem>CHANDIGARH</asp:ListItem>
                        <asp:ListItem>DADRA AND NAGAR HAVELI AND DAMAN AND DIU</asp:ListItem>
                        <asp:ListItem>DELHI</asp:ListItem>
                        <asp:ListItem>JAMMU AND KASHMIR</asp:ListItem>
                        <asp:ListItem>LADAKH</asp:ListItem>
                        <asp:ListItem>LAKSHADWEEP</asp:ListItem>
                        <asp:ListItem>PUDUCHERRY</asp:ListItem>
                    </asp:DropDownList></p>
                <p>PIN Code<br /><asp:TextBox ID="txtPinCode" runat="server" ReadOnly="true" /></p>
                <p><input type="button" value="Close" onclick="document.getElementById('pnlPopup').style.display = 'none';" /></p>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
