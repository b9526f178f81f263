using System;
using EvveVex.Executive;

namespace EvveVex.Executive.Example
{
    /// <summary>
    /// Parses a byte size and a time span in milliseconds given on the command line and prints them as the library formats them.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string sizeText = args.Length > 0 ? args[0] : "1.5TiB";
            string millisecondsText = args.Length > 1 ? args[1] : "90061500";

            try
            {
                DataSize size = new DataSize(sizeText);
                TimeSpan span = ulong.Parse(millisecondsText).PerformanceValueToTimeSpan();

                Console.WriteLine("{0} = {1} bytes = {2}", sizeText, (ulong)size, size.Format());
                Console.WriteLine("{0} ms = {1}", millisecondsText, span.FormatDisplayValue(ExtensionMethods.TimeSpanFormat.Complete));
                return 0;
            }
            catch (FormatException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
