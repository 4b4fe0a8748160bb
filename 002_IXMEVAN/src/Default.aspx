<%@ Page Language="C#" AutoEventWireup="true" Inherits="IXMEVAN._Default" %>
<!DOCTYPE html>
<html>
<head><title>IXMEVAN</title></head>
<body>
    <form id="form1" runat="server">
        <p>IXMEVAN store catalogue. The service is at <a href="WCF/Store.svc?wsdl">WCF/Store.svc</a>.</p>
    </form>
</body>
</html>
