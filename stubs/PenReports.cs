// Part of the stand-in pads (stubs/ralleNix, stubs/Topaz): their pen reports come from standard
// input, one "x y sw" line each (sw 0 = pen up); blank lines and lines starting with # are skipped.
using System;
using System.Threading;

namespace Stubs
{
	internal static class PenReports
	{
		/// <summary>
		/// Reads the reports on a background thread and hands each to report on the thread that
		/// called this, as the pad's events arrive. End of input ends the reports.
		/// </summary>
		public static void Start(Action<int, int, int> report)
		{
			SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
			var reader = new Thread(() => {
				string line;
				while ((line = Console.In.ReadLine()) != null) {
					string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					if (fields.Length != 3 || fields[0].StartsWith("#")) {
						continue;
					}
					int x = int.Parse(fields[0]), y = int.Parse(fields[1]), sw = int.Parse(fields[2]);
					context.Post(state => report(x, y, sw), null);
				}
			}) { IsBackground = true };
			reader.Start();
		}
	}
}
