/*
 * Fills the master page's hidden fields with the signed-in user's name, ID, rights and app mode
 * read from the forms-authentication ticket, and sends anyone not signed in, or any request whose
 * setup fails, to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ContactDetails : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            #region "CheckSession"

            // Every request, postbacks too, checks the sign-in and fills the fields from the ticket, not the posted form or
            // view state.
            {
                if (System.Web.HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    System.Web.Security.FormsIdentity id;
                    // With forms authentication the identity is a FormsIdentity; any other
                    // identity type makes this cast throw, which the catch turns into a login
                    // redirect.
                    id = (System.Web.Security.FormsIdentity)User.Identity;
                    System.Web.Security.FormsAuthenticationTicket ticket = id.Ticket;
                    string Userdata = ticket.UserData;

                    URLMessage objURLMessage = new URLMessage(Userdata);
                    // FindControl returns null if the master page lacks a control, so the Value
                    // assignment below would throw and end in the same redirect.
                    HiddenField ExecutiveID = (HiddenField)this.Page.Master.FindControl("hdfExecutive_id");
                    HiddenField TokenRights = (HiddenField)this.Page.Master.FindControl("TokenRights");
                    HiddenField hdfAppMode = (HiddenField)this.Page.Master.FindControl("hdfAppMode");
                    HiddenField hdfUserName = (HiddenField)this.Page.Master.FindControl("hdfUserName");

                    hdfUserName.Value = objURLMessage.GetParam("ExecutiveUserName", "");
                    ExecutiveID.Value = objURLMessage.GetParam("ExecutiveUserID", "");
                    TokenRights.Value = objURLMessage.GetParam("TokenRights", "");
                    hdfAppMode.Value = objURLMessage.GetParam("AppMode", "");
                }
                else
                {
                    // Passing false lets the request finish normally instead of aborting the
                    // thread.
                    Response.Redirect("ExecutiveLogin.aspx", false);
                    // Hiding the page keeps its content out of the redirect's response.
                    Visible = false;
                }
            }
            #endregion
        }
        catch (Exception)
        {
            Response.Redirect("ExecutiveLogin.aspx", false);
        }
    }
}
