// The example host (being written).
internal static class Program
{
	private static void Main(string[] args)
	{
	}
}
