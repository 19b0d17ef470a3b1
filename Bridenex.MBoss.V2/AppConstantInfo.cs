/*
 * Compile-time constants for the app's website, blog and email contacts, plus its client
 * identifier and secret.
 */
namespace Bridenex.MBoss.V2
{
    public class AppConstantInfo
    {
        public const string websiteAddress = "http://www.author.example";
        public const string blogAddress = "http://blog.author.example/";
        public const string emailAddress = "author@mail.example";
        public const string ApplicationClientId = "YOUR_CLIENT_ID";
        public const string ApplicationClientSecret = "YOUR_CLIENT_SECRET";
    }
}
