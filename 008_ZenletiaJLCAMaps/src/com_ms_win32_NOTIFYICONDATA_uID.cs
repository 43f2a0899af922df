/*
 * Matches an expression headed by functor m18176 with exactly two arguments and, on a match,
 * builds its result by calling functions looked up in the environment. apply binds the incoming
 * arguments to z118155 in an environment built on the closure's own env. dispatch then takes the
 * head of that value and tries the functor pattern before the default pattern. A functor match
 * adds a frame binding m18172 and z118173, and then applyMatchedRule runs m18160 before returning
 * the result of m18162.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NOTIFYICONDATA_uID : ClosureAtom
	{
		public com_ms_win32_NOTIFYICONDATA_uID(Environment env) : 
			base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return this.dispatch(env, globals);
		}
		public Flowable dispatch(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Patterns are tried in order: the default is tried only if the functor pattern yields
			// KStream.theEmptyStream, and Globals.FALSE comes back only when both yield it.
			if((res = this.matchFunctorPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the result stream is the bindings frame; adjoining it is what lets
				// applyMatchedRule find m18172 by lookup.
				env = env.adjoin((Frame)res.getHead());
				return this.applyMatchedRule(env, globals);
			}
			else
				if((res = this.matchDefaultPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The default branch runs no rule and answers Compound.nil.
				env = env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given unchanged, so it fails only when that frame is
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable matchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable applyMatchedRule(Environment env, Globals globals)
		{
			// The value of z121211 is combined via cross with Compound.consFunc and Compound.nil
			// into the argument list for m18160. forceAllSolutions draws out all of that call's
			// solutions before the returned value is built, and they are not kept.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121211).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Result is m18162 applied to two arguments: m18178 called on the bound m18172,
			// followed by the constant m21288.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21288).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable matchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp does not fit functor m18176;
			// otherwise the cdr of what it returns is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return this.bindFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable bindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For arguments (a b), m18172 is bound to a and z118173 to b; one or three arguments
			// give KStream.theEmptyStream, so the match fails.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
