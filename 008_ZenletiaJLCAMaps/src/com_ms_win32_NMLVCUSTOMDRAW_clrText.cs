/*
 * Handles one call of a Kablok closure. It binds the arguments under z118155 and matches the head
 * of that binding against a functor pattern for m18176 with exactly two arguments. On a match, the
 * first argument is bound to m18172 and the second to z118173 in a frame that is adjoined to the
 * environment. The case body then runs four forced calls to m18160 and returns a value built from
 * the first argument. Subjects that fail the functor pattern go to a fallback returning
 * Compound.nil, and Globals.FALSE is returned if that fails too.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Frames = Zenletia.Kablok.Runtime.evaluator.environments;
using KStreams = Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMLVCUSTOMDRAW_clrText : ClosureAtom
	{
		public com_ms_win32_NMLVCUSTOMDRAW_clrText(Environment env) : base(env)
		{ }
		
		public override KStreams.Flowable apply(Compound args, KStreams.Flowable exp, Globals globals)
		{
			Environment boundEnv = null;
			// The arguments are bound under z118155 so matchArguments can read them back from the
			// returned environment.
			boundEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return matchArguments(boundEnv, globals);
		}
		
		public KStreams.Flowable matchArguments(Environment env, Globals globals)
		{
			// Only the head of the argument list is matched; any further arguments are ignored by
			// both patterns.
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			KStreams.Flowable matched = null;
			Frames.Frame cframe = Frames.PairFrame.nil;
			if((matched = matchFunctorPattern(subject, cframe, env, globals)) != KStreams.KStream.theEmptyStream)
			{
				// Adjoining the matched frame before evaluation is what makes m18172 visible to
				// the lookup in evaluateFunctorCase.
				env = env.adjoin((Frames.Frame)matched.getHead());
				return evaluateFunctorCase(env, globals);
			}
			else 
				if((matched = matchFallbackPattern(subject, Frames.PairFrame.nil, env, globals)) != KStreams.KStream.theEmptyStream)
				{
					env = env.adjoin((Frames.Frame)matched.getHead());
					return Compound.nil;
				}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the given frame unchanged, so it matches whenever that frame is not the empty
		/// stream.
		/// </summary>
		public KStreams.Flowable matchFallbackPattern(Sexp expr, Frames.Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public KStreams.Flowable evaluateFunctorCase(Environment env, Globals globals)
		{
			// Each of the four lines applies m18160 to a one-element list holding one looked-up
			// value, and forceAllSolutions makes the call run now. The results are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120087).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			// Builds the result from the matched first argument: m18162 gets a two-element list of
			// m18178 applied to the value bound to m18172, followed by the constant xxxxx.m20098.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil)), null, globals).cross((KStreams.InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20098).cross((KStreams.InternalFunction)Compound.consFunc, (KStreams.Flowable)(Compound.nil))), null, globals);
		}
		public KStreams.Flowable matchFunctorPattern(Sexp exp, Frames.Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the subject does not fit functor m18176;
			// otherwise its result is cast to Compound, and the cdr is bound as the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStreams.KStream.theEmptyStream;
		}
		public KStreams.Flowable bindFunctorArguments(Compound exp, Frames.Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted. If the list is (a b), the frame binds m18172 to
			// a and z118173 to b; lists of length one or three give the empty stream, so
			// matchArguments falls through to the fallback.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (KStreams.Flowable)exp.car));
				// Advancing exp after each binding makes the next car read the following argument.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (KStreams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStreams.KStream.theEmptyStream;
		}
	}
}
