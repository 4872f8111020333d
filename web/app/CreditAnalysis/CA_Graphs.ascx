<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CA_Graphs" %>
<isor:Styles ID="cssCa" runat="server" />
<asp:UpdatePanel ID="up" runat="server">
    <ContentTemplate>
        <table class="ca-charts">
            <tr>
                <td><asp:ImageButton ID="img0" runat="server" CommandArgument="0" OnClick="img_Click" />
                    <asp:Panel ID="pan0" runat="server"><isor:LinkButtonIsor ID="lbl0" runat="server" OnClick="lbl0_Click" /> - <asp:Label ID="lblX0" runat="server" /></asp:Panel></td>
                <td><asp:ImageButton ID="img1" runat="server" CommandArgument="1" OnClick="img_Click" />
                    <asp:Panel ID="pan1" runat="server"><isor:LinkButtonIsor ID="lbl1" runat="server" OnClick="lbl1_Click" /> - <asp:Label ID="lblX1" runat="server" /></asp:Panel></td>
                <td><asp:ImageButton ID="img2" runat="server" CommandArgument="2" OnClick="img_Click" />
                    <asp:Panel ID="pan2" runat="server"><isor:LinkButtonIsor ID="lbl2" runat="server" OnClick="lbl2_Click" /> - <asp:Label ID="lblX2" runat="server" /></asp:Panel></td>
                <td><asp:ImageButton ID="img3" runat="server" CommandArgument="3" OnClick="img_Click" />
                    <asp:Panel ID="pan3" runat="server"><isor:LinkButtonIsor ID="lbl3" runat="server" OnClick="lbl3_Click" /> - <asp:Label ID="lblX3" runat="server" /></asp:Panel></td>
            </tr>
            <tr>
                <td><asp:ImageButton ID="img4" runat="server" CommandArgument="4" OnClick="img_Click" />
                    <asp:Panel ID="pan4" runat="server"><isor:LinkButtonIsor ID="lbl4" runat="server" OnClick="lbl4_Click" /> - <asp:Label ID="lblX4" runat="server" /></asp:Panel></td>
                <td><asp:ImageButton ID="img5" runat="server" CommandArgument="5" OnClick="img_Click" />
                    <asp:Panel ID="pan5" runat="server"><isor:LinkButtonIsor ID="lbl5" runat="server" OnClick="lbl5_Click" /> - <asp:Label ID="lblX5" runat="server" /></asp:Panel></td>
                <td><asp:ImageButton ID="img6" runat="server" CommandArgument="6" OnClick="img_Click" />
                    <asp:Panel ID="pan6" runat="server"><isor:LinkButtonIsor ID="lbl6" runat="server" OnClick="lbl6_Click" /> - <asp:Label ID="lblX6" runat="server" /></asp:Panel></td>
                <td><asp:ImageButton ID="img7" runat="server" CommandArgument="7" OnClick="img_Click" />
                    <asp:Panel ID="pan7" runat="server"><isor:LinkButtonIsor ID="lbl7" runat="server" OnClick="lbl7_Click" /> - <asp:Label ID="lblX7" runat="server" /></asp:Panel></td>
            </tr>
        </table>
    </ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="panButtons" runat="server">
    <isor:IsorButton ID="btnPrintCharts" runat="server" OnClick="btnPrintCharts_Click" />
    <isor:IsorButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" />
</asp:Panel>
