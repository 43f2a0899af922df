/*
 * Translates one matched expression. apply binds the arguments to a pattern variable, and
 * evaluateClauses checks them against a functor form with two arguments. When that matches, the
 * captured bindings are adjoined, and translateFieldAccess computes the result from functions
 * found in the environment. Other input gives Compound.nil. Failure in a matcher is the
 * KStream.theEmptyStream object, compared by reference.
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

	public class com_ms_win32_MINIMIZEDMETRICS_iWidth:ClosureAtom
	{
		public com_ms_win32_MINIMIZEDMETRICS_iWidth(Environment env):base(env)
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
			// Matching begins from the empty PairFrame.nil for each clause, so a failed first
			// clause contributes no bindings.
			if ((object)(match = matchFieldAccess(argument, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// The adjoin has to happen before translation, since translateFieldAccess needs
				// xxxx.z112773 from the matched frame.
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
			// This call's solutions are all forced for their effects, and its return value is
			// thrown away.
			env.lookupVariable(xxxx.z112761).apply(((Flowable)(env.lookupVariable(xxxx.z117699).cross((InternalFunction)(object)Compound.consFunc, (Flowable)Compound.nil))), null, globals).forceAllSolutions();
			// The result comes from xxxx.z112763 applied to a list of xxxx.z112779's value for the
			// first argument, followed by the constant xxxxx.z117749.
			return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(((Flowable)(env.lookupVariable(xxxx.z112773).cross((InternalFunction)(object)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)(object)Compound.consFunc, ((Sexp)(xxxxx.z117749).cross((InternalFunction)(object)Compound.consFunc, (Flowable)Compound.nil))), null, globals);
		}
		public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z112777)) != null)return matchFieldAccessArguments(((Compound)(Object)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable matchFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For an expression headed by xxxx.z112777 with arguments a and b, a goes to
			// xxxx.z112773 and b to xxxx.m12774. Any other count yields the empty stream.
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
