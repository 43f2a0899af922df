/*
 * Implements a callable closure that matches its arguments against a pattern and then picks one of
 * four argument shapes for the first argument, building and evaluating a different call for each
 * shape through functions looked up in its environment. apply binds the incoming arguments against
 * the pattern symbol m64544. evaluateCases then takes the head of that binding and tries
 * matchCase1 to matchCase4 in order, then a default case. The first matcher whose result is not
 * theEmptyStream wins: its frame of bindings is adjoined to the environment and that case's body
 * runs. Each matcher checks a functor symbol and binds sub-terms under fixed symbol names. Cases 1
 * and 3 chain a nested first-argument match to a rest-argument binder through flatmap, which
 * re-enters this class through call with label 0 or 1.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime;
	/// <summary>
	/// Has no fields of its own. All behaviour is the case dispatch below, and every symbol a case
	/// body uses is resolved through the environment that apply builds from the inherited env.
	/// </summary>
	public class com_ms_dll_DllLib_offsetOf : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Only forwards the environment to ClosureAtom. The env that apply later hands to mmpat is
		/// this inherited value, so every lookup in the case bodies depends on what the creator
		/// passed here.
		/// </summary>
		public com_ms_dll_DllLib_offsetOf(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Entry point when the closure is invoked with args. The result is the chosen case body's
		/// value, Compound.nil for the default case, or Globals.FALSE when no matcher succeeds.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment matched = null;
			// mmpat matches args against the pattern symbol m64544 with the closure's env and
			// returns an environment in which m64544 is bound. evaluateCases reads that same
			// symbol back, so the pattern symbol here and the lookup there must stay identical.
			matched = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
			// The environment from the match replaces the closure's own env for the rest of the
			// evaluation.
			return (evaluateCases(matched, globals));
		}
		
		/// <summary>
		/// Tries the cases strictly in the order 1, 2, 3, 4, default, and stops at the first
		/// matcher whose result is not the very object KStream.theEmptyStream. This is a reference
		/// test, not structural equality. Cases 1 and 3 share the outer functor z164561 and differ
		/// only in how many arguments follow the nested first argument: two versus one. Cases 2 and
		/// 4 share z164583 and differ the same way. Because every binder demands an exact count, at
		/// most one case of each pair can match a given term.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateCases(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// reference is the head of the value bound to m64544. It is the only term the matchers
			// inspect.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp reference = env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
			// Each case attempt is passed this same starting frame. Matchers add bindings by
			// keeping the frame that addBinding returns.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: for reference z164561(m64576(a, b), c, d), case 1 succeeds with z164573=a,
			// m64556=b, z164557=c and m64558=d. For z164561(m64576(a, b), c), case 1 fails because
			// its rest binder needs two items, and case 3 later binds m64626=c.
			if ((!global::System.Object.ReferenceEquals(val = matchCase1(reference, cframe, env, globals), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// The head of val is the binding frame; for case 1 it is the first frame produced
				// by flatmap. The cast throws InvalidCastException if that head is not a Frame.
				// The body's lookups of z164573, z164557 and m64558 resolve through the adjoined
				// frame.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				// Builds a two-item argument list for m64656. The first item is m64548 applied to
				// the constant z116211. The second is z164563 applied to two items: z164579 of
				// m64566(z164573) and the constant m14000, then z164565 of m64566(z164557) and
				// m64566(m64558). Each cross with Compound.consFunc prepends to a list that ends
				// in Compound.nil, so the nesting order is the argument order.
				return (env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z116211.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m14000.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((!global::System.Object.ReferenceEquals(val = matchCase2(reference, cframe, env, globals), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// The frame holds z164557 and m64558, the two arguments of the z164583 term.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				// Calls m64584 with a five-item list: Globals.FALSE; z164585 applied to the
				// results of m64586 and m64660, each called with no arguments; the constant
				// m14000; z164587 applied to two parallel items; and m64548 of z18107. Each
				// parallel item is z164661 applied to three things: m64662(), z164663 of
				// MUtils.theexecuting over the one-element compound (m64664) and a bound value,
				// and m64548 of a constant. The first item uses z164557 with m14098, and the
				// second uses m64558 with m2582.
				return (env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64584).apply(global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164585).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64586).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64660).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m14000.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164587).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m14098.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m2582.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals));
			}
			else if ((!global::System.Object.ReferenceEquals(val = matchCase3(reference, cframe, env, globals), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// The frame holds z164573 and m64556 from the nested m64576 term, plus m64626 for
				// the single remaining argument.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				// Same outer shape as case 1: m64656 receives m64548(z116211) and z164563 of two
				// items, the first again z164579(m64566(z164573), m14000). The second item differs
				// because case 3 has one trailing argument, not two. z164565 receives
				// z164579(m64566(m64626), m65584) and z164579(m64566(m64626), z165585), so both
				// values are derived from the one bound m64626 with different constants.
				return (env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z116211.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m14000.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m65584.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z165585.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((!global::System.Object.ReferenceEquals(val = matchCase4(reference, cframe, env, globals), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// The frame holds only m64626, the sole argument of the z164583 term.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				// Calls z164631 with Compound.nil as its argument list, so the result depends only
				// on what z164631 does in this environment.
				return (env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
			}
			else if ((!global::System.Object.ReferenceEquals(val = matchDefaultCase(reference, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// matchDefaultCase hands back the starting frame itself. This branch is therefore
				// taken whenever that frame is not the same object as theEmptyStream.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) val.getHead());
				// The default result is the empty compound, which a caller can tell apart from the
				// Globals.FALSE below.
				return (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			else
			{
				// Reached only when even the default matcher returned theEmptyStream.
				return (global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			}
		}
		
		/// <summary>
		/// Accepts any term. It ignores expr, env and globals and returns the frame it was given,
		/// with no bindings added.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultCase(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe);
		}
		
		/// <summary>
		/// Matches a z164583 term. Case 2 uses the same functor, so the difference lies entirely in
		/// bindCase4Arguments, which accepts exactly one argument.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase4(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not headed by z164583. A non-null
			// result is cast to Compound, and its cdr, the argument list, is passed on.
			if ((!global::System.Object.ReferenceEquals((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)), null)))
				return (bindCase4Arguments((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr, cframe, env, globals));
			else
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Succeeds only for a one-element list, meaning non-nil with a nil cdr. For (c) it binds
		/// m64626=c. For nil or (c d) it returns theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase4Arguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!global::System.Object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && global::System.Object.ReferenceEquals(exp.cdr, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The element is cast to Flowable for the Binding. A term that is not a Flowable
				// throws InvalidCastException here instead of failing the match.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				return (cframe);
			}
			else
			{
				// Wrong arity: case 4 does not apply, and evaluateCases moves on to the default
				// case.
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Uses the same outer functor check as matchCase1 (z164561). Case 3 differs only in the
		/// rest binder, reached through call with label 1.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase3(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means the term is not headed by z164561. Otherwise its cdr holds the
			// arguments, whose first item must be the nested m64576 term.
			if ((!global::System.Object.ReferenceEquals((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)), null)))
				return (matchCase3Arguments((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr, cframe, env, globals));
			else
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Matches the nested first argument, then continues with the remaining arguments through
		/// flatmap. An empty argument list fails at once, since there is no first argument to
		/// inspect.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase3Arguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!global::System.Object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// val is either a frame holding z164573 and m64556, or theEmptyStream when the
				// first argument does not fit.
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = matchCase3FirstArgument(exp.car, cframe, env, globals);
				// The continuation carries exp.cdr, env and globals in that order. call casts
				// state[0], state[1] and state[2] back to exactly those types, and label 1 routes
				// to bindCase3RestArguments with the frame from val as arg. Changing the label or
				// the array order here needs the matching change in call.
				return val.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				// An empty argument list means case 3 cannot match.
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Receives the arguments after the first, plus the frame from matchCase3FirstArgument as
		/// cframe. It requires exactly one remaining argument and binds it to m64626 on top of the
		/// z164573 and m64556 bindings already in the frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase3RestArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For (c) this succeeds. For (c d), which is the input case 1 accepts, exp.cdr is not
			// nil and the match fails, so cases 1 and 3 never both match one term.
			if (!global::System.Object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && global::System.Object.ReferenceEquals(exp.cdr, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Binds the single trailing argument under m64626, the same name case 4 uses for
				// its only argument.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				return (cframe);
			}
			else
			{
				// Any count other than one yields theEmptyStream, and this flows back out of
				// flatmap to evaluateCases.
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Checks that the first argument is an m64576 term before its two sub-terms are bound.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase3FirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!global::System.Object.ReferenceEquals((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)), null)))
				return (bindCase3FirstArgument((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr, cframe, env, globals));
			else
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Requires exactly two sub-terms under m64576. For m64576(a, b) it binds z164573=a, then
		/// m64556=b, in that order. Any other count yields theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase3FirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				// Step to the second sub-term before binding it under m64556.
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				// Wrong count inside the m64576 term, so case 3 fails before its trailing
				// arguments are looked at.
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Matches a z164583 term with exactly two arguments. It is tried before case 4, which uses
		/// the same functor with one argument.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase2(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!global::System.Object.ReferenceEquals((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)), null)))
				return (bindCase2Arguments((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr, cframe, env, globals));
			else
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// For (c d) it binds z164557=c and m64558=d. These are the same names case 1 uses for its
		/// trailing arguments, so both bodies read those values under the same symbols. Any length
		/// other than two fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase2Arguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				// Wrong arity for case 2, which leaves one-argument z164583 terms to case 4.
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Matches z164561 whose first argument is an m64576 pair and which has exactly two further
		/// arguments.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase1(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result is the compound headed by z164561, and its cdr starts with the
			// nested first argument.
			if ((!global::System.Object.ReferenceEquals((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)), null)))
				return (matchCase1Arguments((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr, cframe, env, globals));
			else
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Same structure as matchCase3Arguments, but its continuation uses label 0, which call
		/// routes to bindCase1RestArguments.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase1Arguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!global::System.Object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// val is a frame with z164573 and m64556 bound, or theEmptyStream if the first
				// argument is not a two-part m64576 term.
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = matchCase1FirstArgument(exp.car, cframe, env, globals);
				// The state array order (rest list, env, globals) must match the casts in call for
				// label 0.
				return val.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				// Without a first argument, case 1 cannot match.
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Runs with the frame from matchCase1FirstArgument as cframe, so on success the frame
		/// carries z164573, m64556, z164557 and m64558. Example: rest (c d) gives z164557=c and
		/// m64558=d. Rest (c) fails here and leaves the term for case 3.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase1RestArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				// Wrong number of trailing arguments for case 1. evaluateCases goes on to try
				// cases 2 and 3.
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Performs the same m64576 check as matchCase3FirstArgument and binds the same two names.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchCase1FirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!global::System.Object.ReferenceEquals((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)), null)))
				return (bindCase1FirstArgument((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr, cframe, env, globals));
			else
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Identical in behaviour to bindCase3FirstArgument: exactly two sub-terms, bound to
		/// z164573 and m64556 in order.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindCase1FirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The first sub-term goes to z164573, which case 1's body passes through m64566
				// into z164579.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car) ));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				// Wrong count under m64576, so case 1 fails for this term.
				return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Callback for the GenericInternalFunction continuations created in matchCase1Arguments
		/// (label 0) and matchCase3Arguments (label 1). arg is a frame from the first-argument
		/// match, and state is the array built there. Any other label leaves res as null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label)
			{
				case 0: 
					// state[0] is the argument list after the nested first argument, and arg
					// becomes the frame the rest bindings are added to.
					res = bindCase1RestArguments((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]), (( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg), (( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1]), (( global::Zenletia.Kablok.Runtime.evaluator.Globals ) state[2]));
					break;
				
				case 1: 
					// Same unpacking as label 0, but it applies case 3's one-argument rest binder.
					res = bindCase3RestArguments((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]), (( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg), (( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1]), (( global::Zenletia.Kablok.Runtime.evaluator.Globals ) state[2]));
					break;
				
			}
			// Returns the rest binder's frame or theEmptyStream, which becomes the output of
			// flatmap for that frame.
			return res;
		}

	}
}
