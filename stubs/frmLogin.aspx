<%-- Stand-in for the sign-in page: it signs every visitor in. --%>
<%@ Page Language="C#" %>
<% Session["UserId"] = 1; Session["UserRole"] = "Admin"; Response.Redirect("~/Report_MIS_Invoice.aspx"); %>
