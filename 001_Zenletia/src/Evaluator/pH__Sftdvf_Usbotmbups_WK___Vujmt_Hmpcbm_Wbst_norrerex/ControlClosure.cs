using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex
{
	using MappingTable = Zenletia.Evaluator.GlobalVars.MappingTable;
	/// <summary>
	/// The values of *advance-control* (id 0) and *statistics-control* (id 1). The rules send them
	/// messages (init-block, advance-block, finish-block, init-file, advance-file, finish-file;
	/// init-statistics with the stats file's path, init-stats, finish-stats) and use no answer;
	/// the objects these stand for (>>advance-control, whose methods are not these messages, and
	/// >>statistics, which no file defines) keep no state the rules read. So each message succeeds,
	/// and init-statistics starts the stats file empty, as the driver expects it written.
	/// </summary>
	public class ControlClosure : ClosureAtom
	{
		private int closureid = 0;

		public ControlClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			if (closureid == 1 && args != Compound.nil && args.car == SymbolConstants.InitStatistics && args.cdr != Compound.nil)
				env.lookupVariable(SymbolConstants.WriteFile).apply(args.cdr.car.cross(Compound.consFunc, ((Sexp)MappingTable.EmptyString).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			return Globals.TRUE;
		}
	}
}
