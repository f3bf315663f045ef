using System;
using System.IO;
using Xunit;

namespace RalroNo.Tests.Shared
{
    /// <summary>
    /// Errors and Warnings keep their texts in static lists filled once per process, from the
    /// Data folder of MyApp.AppFolder; each test here reaches its class for the first time.
    /// </summary>
    [Collection("AppFolder")]
    public class ErrorsTests : IDisposable
    {
        private readonly string saved = MyApp.AppFolder;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "errors-" + Guid.NewGuid().ToString("N"));

        public ErrorsTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Data"));
            MyApp.AppFolder = folder;
        }

        public void Dispose()
        {
            MyApp.AppFolder = saved;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CalculatorStatusShowsTheErrorTextOfItsCode()
        {
            Errors.CheckFiles();

            Assert.Contains("The prism is too high.", File.ReadAllText(Path.Combine(folder, "Data", "errors.xml")));
            Assert.Equal("The prism is too high.", Errors.GetTextError("R;12;Prism too high"));
            Assert.Equal("R;99;Unknown", Errors.GetTextError("R;99;Unknown"));
        }

        [Fact]
        public void WarningTextTakesItsLimit()
        {
            string text = Warnings.GetTextWarning(WarningEnum.IPD);

            Assert.True(File.Exists(Path.Combine(folder, "Data", "warnings.xml")));
            Assert.Equal("The right and left IPD differ by more than 2 mm.", string.Format(text, 2));
        }
    }
}
