/*
 * Binds the incoming arguments under z118155 and accepts the head of that value only if
 * WfeHelper's functor check against m18176 passes and exactly two arguments follow. The arguments
 * are bound to m18172 and z118173 in a fresh frame, which is adjoined to the environment.
 * Translate then forces two m18160 calls and returns m18162 applied to the constant xxxxx.z13689
 * and to m18178 of the first argument. A failed match falls to MatchFallback, which yields
 * Compound.nil, or Globals.FALSE when its frame is the empty stream.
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
	public class com_ms_win32_NMTCKEYDOWN_flags : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_NMTCKEYDOWN_flags(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// Evaluate reads the arguments back under z118155 from the environment that
			// MUtils.mmpat returns.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Evaluate(newEnv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable cframe2 = null;
			Frame cframe = PairFrame.nil;
			// The matched frame is adjoined first because Translate reads m18172 from env, and
			// only MatchArguments binds it.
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
		/// Returns the frame it is given unchanged, so the fallback branch in Evaluate is chosen
		/// whenever that frame is not KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Translate(Environment env, Globals globals)
		{
			// forceAllSolutions drains each m18160 call so its effects complete in order, z120581
			// and then m19306, before the return value is built; both results are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120581).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;;
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;;
			// m18178 is applied to the first matched argument, and its result is paired with the
			// constant xxxxx.z13689 as the two-element list given to m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z13689.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means no match, so the empty stream is returned.
			// Otherwise only the argument list, the cdr, goes on to MatchArguments.
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))) != null) return MatchArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. With arguments a and b, a is bound to m18172 and
			// b to z118173, while any other count gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)(exp.car))));
				exp = (Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				// Advancing exp to its cdr after the first binding makes car the second argument,
				// and the last advance leaves exp empty for a two-argument call.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)(exp.car))));
				exp = (Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
