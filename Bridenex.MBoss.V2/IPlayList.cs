/*
 * Parses one data string into a list of T items.
 */
using System.Collections.Generic;

namespace Bridenex.MBoss.V2
{
    public interface IPlayList<T> where T : class
    {
        List<T> GetPlayList(string dataString);
    }
}
