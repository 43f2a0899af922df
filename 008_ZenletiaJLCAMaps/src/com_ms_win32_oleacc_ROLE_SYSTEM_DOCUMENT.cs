/*
 * Recognises one functor pattern in a call and rewrites a match into a new expression. apply
 * stores the incoming arguments under z118155. EvaluateRule takes the head of that binding and
 * checks it with MatchFunctor, which passes the argument list to MatchArguments. The returned
 * frame is adjoined to the environment, and Rewrite then produces a result whose fixed part is the
 * constant z123429.
 */
namespace Zenletia.JLCA.Maps
{
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.matcher;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	
	public class com_ms_win32_oleacc_ROLE_SYSTEM_DOCUMENT : ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_DOCUMENT(Environment env):
			base(env)
		{
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound;
			bound = MUtils.mmpat(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return EvaluateRule(bound, globals);
		}

        public Flowable EvaluateRule(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable xS = null;
			Frame cframe = PairFrame.nil;
			// Matching stops at the first branch that does not return the empty stream. A full
			// match rewrites, the MatchAny fallback returns Compound.nil, and anything else
			// returns FALSE.
			if ((xS = MatchFunctor(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) xS.getHead());



				return Rewrite(env, globals);
			}
			 else if ((xS = MatchAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {;
				env = env.adjoin((Frame) xS.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Hands back the frame it was given, so the fallback succeeds for any head as long as that
		/// frame is not the empty stream.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Each of these calls forces every solution and drops the result, and both run before
			// the returned call. The second passes the bound first argument, m18172.
			env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The innermost call is m18164 with no arguments. Its value goes to z118163, is consed
			// onto a list containing z123429, and that list is applied to m18162.
			return env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123429).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null when the head's functor is not m18176, and that
			// becomes the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
			{
				return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a two-element argument list matches, binding m18172 then z118173 in that order.
			// A list of length 1 or 3 gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
