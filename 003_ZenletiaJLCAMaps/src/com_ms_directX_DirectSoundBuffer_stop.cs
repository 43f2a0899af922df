/*
 * Rewrites a matched expression through a chain of pattern tests, each returning a binding frame
 * on success or KStream.theEmptyStream on failure. apply binds the incoming arguments into an
 * environment, and evaluate reads the bound expression back out of it. evaluate then tries three
 * patterns in a fixed order: a one-argument call wrapping a two-field target, a call with no
 * arguments, and a catch-all. On a match, the frame is adjoined to the environment and the result
 * is built by applying closures looked up in that environment; the catch-all yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	
	/// <summary>
	/// Closure whose rewriting rules are encoded in the matcher methods below; env is passed to the
	/// base ClosureAtom.
	/// </summary>
	public class com_ms_directX_DirectSoundBuffer_stop:ClosureAtom
	{
		
		/// <summary>*
		/// 	 * Creates a new {@code com_ms_directX_DirectSoundBuffer_stop}.
		/// 	 * 
		/// 	 * @param env the {@link Environment}
		/// 	 
		/// </summary>
		public com_ms_directX_DirectSoundBuffer_stop(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Binds args against the pattern named z138399 in the closure's own environment, then
		/// delegates to evaluate with the extended environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment compilerVar12 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, env);
			return evaluate(compilerVar12, globals);
		}
		
		
		public Flowable evaluate(Environment env, Globals globals)
		{
			// The expression to rewrite is the head of whatever mmpat bound to z138399, so apply
			// must run first for this lookup to succeed.
			Sexp exp_f_sp0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
			Flowable findex_f_sp0 = null;
			// Every pattern starts from the empty frame PairFrame.nil, so bindings never leak
			// between the alternatives tried below.
			Frame tempFrame_f_sp0 = PairFrame.nil;
			// Order matters: the stop-call form is tested before the bare form, and matchAny is
			// tested last because it accepts anything.
			if ((findex_f_sp0 = matchStopCall(exp_f_sp0, tempFrame_f_sp0, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes z138411 and m38412 visible to the lookups on the next
				// line.
				env = env.adjoin((Frame) findex_f_sp0.getHead());
				// Applies z138421 to the bound target, pairs that result with constant m39674 as
				// the arguments to m38420, then passes that result and z138423 applied to nil as
				// the two arguments to z138419.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m39674).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else
			{
				Flowable findex_f_sp1 = null;
				if ((findex_f_sp1 = matchBareCall(exp_f_sp0, tempFrame_f_sp0, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) findex_f_sp1.getHead());
					// Calls z138427 with five arguments: FALSE, m38428 applied to the results of
					// z138429 and m38430, constant m39674, z138431's result, and z138403 applied
					// to constant m7352.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m39674).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
				}
				else
				{
					Flowable findex_f_sp2;
					if ((findex_f_sp2 = matchAny(exp_f_sp0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) findex_f_sp2.getHead());
						return Compound.nil;
					}
					else
						return Globals.FALSE;
				}
			}
		}
		
		/// <summary>
		/// Matches any expression without adding bindings by returning the incoming frame
		/// unchanged.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		/// <summary>
		/// Succeeds only when exp has functor m38426 and its argument list is empty, for example a
		/// call with no operands.
		/// </summary>
		public Flowable matchBareCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
				return matchBareCallArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable matchBareCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Checks for functor m38418, then hands the argument list to matchStopCallArgs.
		/// </summary>
		public Flowable matchStopCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
				return matchStopCallArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable matchStopCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: an empty list or a list of two or more fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return matchTarget(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable matchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The single argument must itself be a compound with functor z138415.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
				return matchTargetArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable matchTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two fields are accepted; for fields (a b), z138411 is bound to a and m38412
			// to b, while three fields return the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
