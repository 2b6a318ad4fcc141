namespace ZenbeNia
{
    /// <summary>
    /// A table of the older till's floor plan: its place and size on its page, its shape and whether an order
    /// sits on it.
    /// </summary>
    public class Table
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Color { get; set; }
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
            Takeaway
        }
    }
}
