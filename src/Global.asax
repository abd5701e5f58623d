<%@ Application Codebehind="Global.asax.cs" Inherits="Calvoro.MvcApplication" Language="C#" %>
