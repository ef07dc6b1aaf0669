<%@ Control Language="C#" Inherits="FT.IndexUC" %>
<ul id="ulIndexes" class="indexes" runat="server"></ul>
