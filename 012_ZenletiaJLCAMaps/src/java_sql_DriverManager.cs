/*
 * Tries two clauses on the head of the arguments bound under m42040, using only the first frame of
 * whichever matches. Each clause method returns its given frame without reading the expression, so
 * no bindings are added. If the first clause gives a non-empty stream the result is the value
 * bound to m42062; if only the second does, the result is nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class java_sql_DriverManager : ClosureAtom
	{
		public java_sql_DriverManager(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// The clauses read from this extended environment, not from the closure's own env.
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
			return this.z145333(matched, globals);
		}
		public Flowable z145333(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable posSol = null;
			Frame cframe = PairFrame.nil;
			if((posSol = this.m45334(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) posSol.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else if((posSol = this.z145335(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) posSol.getHead());
				return Compound.nil;
			}
			
			// Returned only when both clauses give the empty stream.
			return Globals.FALSE;
		}
		public Flowable z145335(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m45334(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
	}
}
