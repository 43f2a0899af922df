/*
 * Matches a call expression against one fixed shape and rewrites it. apply binds the incoming
 * arguments to the pattern variable xxxx.m5224, and Dispatch matches the head of that binding with
 * MatchCall. MatchCall needs an m5244 form whose first part is a two-part m5258 form, bound by
 * BindReceiver, followed by exactly two more parts. Those two parts are bound by BindArguments,
 * which is reached through flatmap and call with label 0. The first resulting frame is adjoined to
 * the environment so Translate can look its bindings up; otherwise the MatchAny branch returns
 * Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_ICMENUMPROC_icmenumproc : ClosureAtom
	{
		public com_ms_win32_ICMENUMPROC_icmenumproc(Environment env)
			: base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;

			// mmpat binds args to the pattern variable m5224 in an environment built on the
			// closure's env, and Dispatch reads that variable back from it.
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);

			return this.Dispatch(matched, globals);
		}

		public Flowable Dispatch(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched; anything after it is ignored.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable flow = null;
			Frame frame = PairFrame.nil;
			// Matching starts from the empty frame and yields a stream of frames; failure is
			// detected by comparing against the shared empty-stream instance.
			if ((flow = this.MatchCall(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame is used even if the stream holds more; adjoining it makes
				// z15255, z15241, z15391 and m5392 visible to Translate's lookups.
				env = env.adjoin((Frame)flow.getHead());
				return this.Translate(env, globals);
			}
			else if ((flow = this.MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flow.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Returns the frame it is given unchanged, so this branch succeeds for any expression
		/// unless that frame is itself the empty stream.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable Translate(Environment env, Globals globals)
		{
			// Applies z15229 to a one-element list holding the value of z15963 and forces every
			// solution; the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15963).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns z15247 applied to two items: z15231 applied to m5260 of the receiver part
			// z15255 followed by the constant xxxxx.z15999, and m5248 applied to m5260 of each
			// argument part z15391 and m5392. Each cross(Compound.consFunc, tail) conses a value
			// onto tail, so the nested crosses build these argument lists.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15999.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is an m5244 form; cdr drops the
			// functor so only its parts are matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null) return this.MatchCallParts(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}

		public Flowable MatchCallParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An m5244 form with no parts cannot match.
			if (exp != Compound.nil)
			{
				// The first part must be an m5258 receiver form; each frame it yields is carried
				// on to bind the remaining parts.
				Flowable flowable = this.MatchReceiver(exp.car, cframe, env, globals);
				com_ms_win32_ICMENUMPROC_icmenumproc o = this;
				int label = 0;
				// flatmap calls the GenericInternalFunction for each receiver frame, and label 0
				// with the saved rest of parts, env and globals routes back to call, which runs
				// BindArguments; a failure in either step yields no frames.
				return flowable.flatmap(new GenericInternalFunction(o, label, new object[]
				{
					exp.cdr,
					env,
					globals
				}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two remaining parts are accepted: for (m5244 R A B), A is bound to z15391
			// and B to m5392, while one or three parts fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchReceiver(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return this.BindReceiver(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}

		public Flowable BindReceiver(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The receiver form must have exactly two parts, bound in order to z15255 and z15241.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable flowable = null;

			// Label 0 is the only label MatchCallParts sets; any other label returns null.
			switch (label)
			{
				case 0:
					flowable = this.BindArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}

			return flowable;
		}
	}
}
