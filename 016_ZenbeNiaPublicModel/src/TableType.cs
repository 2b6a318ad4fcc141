namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// Square is 0. Temp, TempCompleted and Desk take 6, 7 and 8.
    /// </summary>
    public enum TableType
    {
        //Draw these in shape of table, not a block square
        Square,
        Round,

        //Draw these in block square
        Door,
        Chair,

        //Draw these as thick lines
        WallHorizontal,
        WallVertical,
        Temp, 
        TempCompleted,
        Desk,
        Takeaway,
        SaleTransferTo,
        ClosedArea,
        Tablet,
        wall,
        windowWall,
        customInteractive,
        circle
    }
}
