<%@ WebHandler Language="C#" CodeBehind="PassbookPdf.ashx.cs" Class="ASPBankPassbook.PassbookPdf" %>
