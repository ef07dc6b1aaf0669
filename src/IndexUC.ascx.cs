/*
 * User control that fills its ulIndexes list with one li element per comma-separated entry of the
 * INDEXES app setting.
 */
using System.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace FT
{
	public class IndexUC : UserControl
	{
		protected HtmlGenericControl ulIndexes;

		public void SetIndexes()
		{
			foreach (string strIndex in ConfigurationManager.AppSettings["INDEXES"].Split(','))
			{
				HtmlGenericControl liIndex = new HtmlGenericControl("li");
				liIndex.InnerText = strIndex;
				ulIndexes.Controls.Add(liIndex);
			}
		}
	}
}
