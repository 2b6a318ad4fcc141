/*
 * Writes one rename-table message into a memory stream with SendMessage and reads it back with
 * ReadMessage. It checks that the message type and the JSON payload come back intact, that reading
 * an exhausted stream gives null, and that a frame cut short throws.
 */
using System.IO;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using Xunit;

namespace ZenbeNia.Tests.AppLogic
{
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
            // The position now sits just past the one full message, so a further read must give
            // null rather than throw.
            Assert.Null(MasterMessage.ReadMessage(stream));
            // Dropping the last byte leaves the only frame incomplete, and ReadMessage must throw
            // EndOfStreamException instead of returning null or a partial message.
            stream.SetLength(length - 1);
            stream.Position = 0;
            Assert.Throws<EndOfStreamException>(() => MasterMessage.ReadMessage(stream));
        }
    }
}
