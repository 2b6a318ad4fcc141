/*
 * Converts a local Table into the shared Public.Model.Table. It keeps the ID, colour, name and
 * page, packs position and size into one comma-separated rect string, and reduces the local shapes
 * to square or round.
 */
using System;

namespace ZenbeNia.Legacy.BusinessLogic.Mapping
{
	public static class TableMapping
	{
		internal static Public.Model.Table Map(Table table)
		{
			return new Public.Model.Table(table.ID)
			{
				Color = table.Color,
				Name = table.Name,
				Page = table.Page,
				Type = Map(table.Type),
				Rect = MapRect(table)
			};
		}

		private static string MapRect(Table table)
		{
			// The order is X, Y, Width, Height, so X 10, Y 20, width 80, height 40 gives
			// "10,20,80,40".
			return $"{table.X},{table.Y},{table.Width},{table.Height}";
		}

		private static Public.Model.TableType Map(Table.TableType type)
		{
			switch (type)
			{
				case Table.TableType.Square: return Public.Model.TableType.Square;
				case Table.TableType.Circle: return Public.Model.TableType.Round;
				// The shared model has no octagon, diagonal, polygon or poster shape: they go over as square tables.
				case Table.TableType.OctUp: return Public.Model.TableType.Square;
				case Table.TableType.OctDown: return Public.Model.TableType.Square;
				case Table.TableType.OctLeft: return Public.Model.TableType.Square;
				case Table.TableType.OctRight: return Public.Model.TableType.Square;
				case Table.TableType.DiagSquare: return Public.Model.TableType.Square;
				case Table.TableType.Polygon: return Public.Model.TableType.Square;
				case Table.TableType.Poster: return Public.Model.TableType.Square;
				// Any other value, such as an integer cast to the enum without a named member,
				// throws NotSupportedException.
				default:
					throw new NotSupportedException($"Unknown table type {type}");
			}
		}
	}
}
