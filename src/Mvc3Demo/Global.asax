<%@ Application Inherits="Mvc3Demo.MvcApplication" Language="C#" %>
