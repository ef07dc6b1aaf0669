/*
 * Declares an empty master-page base class adding nothing to MasterPage.
 */
using System.Web.UI;

namespace FTWebControl
{
	public class BaseMaster : MasterPage
	{
	}
}
