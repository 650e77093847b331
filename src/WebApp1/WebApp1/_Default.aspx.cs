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
        Site s;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                ISessionFactory sessionFactory = new Configuration().Configure().BuildSessionFactory();
                IList l;
                using (ISession session = sessionFactory.OpenSession())
                {
                    l = session.CreateCriteria(typeof(Site)).List();
                    session.Close();
                }
                sessionFactory.Close();

                if (l.Count == 0) return;
                s = (Site)l[0];
                Label1.Text = s.Id.ToString();
                TextBox1.Text = s.Name;
            }
            
        }


        protected void Button1_Click(object sender, EventArgs e)
        {

            if (Label1.Text == "") return;
            ISessionFactory sessionFactory = new Configuration().Configure().BuildSessionFactory();
            using (ISession session = sessionFactory.OpenSession())
            {
                s = (Site)session.Load(typeof(Site), Int32.Parse(Label1.Text));
                s.Name = TextBox1.Text;
                session.SaveOrUpdate(s);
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
                s = (Site)session.Load(typeof(Site), Int32.Parse(Label1.Text));
                session.Delete(s);
                session.Flush();
                session.Close();

            }
            sessionFactory.Close();
            Label1.Text = "";
            TextBox1.Text = "";
        }
    }
}
