<%@ Application Codebehind="src/Global.asax.cs" Inherits="Privenex.Coordinador.WebApp.MvcApplication" Language="C#" %>
