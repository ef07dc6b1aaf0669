<%@ Page Language="C#" MasterPageFile="netnetmaster.master" %>
