using System.Globalization;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// A table on the floor plan. Rect holds its place on its page as "X,Y,Width,Height".
    /// </summary>
    public class Table : EntityBase
    {
        public Table(int id) : base(id)
        {
        }

        public string Name { get; set; }
        public TableType Type { get; set; }
        public int? Color { get; set; }
        public int Page { get; set; }
        public string Rect { get; set; }
        public int? StoreId { get; set; }

        /// <summary>
        /// An empty or unreadable Rect gives an empty rectangle at 0,0.
        /// </summary>
        public TableRect GetRect()
        {
            var parts = (Rect ?? string.Empty).Split(',');
            var values = new int[4];
            for (var i = 0; i < values.Length && parts.Length == 4; i++)
                int.TryParse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out values[i]);
            return new TableRect { X = values[0], Y = values[1], Width = values[2], Height = values[3] };
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A rectangle on a floor plan or screen, in whole units.
    /// </summary>
    public class TableRect
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Right => X + Width;
        public int Bottom => Y + Height;
    }
}
