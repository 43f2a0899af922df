/*
 * Translates one matched expression. apply binds its arguments to a pattern variable, and
 * evaluateClauses tries a two-argument functor pattern. On success it adjoins the captured
 * bindings, so translateFieldAccess can build the result from functions looked up in the
 * environment. Anything else yields Compound.nil. Matchers signal failure by returning
 * KStream.theEmptyStream, which callers compare by reference.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.matcher;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using xxxx = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
	using xxxxx = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

	public class com_ms_win32_MINIMIZEDMETRICS_iHorzGap:ClosureAtom
	{
		public com_ms_win32_MINIMIZEDMETRICS_iHorzGap(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(xxxx.m12756, args, env);
			return evaluateClauses(matchEnv, globals);
		}
		public Flowable evaluateClauses(Environment env, Globals globals)
		{
			Sexp argument = env.lookupVariable(xxxx.m12756).getHead();
			Flowable match = null;
			// Each clause starts from the empty PairFrame.nil, so a failed match leaves no
			// bindings behind for the next clause.
			if ((object)(match = matchFieldAccess(argument, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Adjoining must come before translation, since translateFieldAccess reads
				// xxxx.z112773 from this frame.
				env = env.adjoin((Frame)(Object)match.getHead());
				return translateFieldAccess(env, globals);
			}
			else if ((object)(match = matchAny(argument, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(Object)match.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable translateFieldAccess(Environment env, Globals globals)
		{
			// This call runs only for its effects: every solution is forced and the result is
			// dropped.
			env.lookupVariable(xxxx.z112761).apply(((Flowable)(env.lookupVariable(xxxx.z117699).cross((InternalFunction)(object)Compound.consFunc, (Flowable)Compound.nil))), null, globals).forceAllSolutions();
			// The result is xxxx.z112763 applied to a list of xxxx.z112779's value for the first
			// argument, followed by the constant xxxxx.z117729.
			return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(((Flowable)(env.lookupVariable(xxxx.z112773).cross((InternalFunction)(object)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)(object)Compound.consFunc, ((Sexp)(xxxxx.z117729).cross((InternalFunction)(object)Compound.consFunc, (Flowable)Compound.nil))), null, globals);
		}
		public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z112777)) != null)return matchFieldAccessArguments(((Compound)(Object)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable matchFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For an expression headed by xxxx.z112777 with arguments a and b, a binds to
			// xxxx.z112773 and b to xxxx.m12774. Any other argument count gives the empty stream.
			if (exp.Length() == 2)
			{
				{
					cframe = cframe.addBinding(new Binding(xxxx.z112773, (Flowable)exp.car));
					exp = exp.cdr;
				}
				{
					cframe = cframe.addBinding(new Binding(xxxx.m12774, (Flowable)exp.car));
					exp = exp.cdr;
				}
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
