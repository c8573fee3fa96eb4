<%@ Page Language="C#" Inherits="ErrorPage" %>
<!DOCTYPE html>
<html>
<head><title>出错了</title></head>
<body>
    <p>出错了，请稍后再试。</p>
    <a href="index.aspx">首页</a>
</body>
</html>
