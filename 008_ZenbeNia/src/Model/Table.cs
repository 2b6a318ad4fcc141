namespace ZenbeNia
{
    /// <summary>
    /// A table of the older till's floor plan: its place and size on its page, its shape and whether an order
    /// sits on it.
    /// </summary>
    public class Table
    {
        public Table()
        {
        }

        /// <summary>A table as the newer back office gives it: the rectangle is "X,Y,Width,Height".</summary>
        public Table(int id, string name, string rect, int type, int page, int? color)
        {
            ID = id;
            Name = name;
            Type = (TableType)type;
            Page = page;
            Color = color;
            var r = (rect ?? string.Empty).Split(',');
            if (r.Length == 4)
            {
                X = int.Parse(r[0]);
                Y = int.Parse(r[1]);
                Width = int.Parse(r[2]);
                Height = int.Parse(r[3]);
            }
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public int? Color { get; set; }

        /// <summary>The state of the table's order, as the tables master reports it.</summary>
        public bool HasItems { get; set; }
        public bool Locked { get; set; }
        public bool ShowCheck { get; set; }
        public byte? GuestCount { get; set; }
        public decimal TotalAmount { get; set; }
        public int Page { get; set; }
        public TableType Type { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public override string ToString() => Name;

        public enum TableType
        {
            Square,
            Circle,
            OctUp,
            OctDown,
            OctLeft,
            OctRight,
            DiagSquare,
            Polygon,
            Poster,
            Temp,
            HorizontalWall,
            VerticalWall,
            Desk,
            Image,
            Label,
            Empty,
            Seat,
            NonClickableType,
            ParkTheBench,
            RestaurantEftposRegister,
            Progress,
            Close,
            Takeaway,
            RectangleTable
        }
    }
}
