/*
 * Runs make through Compiler against a throwaway Makefile and checks which output reaches a text
 * box. xUnit builds a new instance for each test, so each test gets its own folder, Makefile and
 * box, and Run waits for the completion line before the text is checked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Winx.Tests
{
    public class CompilerTests : IDisposable
    {
        private const string Done = "*** Compiler Operation Completed ***";
        private readonly string source = Path.Combine(Path.GetTempPath(), "winxinu-make-" + Guid.NewGuid().ToString("N"));
        private readonly TextBox box = new TextBox();

        public CompilerTests()
        {
            // cmd.exe is the stand-in of stubs/, as the README's start command puts it on PATH.
            string stubs = Path.Combine(Workspace.Root, "stubs");
            // Prepends only when stubs is not already first, since the constructor runs once per
            // test and PATH would otherwise grow each time.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stubs))
                Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Directory.CreateDirectory(source);
            // The all target writes one line to stdout and one to stderr, and clean writes only to
            // stdout, so each assertion can tell stream and target apart.
            File.WriteAllText(Path.Combine(source, "Makefile"),
                "all:\n\t@echo built\n\t@echo warned >&2\nclean:\n\t@echo cleaned\n");
            // Reading Handle creates the box's window, which Control.Invoke from another thread
            // needs.
            IntPtr handle = box.Handle;
        }

        private string Run(Action<Compiler> make)
        {
            make(new Compiler("/usr/bin", source, box));
            // WaitFor pumps messages for up to 5 s so marshalled output can land; on failure the
            // box's text is the message.
            Assert.True(Workspace.WaitFor(() => box.Text.Contains(Done)), box.Text);
            return box.Text;
        }

        [Fact]
        public void MakeShowsStdoutAndStderr()
        {
            string text = Run(compiler => compiler.AsyncMake(false));
            Assert.Contains("built", text);
            Assert.Contains("warned", text);
        }

        [Fact]
        public void OnlyErrorsShowsStderrAlone()
        {
            string text = Run(compiler => compiler.AsyncMake(true));
            Assert.Contains("warned", text);
            Assert.DoesNotContain("built", text);
        }

        [Fact]
        public void MakeCleanRunsTheCleanTarget()
        {
            string text = Run(compiler => compiler.AsyncMakeClean(false));
            Assert.Contains("cleaned", text);
            Assert.DoesNotContain("built", text);
        }

        public void Dispose()
        {
            box.Dispose();
            Directory.Delete(source, true);
        }
    }
}
