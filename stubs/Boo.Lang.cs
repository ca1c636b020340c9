// Stand-in for the two parts of the Boo.Lang runtime library that the scripts use (the package is not
// served): Hash, a Hashtable, and RuntimeServices.op_Addition, which joins two strings.
namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable
	{
	}

	namespace Runtime
	{
		public static class RuntimeServices
		{
			public static string op_Addition(string left, string right)
			{
				return left + right;
			}
		}
	}
}
