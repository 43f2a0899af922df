/*
 * Implements a callable closure that rewrites one expression shape into another, using the
 * runtime's matcher, frame and stream types. apply binds the incoming arguments against a pattern
 * and hands the bound expression to z113725, which tries two clauses in order. The first clause
 * matches a compound whose functor is z112789, whose first argument is a z112777 compound with
 * exactly two arguments, and which has exactly five further arguments. Matching goes through
 * m13730, z113729, m13728 and z113727, then resumes through the label-0 continuation in call into
 * m13726. Each step adds bindings to one frame, and z113731 then builds the result from those
 * bindings.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

//Package preamble.
namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_LPTIMECALLBACK_callback : ClosureAtom {
		public com_ms_win32_LPTIMECALLBACK_callback(Environment env) : base(env) {
		}
		/// <summary>
		/// Binds args against the m12756 pattern in this closure's captured environment, so z113725
		/// can read the matched expression back by name.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return z113725(env, globals);
		}
		/// <summary>
		/// Tries the clauses in order and returns the first clause's built result, Compound.nil for
		/// the fallback, or FALSE when neither produces a frame.
		/// </summary>
		public Flowable z113725(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable s = null;
			Frame cframe = PairFrame.nil;
			// Only the head of the match stream is used, so at most one solution of the first
			// clause is acted on.
			if ((s = m13730(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)s.getHead());
				return z113731(env, globals);
			} else if ((s = m13732(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)s.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression, ignoring it and returning the given frame unchanged.
		/// </summary>
		public Flowable m13732(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable z113731(Environment env, Globals globals) {
			// Called on the m13718 value and forced to run to all solutions before the result is
			// built; its return value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13718).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Builds m12792 over two items: z112763 over z112779 of the z112773 binding and the
			// constant z11917, and z112793 over z112779 of each of the five trailing bindings in
			// matched order; the m12774 binding is not used here.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13634).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Strips the z112789 functor and matches its argument list, or yields the empty stream for
		/// any other functor.
		/// </summary>
		public Flowable m13730(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null) return z113729(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails. Otherwise the first argument is matched, and each frame it
		/// yields is passed with the remaining arguments to call label 0.
		/// </summary>
		public Flowable z113729(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return m13728(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The length check must hold before binding, since each step takes car of the previous
		/// cdr. Example: (a b c d e) binds z112833=a, m12834=b, z112835=c, m13542=d, m13634=e.
		/// </summary>
		public Flowable m13726(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 5) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13634, exp.car));
				exp = exp.cdr;
				// The frame itself is returned as the single result of the match.
				return cframe;
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the nested first argument, which must carry the z112777 functor.
		/// </summary>
		public Flowable m13728(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return z113727(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, binding the first to z112773 and the second to m12774.
		/// </summary>
		public Flowable z113727(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. Label 0 unpacks the remaining
		/// arguments, environment and globals saved in z113729, and receives the partly filled
		/// frame as arg. Any other label returns the default null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = default(Flowable);
			switch (label) {
				case 0:
					result = m13726((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
	}
}
