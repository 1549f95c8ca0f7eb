/*
 * One status step, with the local time it was taken.
 */
namespace Obsalin
{
	using System;

	public class Log
	{
		public DateTime Time { get; set; }
		public string Message { get; set; }
	}
}
