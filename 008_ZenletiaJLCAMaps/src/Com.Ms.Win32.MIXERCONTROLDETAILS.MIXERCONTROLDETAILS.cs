/*
 * Implements a callable closure that accepts a functor with exactly one argument, binds that
 * argument and evaluates a single nested rule. apply places the argument list under xxxx.m12756 in
 * a new environment, and Dispatch matches the list's head. MatchFunctorPattern checks the functor
 * and delegates to BindFunctorArgument, which produces the frame. That frame is adjoined to the
 * environment before ApplyFirstRule runs. If the pattern does not match, the fallback yields an
 * empty list, and Globals.FALSE results when neither path matches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{

	/// <summary>
	/// Closure for function code.
	/// </summary>
    public class com_ms_win32_MIXERCONTROLDETAILS_MIXERCONTROLDETAILS:ClosureAtom
    {
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment menv;
			
			
			// The environment must be extended with the call to make the match and avoid side-effects.
			menv = MUtils.mmpat(xxxx.m12756, args, env);
			return Dispatch(menv, globals);
		}
		public  Flowable Dispatch(Environment env, Globals globals)
		{
			{
				Sexp ca184_123;
				Flowable PT184L124an;
				Frame cframe;
				
				ca184_123 = (env.lookupVariable(xxxx.m12756).getHead());
				cframe = PairFrame.nil;
				// The empty-stream sentinel is compared by reference, so only that exact object
				// counts as a failed match.
				if ((object) (PT184L124an = (MatchFunctorPattern(ca184_123, cframe, env, globals))) != (object)KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (PT184L124an.getHead()));
					return ApplyFirstRule(env, globals);
				}
				else
				{
					if ((object) (PT184L124an = (MatchFallback(ca184_123, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) (PT184L124an.getHead()));
						return Compound.nil;
					}
					else
					{
						return Globals.FALSE;
					}
				}
			}
		}
		
		public  Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		public  Flowable ApplyFirstRule(Environment env, Globals globals)
		{
			
			// This call runs first and only for its effect; forceAllSolutions evaluates it fully
			// and its value is dropped.
			env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z118031).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Evaluated from the inside out. z112765 is called with no arguments, and its result
			// is wrapped in a list for m12764. That result is paired with the constant
			// xxxxx.m18032 for z112763. The z112763 value and the no-argument result of z112793
			// form a two-element list for m12792. The m12792 result is passed alone to z112791,
			// whose value is returned.
			return env.lookupVariable(xxxx.z112791).apply(env.lookupVariable(xxxx.m12792).apply(env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.m12764).apply(env.lookupVariable(xxxx.z112765).apply(((Compound) (Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) (((Sexp) xxxxx.m18032).cross(Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) (env.lookupVariable(xxxx.z112793).apply(((Compound) (Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
		}
		public  Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// wfeFunctorCheckExpression gives null when the expression is not the z112789
				// functor; otherwise the cdr of its result is the argument list.
				if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z112789)) != null)
				{
					return BindFunctorArgument(((Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public  Flowable BindFunctorArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The argument list must be non-empty and its cdr must be the nil singleton. For
			// example, (f a) binds a to m12774, while (f) or (f a b) give the empty stream.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m12774, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public com_ms_win32_MIXERCONTROLDETAILS_MIXERCONTROLDETAILS(Environment env):base(env)
		{
		}
	}
}
