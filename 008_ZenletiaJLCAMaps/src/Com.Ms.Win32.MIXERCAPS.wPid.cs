/*
 * Implements a callable closure that matches its argument against a functor pattern taking exactly
 * two arguments and, on a match, evaluates one fixed rule. apply binds the incoming argument list
 * under xxxx.m12756 in a fresh environment, and Dispatch takes the head of that list. Dispatch
 * tries MatchFunctorPattern first and MatchFallback second. A successful match returns a frame
 * that is adjoined to the environment, so ApplyFirstRule can look up the names it bound. If only
 * the fallback matches, the result is an empty list; if neither matches, it is Globals.FALSE.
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
    public class com_ms_win32_MIXERCAPS_wPid:ClosureAtom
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
				Sexp ca57_10;
				Flowable PT57L11an;
				Frame cframe;
				
				ca57_10 = (env.lookupVariable(xxxx.m12756).getHead());
				cframe = PairFrame.nil;
				// Match results are compared by reference with the shared empty-stream sentinel;
				// any other result is a stream whose head is the frame of bindings.
				if ((object) (PT57L11an = (MatchFunctorPattern(ca57_10, cframe, env, globals))) != (object)KStream.theEmptyStream)
				{
					// Adjoining the frame makes the names bound by BindFunctorArguments visible to
					// the lookups in ApplyFirstRule.
					env = env.adjoin((Frame) (PT57L11an.getHead()));
					return ApplyFirstRule(env, globals);
				}
				else
				{
					if ((object) (PT57L11an = (MatchFallback(ca57_10, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) (PT57L11an.getHead()));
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
			
			// This call runs only for its effect: forceAllSolutions drives it to completion, and
			// its result is discarded before the returned expression is built.
			env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m17956).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// The value bound to z112773 is wrapped in a one-element list and passed to z112779.
			// That result and the constant xxxxx.z16989 form a two-element list, which is passed
			// to z112763 to give the return value.
			return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply((env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) (((Sexp) xxxxx.z16989).cross(Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
		}
		public  Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// A null result from wfeFunctorCheckExpression means the expression is not the
				// z112777 functor; otherwise its cdr is the functor's argument list.
				if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z112777)) != null)
				{
					return BindFunctorArguments(((Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public  Flowable BindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Exactly two arguments are required: for (f a b), a is bound to z112773 and b to
			// m12774, while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z112773, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m12774, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public com_ms_win32_MIXERCAPS_wPid(Environment env):base(env)
		{
		}
	}
}
