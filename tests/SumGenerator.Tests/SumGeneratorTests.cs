/*
 * Tests the program end to end by running its built DLL through dotnet in a fresh temp folder,
 * giving it an input file and reading back what it prints and what it writes. Each test calls Run,
 * which builds the folder layout, starts the process with standard input closed, and collects
 * standard output and any output file before deleting the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SumGenerator.Tests
{
    public class SumGeneratorTests
    {
        // Runs the built program as a user does: in a folder holding Input/InputFile.txt and an empty Output folder.
        static (string printed, string written) Run(string input)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "Input"));
            Directory.CreateDirectory(Path.Combine(folder, "Output"));
            File.WriteAllText(Path.Combine(folder, "Input", "InputFile.txt"), input);

            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "SumGenerator.dll"))
            {
                WorkingDirectory = folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using Process process = Process.Start(start);
            // Closing standard input at once keeps the program from blocking on console input.
            process.StandardInput.Close();
            // Reading all output before WaitForExit prevents a deadlock if the redirected output
            // buffer fills.
            string printed = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            string outputFile = Path.Combine(folder, "Output", "OutputFile.txt");
            // A null result means no output file was written.
            string written = File.Exists(outputFile) ? File.ReadAllText(outputFile) : null;
            Directory.Delete(folder, true);
            return (printed, written);
        }

        [Fact]
        public void WritesTheSum()
        {
            var (printed, written) = Run("999999\n1\n");
            Assert.Contains("Output generated to file bin\\Debug\\Output\\OutputFile.txt.", printed);
            Assert.Equal("1000000", written);
            Assert.Equal("1000000", Run("1\n999999\n").written);
            // Both inputs and the sum exceed ulong's maximum of about 1.8e19.
            Assert.Equal("111111111011111111100", Run("12345678901234567890\n98765432109876543210\n").written);
        }

        [Fact]
        public void RefusesBadInput()
        {
            var (printed, written) = Run("123\n");
            Assert.Contains("Two Numbers are required for the Calculation.", printed);
            Assert.Null(written);

            (printed, written) = Run("123\n\n");
            Assert.Contains("Numbers' length must be between 1 and 5000.", printed);
            Assert.Null(written);
        }
    }
}
