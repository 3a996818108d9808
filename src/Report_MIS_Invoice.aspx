<%@ Page Language="C#" Inherits="Report_MIS_Invoice" %>
<%@ Register TagPrefix="web" Namespace="WebChart" Assembly="Program" %>
<form runat="server">
<asp:Label ID="lblYear" runat="server" Text="Year" />
<asp:DropDownList ID="drpYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpYear_SelectedIndexChanged">
<asp:ListItem>2024</asp:ListItem>
<asp:ListItem>2025</asp:ListItem>
<asp:ListItem>2026</asp:ListItem>
</asp:DropDownList>
<web:ChartControl ID="chartInvoice" runat="server" />
</form>
