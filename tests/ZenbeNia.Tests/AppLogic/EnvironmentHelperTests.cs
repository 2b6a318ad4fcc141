using System;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;
using Xunit;

namespace ZenbeNia.Tests.AppLogic
{
    public class EnvironmentHelperTests
    {
        private class Settings : ISystemSettings
        {
            public SystemSettingsModel Values { get; } = new SystemSettingsModel();
            public void Save() { }
            public Guid DeviceId => Guid.Empty;
            public string Version => "1";
            public PointInfo GetPointInfo() => new PointInfo();
            public SalesMode Mode { get; set; }
            public void Forget() { }
        }

        /// <summary>The back office address: the environment's api host, or a BackOfficeUrl on this machine as it is.</summary>
        [Theory]
        [InlineData(null, "https://api.production.example/api/sale/process")]
        [InlineData("http://127.0.0.1:5123/", "http://127.0.0.1:5123/api/sale/process")]
        public void ApiUriFollowsBackOfficeSetting(string backOfficeUrl, string expected)
        {
            var settings = new Settings();
            if (backOfficeUrl != null)
                settings.Values.BackOfficeUrl = backOfficeUrl;

            Assert.Equal(expected, settings.BuildApiUri("sale/process").AbsoluteUri);
        }
    }
}
