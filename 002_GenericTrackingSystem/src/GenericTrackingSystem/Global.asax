<%@ Application Inherits="QuareRio.WebApiApplication" Language="C#" %>
