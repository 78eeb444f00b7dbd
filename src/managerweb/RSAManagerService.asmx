<%@ WebService Class="ManagerWeb.RSAManagerService" %>
