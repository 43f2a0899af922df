/*
 * Matches an expression headed by functor m18176 with two arguments and emits its translation.
 * apply binds the argument list under z118155. Dispatch takes the head of that value and, on a
 * match, adjoins a frame that holds the first argument as m18172 and the second as z118173.
 * EmitTranslation performs two forced calls and then returns what m18162 produces. A non-matching
 * head is caught by MatchAny, and the result is Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{

	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	public class com_ms_win32_oleacc_DISPID_ACC_LOCATION:ClosureAtom
	{
		public com_ms_win32_oleacc_DISPID_ACC_LOCATION(Environment env):base(env)
		{
		}
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment parms_env = null;
			// mmpat binds args to pattern z118155 in the captured env; Dispatch receives the
			// extended environment it returns.
			parms_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Dispatch(parms_env, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			
			Flowable d_var = null;
			Frame frame = PairFrame.nil;
			
			// When the match succeeds, the head of the returned stream is the frame of argument
			// bindings; it is adjoined so that m18172 and z118173 resolve in EmitTranslation.
			if ((d_var = MatchFunctor(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) d_var.getHead());
				
				return EmitTranslation(env, globals);
			}
			else if ((d_var = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Because MatchAny returns the PairFrame.nil it receives, every non-matching head
				// yields Compound.nil, unless that frame equals KStream.theEmptyStream, in which
				// case Globals.FALSE is returned.
				env = env.adjoin((Frame) d_var.getHead());
				
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This fails with the empty stream unless there are exactly two arguments, so a
			// single-argument call is not translated here.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EmitTranslation(Environment env, Globals globals)
		{
			// This passes the value of m22328 as a one-element list to m18160, and
			// forceAllSolutions evaluates it fully before the following line runs.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// This passes the first argument, m18172, to m21538 the same way, forced before the
			// return value is computed.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// This returns m18162 applied to z118163's result on m18164's no-argument result, with
			// the constant z122449 as the second element.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122449.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	}
}
