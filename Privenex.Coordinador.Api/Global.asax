<%@ Application Codebehind="src/Global.asax.cs" Inherits="Privenex.Coordinador.Api.WebApiApplication" Language="C#" %>
