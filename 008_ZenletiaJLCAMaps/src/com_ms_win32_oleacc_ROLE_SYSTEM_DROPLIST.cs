/*
 * Checks a call against one functor pattern and turns a match into a rewritten expression. apply
 * binds the call's arguments under z118155, and EvaluateRule reads the head of that binding. The
 * head goes through MatchFunctor, then MatchArguments, and the frame they build is adjoined to the
 * environment. Rewrite then uses that environment to assemble a result around the constant
 * z123439.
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
	
	public class com_ms_win32_oleacc_ROLE_SYSTEM_DROPLIST : ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_DROPLIST(Environment env):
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
			// The functor pattern is tried before the MatchAny fallback. A full match returns the
			// rewrite, the fallback returns Compound.nil, and when neither matches the result is
			// FALSE.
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
		/// The frame passed in is returned as is, so this fallback accepts any head unless that
		/// frame is the empty stream.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Both calls below are forced to all solutions with their results discarded, before
			// the returned value is built. The second call takes the first matched argument,
			// m18172, as a one-element list.
			env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Evaluates m18164 with no arguments and feeds that to z118163. That result is consed
			// in front of a list holding z123439, and m18162 is applied to the list.
			return env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123439).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the functor check gives null, the head carries another functor, and the empty
			// stream signals no match.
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
			// Requires exactly two arguments: the first is bound to m18172, the second to z118173.
			// Any other count, such as 3, returns the empty stream.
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
