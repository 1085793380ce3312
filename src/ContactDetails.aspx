<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="ContactDetails.aspx.cs" Inherits="ContactDetails" %>
