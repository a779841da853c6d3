/*
 * Exception type offering only the three standard constructors, adding no state.
 */
using System;

public class CommonCADWrapperEx:Exception
{
	public CommonCADWrapperEx()
	{
	}
	public CommonCADWrapperEx(string message) : base(message) { }
	public CommonCADWrapperEx(string message, Exception inner) : base(message, inner) { }
}
