using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.Settings;
using Xunit;

namespace ZenbeNia.Tests.AppLogic
{
    [Collection("Till")]
    public class MasterXTests
    {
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
            IoC.RegisterSingleton<ISettings, Jobs.Platform.MemorySettings>();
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
