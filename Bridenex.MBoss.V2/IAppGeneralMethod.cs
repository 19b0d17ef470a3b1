/*
 * Actions that open a website or blog, or the store rating page, optionally for a given app ID.
 */
namespace Bridenex.MBoss.V2
{
    public interface IAppGeneralMethod
    {
        void GoToMyWebsite(string websiteAddress);
        void GoToMyBlog(string BlogAddress);
        void GoToRateOnMarket();
        void GoToRateOnMarket(string appID);
    }
}
