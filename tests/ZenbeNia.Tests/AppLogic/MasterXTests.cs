using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Settings.Parameters;
using ZenbeNia.Public.Model.Time;
using Xunit;

namespace ZenbeNia.Tests.AppLogic
{
    [Collection("Till")]
    public class MasterXTests
    {
        /// <summary>Settings kept in memory, as JSON, for the test.</summary>
        private class MemorySettings : ISettings
        {
            private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
            private T Get<T>(string key, T d) => _values.TryGetValue(key, out var v) ? JsonConvert.DeserializeObject<T>(v) : d;
            private void Set(string key, object value) { lock (_values) _values[key] = JsonConvert.SerializeObject(value); }
            public void Forget() => _values.Clear();
            public void Save(string key, bool value) => Set(key, value);
            public bool GetBool(string key, bool defaultValue = false) => Get(key, defaultValue);
            public void Save(string key, string value) => Set(key, value);
            public string GetString(string key) => Get<string>(key, null);
            public void Save(string key, UtcDateTime value) => Set(key, value);
            public void Save(string key, DateTime value) => Set(key, value);
            public UtcDateTime GetUtcDateTime(string key) => Get<UtcDateTime>(key, null);
            public int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
            public DateTime? GetDateTime(string key) => Get<DateTime?>(key, null);
            public void Save(string key, int value) => Set(key, value);
            public decimal GetDecimal(string key, decimal defaultValue = 0) => Get(key, defaultValue);
            public void Save(string key, decimal value) => Set(key, value);
            public T GetObject<T>(string key) where T : class => Get<T>(key, null);
            public void SaveObject<T>(string key, T value) where T : class => Set(key, value);
            public void DeleteObject(string key) { lock (_values) _values.Remove(key); }
            public Parameter[] GetParameters() => Array.Empty<Parameter>();
            public void BeginChanges() { }
            public void CommitChanges() { }
            public void LoadDefault(string manufacturer, string model, string environment) { }
        }

        [Fact]
        public void MessageFramingRoundTrips()
        {
            var stream = new MemoryStream();
            MasterMessage.SendMessage(stream, MasterMessageType.RenameTable, new TableRenameDataX { TableId = 4, Name = "Patio" });
            var length = stream.Length;
            stream.Position = 0;

            var message = MasterMessage.ReadMessage(stream);

            Assert.Equal(MasterMessageType.RenameTable, message.Item1);
            Assert.Equal("Patio", JsonConvert.DeserializeObject<TableRenameDataX>(message.Item2).Name);
            Assert.Null(MasterMessage.ReadMessage(stream));
            stream.SetLength(length - 1);
            stream.Position = 0;
            Assert.Throws<EndOfStreamException>(() => MasterMessage.ReadMessage(stream));
        }

        [Fact]
        public async Task ClientTableRequestIsAnsweredByServerOverLoopback()
        {
            IoC.RegisterSingleton<ISettings, MemorySettings>();
            MasterManagerX.Role = MasterXRole.Server;
            MasterManagerX.Start();
            MasterManagerX.Role = MasterXRole.Client;
            MasterManagerX.ServerAddress = "127.0.0.1";

            var table = await TableClientX.CreateTemporaryTableAsync("Bar 1");
            var data = await TableClientX.GetTableDataAsync();

            Assert.Equal("Bar 1", table.Name);
            Assert.Contains(data.TemporaryTables, t => t.Id == table.Id && t.Name == "Bar 1");
        }
    }
}
