/// <summary>
/// Keys for the three purchase items mapped to pay codes by the controller.
/// </summary>
public enum ItemId
{
		item1 = 0,
		item2 = 1,
		item3 = 2
}
