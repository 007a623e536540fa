<%@ Page Title="" Language="C#" MasterPageFile="~/FeedBackMOD/FeedbackSubSiteMaster.master"
    AutoEventWireup="true" CodeFile="Online_FeedBack.aspx.cs" Inherits="Online_FeedBack"
    EnableEventValidation="false" MaintainScrollPositionOnPostBack="true" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="asp" %>
<%@ Register Assembly="FarPoint.Web.Spread" Namespace="FarPoint.Web.Spread" TagPrefix="FarPoint" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script>
        function check() {
            if (document.getElementById('<%= txt_unic_fb.ClientID %>').value) return true;
            document.getElementById('msg1').innerHTML = "Enter the code";
            return false;
        }
        function display(x) {
            document.getElementById('msg1').innerHTML = "";
        }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server">
    </asp:ScriptManager>
    <center>
        <div id="questiondiv" runat="server" visible="false">
            <div>
                <div>
                    <table style="width: 800px;">
                        <tr>
                            <td>
                                <asp:Label ID="Label1" runat="server" CssClass="fontstyleheader" Text="Welcome"
                                    Font-Bold="true" ForeColor="Maroon"></asp:Label>
                            </td>
                            <td align="center">
                                <asp:Label ID="lbl_Name" runat="server" Width="450px" CssClass="fontstyleheader"
                                    Text="" Font-Bold="true" ForeColor="Blue"></asp:Label>
                            </td>
                            <td>
                                <asp:Button ID="Clickbtn" runat="server" CssClass="textbox btn2" Text="Take Test"
                                    OnClick="Clickbtn_Click" />
                            </td>
                            <td>
                                <asp:Label ID="Label2" runat="server" Width="450px" Visible="false" CssClass="fontstyleheader"
                                    Text="" Font-Bold="true" ForeColor="Blue"></asp:Label>
                            </td>
                        </tr>
                        <tr id="lockNote" runat="server" visible="false">
                            <td colspan="3">
                                <span style="color: red;">Note:Lavender color boxes not editable</span>
                            </td>
                        </tr>
                    </table>
                </div>
            </div>
        </div>
        <div id="MainDivPart" runat="server" visible="false">
            <table>
                <tr>
                    <td>
                        <asp:Label ID="lbl_alrt" runat="server" Width="450px" Text="" Font-Bold="true"
                            ForeColor="Maroon" Style="margin-left: -237px;"></asp:Label>
                    </td>
                    <td>
                    </td>
                    <td>
                        <asp:Label ID="App_no" runat="server" Visible="false" Width="200px" Text=""></asp:Label>
                    </td>
                </tr>
            </table>
            <center>
                <div>
                    <FarPoint:FpSpread ID="FpSpread1" runat="server" Visible="true" BorderStyle="Solid"
                        BorderWidth="0px" ShowHeaderSelection="false" CssClass="spreadborder" OnButtonCommand="FpSpread1_OnButtonCommand">
                        <Sheets>
                            <FarPoint:SheetView SheetName="Sheet1">
                            </FarPoint:SheetView>
                        </Sheets>
                    </FarPoint:FpSpread>
                </div>
                <br />
                <asp:Button ID="btn_save" runat="server" Visible="true" Width="85px" Height="34px"
                    CssClass="textbox textbox1" Text="Save" OnClick="btn_save_Click" /><br />
            </center>
        </div>
        <br />
        <br />
        <div id="div1" runat="server" visible="true" class="spreadborder" style="width: 451px;
            height: 250px; overflow: auto; background-color: #6495ED; border-radius: 10px;">
            <center>
                <table>
                    <tr>
                        <td>
                            <asp:Label ID="lbl_unic_fb" runat="server" Text="Unicode in FeedBack"></asp:Label>
                        </td>
                        <td>
                            <asp:TextBox ID="txt_unic_fb" runat="server" Height="25px" onfocus=" return display(this)"
                                Width="161px"></asp:TextBox>
                            <span style="color: Red;">*</span> <span style="font-weight: bold; font-size: larger;"
                                id="msg1"></span>
                            <asp:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txt_unic_fb"
                                FilterType="Custom,Numbers,UppercaseLetters,LowercaseLetters" ValidChars=" ">
                            </asp:FilteredTextBoxExtender>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="2">
                            <center>
                                <asp:Label ID="lbl_loginalrt" runat="server" Visible="false" Font-Bold="true" ForeColor="Red"
                                    Text=""></asp:Label>
                            </center>
                        </td>
                    </tr>
                </table>
                <br />
                <asp:Button ID="btn_Submit" runat="server" OnClientClick="return check()" CssClass="textbox btn2"
                    Text="Submit" Style="background: #2E8B57;" OnClick="btn_Submit_Click" />
            </center>
        </div>
    </center>
    <div id="imgdiv2" runat="server" visible="false" style="height: 100%; z-index: 1000;
        width: 100%; background-color: rgba(54, 25, 25, .2); position: absolute; top: 0;
        left: 0px;">
        <center>
            <div id="pnl2" runat="server" class="table" style="background-color: White; height: 120px;
                width: 238px; border: 5px solid #0CA6CA; border-top: 25px solid #0CA6CA; margin-top: 200px;
                border-radius: 10px;">
                <center>
                    <table style="height: 100px; width: 100%">
                        <tr>
                            <td align="center">
                                <asp:Label ID="lbl_alert1" runat="server" Text="" Style="color: Red;" Font-Bold="true"
                                    Font-Size="Medium"></asp:Label>
                            </td>
                        </tr>
                        <tr>
                            <td>
                                <center>
                                    <asp:Button ID="btn_errorclose" runat="server" CssClass=" textbox btn1 comm" Style="height: 28px;
                                        width: 65px;" OnClick="btn_errorclose_Click" Text="ok" />
                                </center>
                            </td>
                        </tr>
                    </table>
                </center>
            </div>
        </center>
    </div>
</asp:Content>
