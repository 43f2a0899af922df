/*
 * Implements one rewrite rule as a closure: apply matches the argument list against the pattern in
 * z118155, and m21940 tries to take apart the head of that binding. For a head shaped like (m18188
 * (m18176 a b) c d), the chain z121945 → m21944 → z121943 → m21942 binds a and b. A flatmap
 * continuation then re-enters through call with label 0, and z121941 binds c and d. Each step
 * either returns a frame with added bindings or returns KStream.theEmptyStream to mean "no match".
 * On a match, the frame is adjoined to the environment and m21946 builds the output from the bound
 * variables; otherwise a fallback clause answers.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Subclasses ClosureAtom so the runtime can both apply it and resume its own continuations
	/// through call.
	/// </summary>
	public class com_ms_win32_Ole32_CoTaskMemRealloc : ClosureAtom
	{
		public com_ms_win32_Ole32_CoTaskMemRealloc(Environment env) : 
			base(env)
		{
		}

		/// <summary>
		/// Entry point; the exp argument is not used, and matching runs entirely on args.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			// The result of mmpat becomes the environment for every later step, so the lookups of
			// z118155 in m21940 depend on this binding.
			matchEnv = MUtils.mmpat(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return m21940(matchEnv, globals);
		}
		/// <summary>
		/// Tries the clauses in order: first the structural pattern via z121945, then the catch-all
		/// m21948, and only then Globals.FALSE.
		/// </summary>
		public Flowable m21940(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Comparison is by reference against the shared empty-stream sentinel, which is how
			// every matcher in this class reports failure.
			if((object)(result = z121945(head, emptyFrame, env, globals)) != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame of the result stream is used; its bindings (m18172,
				// z118173, m18740, z118741) must be visible before m21946 looks them up.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
				return m21946(env, globals);
			}
			else if((object)(result = m21948(head, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
				// The fallback clause binds nothing useful, so its result is the empty list rather
				// than a rewritten expression.
				return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Catch-all clause: it ignores expr and returns the frame it was given unchanged, so it
		/// succeeds whenever that frame is not the empty-stream sentinel.
		/// </summary>
		public Flowable m21948(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			return frame;
		}
		/// <summary>
		/// Produces the rewrite; reads the variables bound by the matcher chain from env.
		/// </summary>
		public Flowable m21946(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions drives the stream to completion and the value is discarded, so
			// this call, like the next one, runs only for its effect and must finish before the
			// final expression is built.
			env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Passes the value bound to m18172 (the first element inside the m18176 form) as a
			// one-element list.
			env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Builds and applies z118191 to a two-element list. The first element is m18162
			// applied to (z118163 applied to (m18164 applied to ()), z121947). The second is
			// m18192 applied to (m18178 of m18740, m18178 of z118741). Each x.cross(consFunc,
			// rest) prepends x to rest.
			return env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable)null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121947).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Matches the outer form: the expression must carry functor m18188; otherwise there is no
		/// match.
		/// </summary>
		public Flowable z121945(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188);
			// The cdr drops the functor, leaving only the argument list for m21944.
			if((object)exp != null) return m21944(((Compound)(object)exp).cdr, cframe, env, globals);
			else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Splits the argument list: its car must match the m18176 form, and its cdr is handed to a
		/// continuation once that succeeds.
		/// </summary>
		public Flowable m21944(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list cannot supply the inner form, so it fails at once.
			if((object)exp != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Flowable frames = z121943(exp.car, cframe, env, globals);
				// The continuation captures this closure plus its state; label and state order
				// must agree with the case and casts in call.
				com_ms_win32_Ole32_CoTaskMemRealloc closure = this;
				int label = 0;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				// flatmap runs the continuation on each frame from z121943, so a failed inner
				// match yields no frames and the whole match fails.
				return frames.flatmap((InternalFunction)new GenericInternalFunction(closure, label, args));
			}
			else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the last two outer arguments: for a remainder (c d) it binds m18740 to c and
		/// z118741 to d.
		/// </summary>
		public Flowable z121941(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any other count, e.g. a remainder of one or three items, is a failed match.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the inner form, which must carry functor m18176.
		/// </summary>
		public Flowable z121943(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176);
			if((object)exp != null) return m21942(((Compound)(object)exp).cdr, cframe, env, globals);
			else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the inner form's two arguments: for (a b) it binds m18172 to a and z118173 to b;
		/// any other length fails.
		/// </summary>
		public Flowable m21942(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatches continuations created by this class; only label 0 is handled, and any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			int selector = label;
			switch(selector)
			{
				case 0:
				{
					result = z121941((Compound)state[0],(Frame)arg,(Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
			}
			return result;
		}
	}
}
