<%@ Application Codebehind="src/GarneRen/WebUtils/Global.asax.cs" Inherits="GarneRen.WebUtils.MvcApplication" Language="C#" %>
