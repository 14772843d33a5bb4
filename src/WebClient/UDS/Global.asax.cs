/*
 * Builds the mappings for the three entity types once, when the application starts, before any
 * page queries.
 */
namespace UDS
{
    using System;
    using Castle.ActiveRecord;
    using Entity;

    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            ActiveRecordStarter.Initialize(typeof(TDept), typeof(TMenu), typeof(TUser));
        }
    }
}
