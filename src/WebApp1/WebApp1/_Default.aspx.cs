/*
 * Shows the first Site row for editing, then renames or deletes it through NHibernate. On first
 * load it reads all Site rows and puts the first one's id in Label1 and its name in TextBox1.
 * Label1 then carries that id across postbacks to both button handlers. Each handler builds its
 * own session factory from configuration, loads the row by that id, and closes the session and the
 * factory.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using NHibernate;
using NHibernate.Cfg;

namespace WebApp1
{
    public partial class _Default : System.Web.UI.Page
    {
        /// <summary>
        /// Set anew in each handler, so it only holds a value within one request.
        /// </summary>
        Site site;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                ISessionFactory sessionFactory = new Configuration().Configure().BuildSessionFactory();
                IList sites;
                using (ISession session = sessionFactory.OpenSession())
                {
                    sites = session.CreateCriteria(typeof(Site)).List();
                    session.Close();
                }
                sessionFactory.Close();

                // With no rows Label1 stays empty, so both button handlers return early.
                if (sites.Count == 0) return;
                site = (Site)sites[0];
                Label1.Text = site.Id.ToString();
                TextBox1.Text = site.Name;
            }
            
        }


        protected void Button1_Click(object sender, EventArgs e)
        {

            if (Label1.Text == "") return;
            ISessionFactory sessionFactory = new Configuration().Configure().BuildSessionFactory();
            using (ISession session = sessionFactory.OpenSession())
            {
                // The id comes back as the label's text, e.g. "7" parses to 7.
                site = (Site)session.Load(typeof(Site), Int32.Parse(Label1.Text));
                site.Name = TextBox1.Text;
                session.SaveOrUpdate(site);
                // Flush sends the changed name to the database before the session closes.
                session.Flush();
                session.Close();

            }
            sessionFactory.Close();

        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            if (Label1.Text == "") return;
            ISessionFactory sessionFactory = new Configuration().Configure().BuildSessionFactory();
            using (ISession session = sessionFactory.OpenSession())
            {
                site = (Site)session.Load(typeof(Site), Int32.Parse(Label1.Text));
                session.Delete(site);
                session.Flush();
                session.Close();

            }
            sessionFactory.Close();
            // Clearing the label makes later clicks stop at the empty-label check.
            Label1.Text = "";
            TextBox1.Text = "";
        }
    }
}
