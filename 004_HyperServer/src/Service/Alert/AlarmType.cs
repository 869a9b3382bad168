// The alert kinds are the web server's (tbl_alert.type, read back by 005): the same enum serves both.
global using AlarmType = HyperWebServer.Model.Alert.AlarmType;
