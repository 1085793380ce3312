/*
 * Checks the typed user name and password against entries in an XML file and, on a match, issues a
 * forms authentication cookie and redirects to the contact details page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Xml;

public partial class ExecutiveLogin : System.Web.UI.Page
{
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        XmlDocument objExecutives = new XmlDocument();
        objExecutives.Load(Server.MapPath("~/App_Data/Executives.xml"));
        foreach (XmlElement objExecutive in objExecutives.DocumentElement.ChildNodes)
        {
            if (objExecutive.GetAttribute("UserName") == txtUserName.Text && objExecutive.GetAttribute("Password") == txtPassword.Text)
            {
                // The ticket expires thirty minutes after issue, is not persistent, and carries
                // the entry's Userdata attribute as its user data.
                FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, txtUserName.Text, DateTime.Now, DateTime.Now.AddMinutes(30), false, objExecutive.GetAttribute("Userdata"));
                Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)));
                Response.Redirect("ContactDetails.aspx", false);
                return;
            }
        }
        // Reached only when no entry matched both values.
        lblMessage.Text = "Invalid user name or password.";
    }
}
