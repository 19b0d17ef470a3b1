// Stand-in for the analytics connector: the analytics service can't be had here, so each call is
// written as one line to the console.
using System;

namespace Bridenex
{
    public static class GASConnect
    {
        public static void Track_App_Page(string pageName)
        {
            Console.WriteLine("[analytics] page: " + pageName);
        }

        public static void Track_App_Event(string action, string label)
        {
            Console.WriteLine("[analytics] event: " + action + " | " + label);
        }

        public static void Track_App_Exception(string message, bool isFatal)
        {
            Console.WriteLine("[analytics] exception: " + message + (isFatal ? " (fatal)" : ""));
        }
    }
}
