<%@ Control Language="C#" Inherits="PageMenuMUC" %>
