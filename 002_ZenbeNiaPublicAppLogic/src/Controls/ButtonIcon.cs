/*
 * Lists the icons a button can show, as plain enum values with no image data attached.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public enum ButtonIcon
	{
		/// <summary>
		/// Members have no explicit values, so each number follows declaration order, starting from
		/// zero; inserting or reordering a member shifts the value of every later one.
		/// </summary>
		Trash,
		Note,
		Info,
		TakeAway,

		TerminalConnect,

		Ellipsis,
		Eftpos,
		Printer,
		PriceTag,
		Calendar,
		New,
		Tick,
		Watch,
		Shipped,
		TickCircle,
		Close,
		Hash,
		User,
		Future,
		Parking,
		Search,
		Payments,
		Sales,
		PickUp,
		Recall,

		Table,
		Copy,
		Swap,
		Transfer,
		Unlock,
		Moon,
		Sun,

		LightOn,
		View,
		Clock,
		Warning,
		Cross,
		Cash,
		CrossCircle,
		NoteAdd,
		CustomerAdd,

		Discount,
		Spinner,
		Error,
		Add,

		Edit,
		Quantity,
		CheckList,

		Merge,

		Rename,
		Cutlery,
		RaiseHand,

		// The Android till's own icons
		Barcode,
		Bluetooth,
		Book,
		Calculator,
		Camera,
		Clear,
		Contact,
		DayMenu,
		Dollar,
		Download,
		Email,
		Key,
		Location,
		Login,
		Logout,
		Lookup,
		Manager,
		Message,
		Money,
		NextDay,
		Numpad,
		Options,
		PreviousDay,
		Quote,
		Refresh,
		Save,
		Sent,
		Server,
		Settings,
		Signature,
		Sync,
		Take,
		Void
	}
}
