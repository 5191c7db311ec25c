/// <summary>
/// Selects the MM billing operation for mmHandle; only order_n is forwarded to Java.
/// </summary>
public enum mmFunc
{
		order_n = 0,
		order_time = 1,
		query = 2,
		unsubscribe = 3
}
