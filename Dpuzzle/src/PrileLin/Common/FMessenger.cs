/*
 * Declares shared delegate shapes for void and value-returning callbacks, plus a
 * listener-requirement mode.
 */
namespace PrileLin.Common
{
	public delegate void Callback();
	public delegate void Callback<T>(T arg1);
	public delegate void Callback<T, U>(T arg1, U arg2);
	public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);
	public delegate void Callback<T, U, V, W>(T arg1, U arg2, V arg3, W arg4);

	public enum MessengerMode
	{
		DONT_REQUIRE_LISTENER,
		REQUIRE_LISTENER
	}

	/// <summary>
	/// T is the return type, and the argument types follow it, the reverse of Func's order.
	/// </summary>
	public delegate T RCallback<T>();
	public delegate T RCallback<T, U>(U arg1);
	public delegate T RCallback<T, U, V>(U arg1, V arg2);
}
