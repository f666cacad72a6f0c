using System.Diagnostics;

namespace Raltanex.MyRepository.Utils
{
    /// <summary>
    /// Times a test run and shows how long it took.
    /// </summary>
    public static class TestUtils
    {
        private static Stopwatch stopwatch = new Stopwatch();

        public static void StartTest()
        {
            stopwatch.Restart();
        }

        public static void EndTestAndShowresult()
        {
            stopwatch.Stop();
            MessageBoxUtils.InfoOk(string.Format("Test finished in {0:0.000} s.", stopwatch.Elapsed.TotalSeconds));
        }
    }
}
