<%@ Control Language="C#" AutoEventWireup="true" CodeFile="wuc_MenuMaster.ascx.cs" Inherits="wuc_MenuMaster" %>
