/*
 * Runs the Demo_I7017 console program in process for a slot argument, then checks its exit code
 * and printed text. Parallel runs are turned off for the whole assembly because RunDemo swaps the
 * process-wide Console.Out, and the tests share Wcon state such as the open COM port.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wincon.Tests
{
    public class DemoTests
    {
        /// <summary>
        /// Output is taken while the writer still holds everything the demo printed. Console.Out is
        /// put back in finally even if Main throws.
        /// </summary>
        private static int RunDemo(string slot, out string output)
        {
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                int exitCode = Demo_I7017.Program.Main(new string[] { slot });
                output = writer.ToString();
                return (exitCode);
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void Demo_PrintsNameConfigurationAndInputs_AndFailsOnEmptySlot()
        {
            string output;

            // The slot 1 output matches what I87KTests reads: the 87017 name, configuration 08/00,
            // and channels 1 and 7 of AnalogIn_All.
            Assert.Equal(0, RunDemo("1", out output));
            Assert.Contains("Module: 87017", output);
            Assert.Contains("Type code: 08, data format: 00", output);
            Assert.Contains("AI1: -2.25", output);
            Assert.Contains("AI7: 5", output);

            // For the empty slot 7, Main returns 1 and prints the error first.
            Assert.Equal(1, RunDemo("7", out output));
            Assert.StartsWith("Error code: ", output);
        }
    }
}
