<%@ Application Language="C#" Inherits="UDS.Global" %>
