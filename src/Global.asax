<%@ Application Codebehind="Global.asax.cs" Inherits="ASPBankPassbook.Global" Language="C#" %>
