/*
 * Runs a Host on the console, reading commands from standard input.
 */
using System;

namespace Example
{
	public static class Program
	{
		public static void Main()
		{
			new Host(Console.Out).Run(Console.In);
		}
	}
}
