<%@ Page Language="C#" MasterPageFile="~/Admin/InnerAdminMaster.master" AutoEventWireup="true" CodeFile="AdminContentMaster.aspx.cs" Inherits="Admin_AdminContentMaster" Title="" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div align="center">
      
        <br />
        <br />
        <asp:GridView ID="grdContent" runat="server" CssClass="Gridview " Width="800px" AutoGenerateColumns="False"
            PageSize="10" AllowPaging="True" EmptyDataText="Sorry..!! No Records Found..!!"
            OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:TemplateField HeaderText="Delete">
                    <ItemTemplate>
                        <asp:ImageButton ID="imgbtn1" runat="server" ImageUrl="~/images/ico_delete.gif" ImageAlign="Middle"
                            OnClientClick="return confirm('Are you sure to delete this Banner?');"
                            ContentMasterID='<%# Eval("ContentMasterID") %>' OnClick="DeleteBanner" />
                    </ItemTemplate>
                    <ItemStyle Width="2%" HorizontalAlign="Center" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Page Name">
                    <ItemTemplate>
                        <asp:Label ID="lblmn" runat="server" Text='<%# Eval("Page") %>'></asp:Label>
                        
                    </ItemTemplate>
                    <ItemStyle Width="15%" HorizontalAlign="Center" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Content">
                    <ItemTemplate>
                        <asp:LinkButton ID="lnkcontenttext" runat="server" Width="95%" Text='<%# Eval("ContentText") %>'
                            ContentMasterID='<%# Eval("ContentMasterID") %>' WebsitePageMasterID='<%# Eval("WebsitePageMasterID") %>'
                            OnClick="showmsg"></asp:LinkButton>
                        
                    </ItemTemplate>
                    <ItemStyle Width="25%" HorizontalAlign="Center" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Category">
                    <ItemTemplate>
                        <asp:Label ID="lblproduct" runat="server" Width="95%" Text='<%# Eval("Productname") %>'></asp:Label>
                    </ItemTemplate>
                    <ItemStyle Width="15%" HorizontalAlign="Center" />
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <br />
    </div>
</asp:Content>
