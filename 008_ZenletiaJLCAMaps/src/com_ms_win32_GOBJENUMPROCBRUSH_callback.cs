/*
 * Pattern-matches a closure's arguments and, when the bound value has the shape m5244(m5258(A, B),
 * C, D), binds the four parts and builds a result from them. If that match fails it falls back to
 * the empty compound, or FALSE. apply binds m5224, then z15387 tries m5394, which passes the
 * argument list to z15393. z15393 sends the first argument through m5390/z15389 and the other two,
 * by a flatmap continuation routed through call(0), to m5388. Every match step returns a Frame, or
 * KStream.theEmptyStream on failure.
 */
namespace Zenletia.JLCA.Maps {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	public class com_ms_win32_GOBJENUMPROCBRUSH_callback:ClosureAtom {
		public com_ms_win32_GOBJENUMPROCBRUSH_callback(Environment env):base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			{
				// mmpat matches args against the pattern m5224 and returns an environment holding
				// its bindings; z15387 reads m5224 back from it.
				Environment lenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
				return z15387( /* let */lenv, globals);
			}
		}
		public Flowable z15387(Environment env, Globals globals) {
			{
				Sexp ll = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
				Flowable result = null;
				Frame frame = PairFrame.nil;
				// The structural match is tried first, and the fallback only when it yields the
				// empty stream. Only the head frame of the result is adjoined, so any further
				// solutions are ignored.
				if ((result = m5394(ll, frame, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin( /* expand-frame-into-env */(Frame)result.getHead());
					return z15395(env, globals);
				} else if ((result = m5396(ll, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin(/* expand-frame-into-env */ (Frame)result.getHead());
					return Compound.nil;
				} else return Globals.FALSE;
			}
		}
		/// <summary>
		/// Ignores expr and returns cframe unchanged.
		/// </summary>
		public Flowable m5396(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return /* identity */cframe;
		}
		public Flowable z15395(Environment env, Globals globals) {
			// The z15229 calls, on z15379 and then m5380 each consed onto the empty compound, are
			// forced to all solutions and their results are dropped. They run in this order before
			// the return expression is evaluated.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15379).cross(Compound.consFunc, /* empty-compound */Compound.nil), /* true-p */null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5380).cross(Compound.consFunc, /* empty-compound */Compound.nil), /* true-p */null, globals).forceAllSolutions();
			// Result is z15247 applied to two items: z15231 applied to (m5260 of z15255, z11917),
			// and m5248 applied to (m5260 of z15391, m5260 of m5392).
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), /* true-p */null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z11917).cross(Compound.consFunc, /* empty-compound */Compound.nil)), /* true-p */null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391).cross(Compound.consFunc, /* empty-compound */Compound.nil), /* true-p */null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392).cross(Compound.consFunc, /* empty-compound */Compound.nil), /* true-p */null, globals).cross(Compound.consFunc, /* empty-compound */Compound.nil)), /* true-p */null, globals).cross(Compound.consFunc, /* empty-compound */Compound.nil)), /* true-p */null, globals);
		}
		/// <summary>
		/// Succeeds only when exp has functor m5244, and then hands on just its argument list.
		/// </summary>
		public Flowable m5394(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = /* wfe-functor-check-expression */WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null) return z15393(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails. Otherwise, for each frame m5390 yields for the first
		/// argument, call(0) matches the rest. The state slots are ordered as call reads them.
		/// </summary>
		public Flowable z15393(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable result = m5390(exp.car, cframe, env, globals);
				com_ms_win32_GOBJENUMPROCBRUSH_callback inst = this;
				int label = 0;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap((InternalFunction)new GenericInternalFunction(inst, label, state));
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly two remaining arguments, so m5244 must have three in all; binds them to
		/// z15391 and m5392. Any other length gives the empty stream.
		/// </summary>
		public Flowable m5388(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding( /* add-binding */new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391, /* force */(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding( /* add-binding */new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392, /* force */(Flowable)exp.car));
				exp = exp.cdr;
				return /* identity */cframe;
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument of m5244 must have functor m5258.
		/// </summary>
		public Flowable m5390(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = /* wfe-functor-check-expression */WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return z15389(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two arguments, bound in order to z15255 and z15241; z15395 reads only z15255.
		/// </summary>
		public Flowable z15389(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding( /* add-binding */new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, /* force */(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding( /* add-binding */new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, /* force */(Flowable)exp.car));
				exp = exp.cdr;
				return /* identity */cframe;
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// arg is the frame produced by m5390. Only label 0 is handled; any other label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 0:
				result = m5388(/* state-ref */(Compound)state[0], /* force */(Frame)arg, /* state-ref */(Environment)state[1], /* state-ref */(Globals)state[2]);
				break;
			}
			return result;
		}
	}
}
