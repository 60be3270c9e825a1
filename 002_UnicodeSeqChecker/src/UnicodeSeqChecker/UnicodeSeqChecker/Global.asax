<%@ Application Codebehind="Global.asax.cs" Inherits="UnicodeSeqChecker.MvcApplication" Language="C#" %>
