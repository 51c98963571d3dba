/// <summary>
/// Pairs a drop number with its rate, which is kept as a string.
/// </summary>
public class DropRate
{
	public int drop;
	public string rate;
}
