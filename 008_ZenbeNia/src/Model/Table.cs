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

        /// <summary>A table as the XML API's GetTables gives it.</summary>
        public Table(System.Xml.XmlNode node)
            : this(Api.XmlHelper.SafeInnerInt(node, "ID"), Api.XmlHelper.SafeInnerText(node, "Name"), Api.XmlHelper.SafeInnerText(node, "Rect"),
                Api.XmlHelper.SafeInnerInt(node, "Type"), Api.XmlHelper.SafeInnerInt(node, "Page"), Api.XmlHelper.SafeInnerNullableInt(node, "Color"))
        {
        }

        /// <summary>The table's fields as the XML API takes them, the rectangle as "X,Y,Width,Height".</summary>
        public string PostData =>
            "&id=" + ID + "&name=" + System.Uri.EscapeDataString(Name ?? string.Empty) + "&rect=" + X + "," + Y + "," + Width + "," + Height +
            "&type=" + (int)Type + "&page=" + Page + "&color=" + Color;

        public void Add(string accessKey, int? staffId) =>
            ID = int.Parse(AdminApiFunctions.Call(Api.ApiRequest.ApiAction.AddTable, accessKey, staffId, PostData).GetResponseProperty("ID"));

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
            RectangleTable,

            /// <summary>The table editor's name of the plain table.</summary>
            Table = Square
        }
    }
}
