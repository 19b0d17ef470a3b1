/*
 * Reads an embedded text resource by file name from the assembly that contains MBMenu and returns
 * its whole content as a string.
 */
using Bridenex.MBoss.V2;
using System.IO;
using System.Reflection;

namespace Bridenex.MBoss
{
    public class MBTextReader : IMBTextReader
    {
        public string ReadText(string fileName)
        {
            var assembly = typeof(MBMenu).GetTypeInfo().Assembly; //from android or ios to portable
  
            // For "Pop.xml" the resource name is "Bridenex.MBoss.File.Pop.xml"; if no such
            // resource exists the stream is null and the StreamReader constructor throws.
            string path = "Bridenex.MBoss" + ".File." + fileName;
            
            Stream stream = assembly.GetManifestResourceStream(path);
            string text = "";

            using (var reader = new StreamReader(stream))
            {
                text = reader.ReadToEnd();
            }

            return text;
        }
    }
}
