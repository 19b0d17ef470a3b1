/*
 * Returns the text content read for a given file name.
 */
namespace Bridenex.MBoss.V2
{
    public interface IMBTextReader
    {
        string ReadText(string fileName);
    }
}
