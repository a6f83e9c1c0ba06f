// Stand-in for Unity's AOT.MonoPInvokeCallbackAttribute, which marks static methods that native
// code calls back under Mono's ahead-of-time compiler. .NET needs no such mark, so it only exists.
using System;

namespace AOT
{
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}
}
