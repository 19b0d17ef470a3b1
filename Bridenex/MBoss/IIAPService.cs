using System.Threading.Tasks;

namespace Bridenex.MBoss
{
    /// <summary>
    /// In-app purchases of paid games; the platform implements it.
    /// </summary>
    public interface IIAPService
    {
        Task<bool> IsPurchased(string key);
        void Purchase(string key);
    }
}
