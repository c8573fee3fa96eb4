<%@ Page Language="C#" Inherits="Admin_Deep_CheckCode" %>
