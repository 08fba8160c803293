// Stand-in for the maker's Raltanex.Utils library (not available): times a run between StartTest and EndTest.
using System;
using System.Diagnostics;

namespace Raltanex.Utils
{
    public static class TestUtils
    {
        static readonly Stopwatch watch = new Stopwatch();

        public static void StartTest()
        {
            watch.Restart();
        }

        public static TimeSpan EndTest()
        {
            watch.Stop();
            return watch.Elapsed;
        }
    }
}
