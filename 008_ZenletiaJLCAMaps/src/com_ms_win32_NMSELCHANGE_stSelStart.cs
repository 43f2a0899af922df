/*
 * Binds the incoming arguments into the closure environment under z118155 and matches the head of
 * that value. A match needs a compound whose functor passes WfeHelper's check against m18176 and
 * which has exactly two arguments. On a match the two arguments are bound to m18172 and z118173 in
 * a new frame, and that frame is adjoined to the environment. Translate then forces three m18160
 * calls for their effects and builds the result from m18162 and m18178. Otherwise the fallback
 * path returns Compound.nil, or Globals.FALSE when the fallback frame is the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	public class com_ms_win32_NMSELCHANGE_stSelStart : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_NMSELCHANGE_stSelStart(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// The environment returned by MUtils.mmpat is used in place of the closure's own for
			// this call, and Evaluate reads the arguments back from it under z118155.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Evaluate(newEnv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable cframe2 = null;
			Frame cframe = PairFrame.nil;
			// The matched frame must be adjoined before Translate runs, because Translate looks up
			// m18172, which only MatchArguments binds.
			if ((cframe2 = MatchPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)cframe2.getHead());
				return Translate(env, globals);
			}
			else if ((cframe2 = MatchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)cframe2.getHead());
				return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given unchanged, so Evaluate takes the fallback branch whenever
		/// that frame is not KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Translate(Environment env, Globals globals)
		{
			// Each m18160 call gets one argument consed onto Compound.nil. forceAllSolutions
			// drains every result, so the effects happen now and in this order before the return
			// value is built, and the results are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120533).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;;
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;;
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;;
			// The first matched argument, bound to m18172, goes through m18178. That result and
			// the constant xxxxx.m20572 form the two-element list passed to m18162, whose result
			// is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20572.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the functor check passes, the argument list (the cdr of the checked compound)
			// is matched next. A null from the check ends the match with the empty stream.
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))) != null) return MatchArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For arguments a and b, a is bound to m18172 and
			// b to z118173, while one or three arguments yield the empty stream.
			if (exp.Length() == 2)
			{
				// addBinding returns the frame to keep, so each result is reassigned to cframe
				// before the next binding is added.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)(exp.car))));
				exp = (Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)(exp.car))));
				exp = (Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
