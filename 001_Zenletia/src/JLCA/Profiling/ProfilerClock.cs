using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Profiling
{
	/// <summary>
	/// The profiler's clocks, which no file of the first commit defines (thin evidence, from the
	/// callers alone). Id 0 (m150) answers the milliseconds elapsed: reset keeps two of them
	/// (z1149, z1151) and the results subtract the start from it with m160. Id 1 (m152) answers the
	/// time since its last call, written as the four fields, split by m172, that m164 parses into a
	/// block's record: day (counted from 1, as a date's), hours, minutes, seconds.
	/// </summary>
	public class ProfilerClock : ClosureAtom
	{
		private int closureid = 0;
		private static System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
		private static long lap = 0;

		public ProfilerClock(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			if ((object)args != (object)Compound.nil)
				return Fail(exp);
			long now = watch.ElapsedTicks * System.TimeSpan.TicksPerSecond / System.Diagnostics.Stopwatch.Frequency;
			if (closureid == 0)
				return new IntegerAtom((int)(now / System.TimeSpan.TicksPerMillisecond));
			long elapsed = now - lap;
			lap = now;
			return new StringAtom(new System.DateTime(elapsed).ToString("d:H:m:s.fff", System.Globalization.CultureInfo.InvariantCulture));
		}
	}
}
