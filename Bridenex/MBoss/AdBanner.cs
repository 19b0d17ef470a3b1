/*
 * Declares an empty Xamarin.Forms view with no members of its own.
 */
using Xamarin.Forms;

namespace Bridenex.MBoss
{
	public class AdBanner : View
	{
		public AdBanner()
		{			
		}	
	}
}
