/*
 * Compile-time constants for the author name and Twitter handle.
 */
namespace Bridenex.MBoss
{
    public class AppConstantBase
    {
        public const string TwitterName = "@SampleAuthor";
        public const string AuthorName = "Sample Author";
    }
}
