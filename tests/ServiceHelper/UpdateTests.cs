/*
 * Checks the update-chain lookup and the forced-update check against sample descriptions served
 * over HTTP by one UpdateServer, which xUnit starts once for the whole class and disposes after
 * its tests.
 */
using System.Collections.Generic;
using System.Linq;
using global::ServiceHelper;
using Xunit;

namespace Tests.ServiceHelper
{
    public class UpdateTests : IClassFixture<UpdateServer>
    {
        private readonly UpdateServer server;

        public UpdateTests(UpdateServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Pins product, language and edition to the folder holding the samples, so only the
        /// starting version, number and wholeList vary between calls.
        /// </summary>
        private List<VersionInfo> Fetch(string version, string num, bool wholeList)
        {
            return ServicClass.GetNewVersionList(server.Url, "Reports", "EN", "Standard", "ORD001", version, num, wholeList);
        }

        [Fact]
        public void GetNewVersionList_FollowsTheChain_UntilRestartDisabledOrMissing()
        {
            Assert.Equal(new[] { "1.0.1.0", "1.1.0.0" }, Fetch("1.0.0.0", "0", false).Select(v => v.UpdateInfo.CurrentVersion));
            Assert.Equal(new[] { "1.0.1.0", "1.1.0.0", "1.2.0.0" }, Fetch("1.0.0.0", "0", true).Select(v => v.UpdateInfo.CurrentVersion));
            Assert.Empty(Fetch("9.9.9.9", "9", true));
            Assert.Empty(ServicClass.GetNewVersionList(server.Url, "Reports", "EN", "Standard", "", "1.0.0.0", "0"));
        }

        [Fact]
        public void CheckForcedUpdate_GivesTheForcedTarget_ForCoveredVersionsOnly()
        {
            List<VersionInfo> list = Fetch("1.0.0.0", "0", true);
            string nver, nnum;
            Assert.True(ServicClass.CheckForcedUpdate(list, "1.0.0.0", "0", out nver, out nnum));
            Assert.Equal("1.1.0.0", nver);
            Assert.Equal("2", nnum);
            Assert.True(ServicClass.CheckForcedUpdate(list, "1.0.1.0", "1", out nver, out nnum));
            Assert.False(ServicClass.CheckForcedUpdate(list, "1.1.0.0", "2", out nver, out nnum));
            Assert.Equal("0.0.0.0", nver);
            Assert.False(ServicClass.CheckForcedUpdate(list, "1.0", "0", out nver, out nnum));
        }
    }
}
