/*
 * Tests UpdateManager against a temporary JSON document listing apps and versions, comparing each
 * listed version with this test assembly's version at the precision the UpdateType selects; a
 * missing document is expected to yield no updates.
 */
using System;
using System.IO;
using CoreLib.Updates;
using Xunit;

namespace RalroNo.Tests.Video
{
    public class UpdateManagerTests
    {
        /// <summary>
        /// The launcher's update check against a document offering one product one revision ahead of
        /// the calling program (this assembly) and another at its version.
        /// </summary>
        [Fact]
        public void UpdatesAvailableComparesWithTheCallersVersion()
        {
            Version current = typeof(UpdateManagerTests).Assembly.GetName().Version;
            Version newer = new Version(current.Major, current.Minor, Math.Max(current.Build, 0), Math.Max(current.Revision, 0) + 1);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            File.WriteAllText(file, "{\"Apps\": [" +
                "{\"Name\": \"Newer\", \"Version\": \"" + newer + "\", \"Url\": \"http://127.0.0.1/DCSetup.exe\"}," +
                "{\"Name\": \"Same\", \"Version\": \"" + current + "\", \"Url\": \"http://127.0.0.1/DCSetup.exe\"}]}");
            try
            {
                UpdateManager manager = new UpdateManager(new Uri(file));
                Assert.True(manager.UpdatesAvailable("Newer", UpdateType.UpdateMajorMinorBuildAndRevision));
                // Only the revision differs, so a comparison ignoring revision sees no update.
                Assert.False(manager.UpdatesAvailable("Newer", UpdateType.UpdateMajorMinorBuild));
                Assert.False(manager.UpdatesAvailable("Same", UpdateType.UpdateMajorMinorBuildAndRevision));
                Assert.Equal(newer, manager.AppInfo("Newer").Version);
                Assert.Null(manager.AppInfo("Other"));
            }
            finally
            {
                // Runs even when an assertion fails, so no temporary file is left behind.
                File.Delete(file);
            }
        }

        [Fact]
        public void UnreachableDocumentMeansNoUpdates()
        {
            // The unique path is never written, so the document cannot be read.
            UpdateManager manager = new UpdateManager(new Uri(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json")));
            Assert.False(manager.UpdatesAvailable("Newer", UpdateType.UpdateMajorMinorBuildAndRevision));
        }
    }
}
