/*
 * Implements a closure that pattern-matches one expression and rewrites it into a new expression
 * built by applying functions looked up in the environment. apply binds the call arguments through
 * MUtils.mmpat, and m79318 then tries five clause matchers in a fixed order. It builds the result
 * from the first matcher whose frame stream is not theEmptyStream. Each matcher checks a functor
 * and binds sub-terms into a Frame, and four of the five also run a guard in the environment
 * extended with that frame. Steps that must continue after a stream operation go through flatmap
 * into call, which dispatches on integer labels 0 to 5 and reads the values captured in a state
 * array.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


	/// <summary>
	/// The closure environment comes from the base ClosureAtom constructor. apply reads this.env
	/// only once, and every later step works on the environment passed down from there.
	/// </summary>
	public class com_ms_dxmedia_Vector3Bvr_div : ClosureAtom
	{
		// 'Constructor' du 'Pattern Matching'
		public com_ms_dxmedia_Vector3Bvr_div(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}

		/// <summary>
		/// Matches args against the pattern m77840 in the closure's environment. m79318 reads
		/// m77840 back from the environment this returns, so the match must come before the call.
		/// The exp parameter plays no part in the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, this.env);
			
			// The environment returned by mmpat, not this.env, is handed on, so the m77840 binding
			// is visible to the clause bodies.
			return this.m79318(env, globals);
		}
		/// <summary>
		/// Rewrites the expression bound to m77840 by trying clauses in source order and returning
		/// the first body whose matcher succeeds. Clauses 1 and 3 match the same shape, and so do
		/// clauses 2 and 4; each pair differs only in its guard. Because of this, swapping the
		/// branches changes which rewrite wins when both guards hold. If no branch is taken, the
		/// result is Globals.FALSE.
		/// </summary>
		public Flowable m79318(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first element of the bound value, so with several values only the
			// first is rewritten. The cast assumes that element is an Sexp.
			Sexp expr = (Sexp)  env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
			// zzr38 is reused by every branch and holds the frame stream returned by the matcher
			// tried most recently.
			Flowable zzr38;
			// cframe is never reassigned, so clauses 1 to 4 each start matching from the same
			// PairFrame.nil, and bindings from a failed clause do not carry into the next one.
			Frame cframe = PairFrame.nil;
			// Clause 1 needs functor z177913, a first argument with functor m77860 and exactly two
			// arguments, and exactly one more argument bound to m78194. It is accepted only when
			// the guard in m79322 holds.
			if ((!System.Object.ReferenceEquals((zzr38 = this.z179327(expr, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Only the head frame is adjoined, so if a multi-valued guard produced several
				// copies of the frame, the extra copies are dropped. After adjoin, the body can
				// look up m77856 and m78194.
				env = env.adjoin((Frame)zzr38.getHead());
				// Applies z177917 to a two-element list. The first element is z177847 applied to
				// (m77916 applied to the m77856 binding, then the constant z179073). The second is
				// z177919 applied to (m77916 applied to the m78194 binding). Each cross with
				// consFunc and Compound.nil builds one argument list, and null is passed as the
				// exp argument of every apply.
				return (Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
					(Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z179073).cross((InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
					(Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
					(Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
					(Flowable) null, globals);
			}
			else if ((!Object.ReferenceEquals((zzr38 = this.z179333(expr, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Clause 2 matched: functor m77946 with exactly one argument, bound to m78194, and
				// the guard in m79328 held.
				env = env.adjoin((Frame)zzr38.getHead());
				// Applies z178609 to five elements. They are FALSE; m78610 applied to the results
				// of z178611 and m78612, each called with no arguments; the constant z179073;
				// z178613 applied to one m78970 call; and m77848 applied to m79334. The m78970
				// call takes z178971 called with no arguments, m78972 applied to
				// MUtils.theexecuting of the list (z178973) with the m78194 binding, and m77848
				// applied to z166803.
				return (Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178609).apply(
					((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78610).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178611).apply(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78612).apply(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z179073).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178613).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78970).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178971).apply(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78972).apply(
					MUtils.theexecuting(new Compound((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178973, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194)).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166803).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
					(Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m79334).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), 
					(Flowable) null, globals);
			}
			else if ((!Object.ReferenceEquals((zzr38 = this.z179343(expr, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Clause 3 matches the same shape as clause 1 but uses the guard in m79338. It is
				// reached only when clause 1 or clause 2 has not already returned.
				env = env.adjoin((Frame)zzr38.getHead());
				// Identical to the clause 1 body except that the constant m72400 replaces z179073
				// as the second argument given to z177847.
				return (Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
					(Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m72400).cross((InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
					(Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
					(Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
					(Flowable) null, globals);
			}
			else if ((!Object.ReferenceEquals((zzr38 = this.z179349(expr, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Clause 4 matches the same shape as clause 2 but uses the guard in m79344.
				env = env.adjoin((Frame)zzr38.getHead());
				// Same five-element layout as the clause 2 body with two differences. The constant
				// m72400 replaces z179073, and m78444 called with no arguments replaces m77848
				// applied to z166803 inside the m78970 call.
				return (Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178609).apply(
					((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78610).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178611).apply(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78612).apply(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m72400).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178613).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78970).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178971).apply(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78972).apply(
					MUtils.theexecuting(new Compound((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178973, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194)).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78444).apply(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m79334).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross(
					(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), 
					(Flowable) null, globals);
			}
			else if ((!Object.ReferenceEquals((zzr38 = this.m79350(expr, PairFrame.nil, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// m79350 tests nothing about expr. Whether this branch is taken depends only on
				// the frame it hands back, and when it is taken the adjoined bindings have no
				// effect on the result.
				env = env.adjoin((Frame)zzr38.getHead());
				// The value returned here is Compound.nil, whatever was bound.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Last-clause matcher: it ignores expr, env and globals and returns cframe unchanged.
		/// </summary>
		public Flowable m79350(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Entry matcher of clause 4. A null result from wfeFunctorCheckExpression counts as a
		/// functor mismatch. Otherwise the returned expression is cast to Compound, and its cdr,
		/// the argument list, is matched.
		/// </summary>
		public Flowable z179349(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946))))) return this.m79348((( Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one argument. A nil list fails, and so does a list whose cdr is not nil.
		/// For example, (x) goes on to the guard with m78194 bound to x, while () and (x y) return
		/// theEmptyStream without binding anything.
		/// </summary>
		public Flowable m79348(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) return this.z179347(this.z179345(exp.car, cframe, env, globals), env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for clause 4. It turns the match frame into either that frame or
		/// theEmptyStream according to the value of the guard in m79344.
		/// </summary>
		public Flowable z179347(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed structural match skips the guard entirely, so guard side effects happen
			// only for frames that bind m78194.
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Flowable result = null;
			// The guard sees the clause's bindings because the match frame is adjoined to env
			// first. The cast to Frame relies on z179345 having returned a frame here.
			result = this.m79344(env.adjoin((Frame)matchresult), globals);
			// An empty guard stream counts as failure, just like FALSE.
			if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				
				// A single guard value counts as success unless it is the Globals.FALSE object,
				// compared by reference. On success, the match frame is passed on rather than the
				// guard value.
				if ((result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = matchresult;
				else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else result = result.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{matchresult})); 
			// A multi-valued guard goes through flatmap with label 5. call keeps matchresult for
			// each value that is not FALSE and yields theEmptyStream for FALSE, so only non-FALSE
			// values contribute copies of the frame.
			return result;
		}
		
		/// <summary>
		/// Guard of clause 4. It applies m77880 to the m78194 binding and to the result of calling
		/// m79084 with no arguments, which is the same computation as m79338, the guard of clause
		/// 3.
		/// </summary>
		public Flowable m79344(Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m79084).apply(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross(
				(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the entire single argument to m78194 with no further test, so any term is accepted
		/// at this step. The frame returned by addBinding is the one handed to the guard.
		/// </summary>
		public Flowable z179345(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Entry matcher of clause 3. It uses the same functor z177913 as clause 1, so any
		/// expression reaching it has already been rejected by clause 1 and clause 2.
		/// </summary>
		public Flowable z179343(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913))))) return this.m79342((( Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one argument. The first is matched by z179337, and each resulting frame
		/// goes through flatmap label 4 to z179335, together with the remaining arguments.
		/// </summary>
		public Flowable m79342(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// The state array order {exp.cdr, env, globals} must match the casts in case 4 of
				// call. Reordering one side without the other breaks the cast at run time.
				return (Flowable) this.z179337(exp.car, cframe, env, globals).flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
				
			}
			// An empty argument list gives no match for clause 3.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second stage of clause 3. cframe already holds the first argument's bindings, and the
		/// rest must contain exactly one term. Example: args (F(a,b), c) end with m77856=a,
		/// z177857=b and m78194=c, whereas (F(a,b), c, d) is rejected here.
		/// </summary>
		public Flowable z179335(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) return this.z179341(this.z179339(exp.car, cframe, env, globals), env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for clause 3. It follows the same rules as z179347 but uses label 3 when
		/// the guard yields several values.
		/// </summary>
		public Flowable z179341(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Flowable result = null;
			result = this.m79338(env.adjoin((Frame)matchresult), globals);
			if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				
				if ((result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = matchresult;
				else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else result = result.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{matchresult})); 
			return result;
		}
		
		/// <summary>
		/// Guard of clause 3. It applies m77880 to the m78194 binding and to m79084 called with no
		/// arguments.
		/// </summary>
		public Flowable m79338(Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m79084).apply(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross(
				(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Adds the last argument of clause 3 as m78194 on top of the frame that already holds
		/// m77856 and z177857.
		/// </summary>
		public Flowable z179339(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Matches the first argument of clause 3 on functor m77860. A null from
		/// wfeFunctorCheckExpression means no match.
		/// </summary>
		public Flowable z179337(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860))))) return this.m79336((( Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds the first to m77856 and the second to z177857.
		/// F(a,b) gives both bindings, while F(a) or F(a,b,c) has a Length of 1 or 3 and yields
		/// theEmptyStream. The result is either the extended frame or theEmptyStream, and m79342
		/// calls flatmap on it.
		/// </summary>
		public Flowable m79336(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry matcher of clause 2. It shares functor m77946 with clause 4, so when this guard
		/// fails, clause 4 may still accept the same expression.
		/// </summary>
		public Flowable z179333(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946))))) return this.m79332((( Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument, as in m79348: (x) is bound and tested by the guard, while () and
		/// (x y) fail.
		/// </summary>
		public Flowable m79332(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) return this.z179331(this.z179329(exp.car, cframe, env, globals), env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for clause 2, using label 2 for multi-valued guards. A FALSE guard sends
		/// control on to clause 3 in m79318.
		/// </summary>
		public Flowable z179331(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Flowable result = null;
			result = this.m79328(env.adjoin((Frame)matchresult), globals);
			if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				
				if ((result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = matchresult;
				else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else result = result.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{matchresult})); 
			return result;
		}
		
		/// <summary>
		/// Guard of clause 2. It applies m77880 to the m78194 binding and to z177889 applied to the
		/// constant m67160. Only this second argument differs from the guard of clause 4.
		/// </summary>
		public Flowable m79328(Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(
				((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross(
				(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the single argument of clause 2 to m78194.
		/// </summary>
		public Flowable z179329(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Entry matcher of clause 1, checking functor z177913 before the arguments are examined.
		/// </summary>
		public Flowable z179327(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913))))) return this.m79326((( Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Splits the argument list: z179321 matches the first element, and flatmap label 1 resumes
		/// with the rest, carrying env and globals in state. An empty list fails here, before any
		/// binding is made.
		/// </summary>
		public Flowable m79326(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return (Flowable) this.z179321(exp.car, cframe, env, globals).flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second stage of clause 1. cframe is the frame from z179321, and the remaining arguments
		/// must be a one-element list, whose element becomes m78194.
		/// </summary>
		public Flowable z179319(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) return this.z179325(this.z179323(exp.car, cframe, env, globals), env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for clause 1. A single non-FALSE guard value passes the frame through,
		/// FALSE or an empty stream rejects it, and several values go through label 0.
		/// </summary>
		public Flowable z179325(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Flowable result = null;
			result = this.m79322(env.adjoin((Frame)matchresult), globals);
			if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				
				if ((result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = matchresult;
				else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else result = result.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult})); 
			return result;
		}
		
		/// <summary>
		/// Guard of clause 1. It applies m77880 to the m78194 binding and to z177889 applied to
		/// m67160, the same computation as m79328.
		/// </summary>
		public Flowable m79322(Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(
				((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross(
				(InternalFunction) Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Adds m78194 to the frame that holds the first argument's two bindings.
		/// </summary>
		public Flowable z179323(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Matches the first argument of clause 1 on functor m77860 and passes its argument list to
		/// m79320.
		/// </summary>
		public Flowable z179321(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860))))) return this.m79320((( Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-argument rule as m79336: the first argument goes to m77856 and the second to
		/// z177857. Any other Length yields theEmptyStream.
		/// </summary>
		public Flowable m79320(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry for the GenericInternalFunction objects built in this class. label
		/// selects the step and state holds the values captured when each object was built. Labels
		/// 0, 2, 3 and 5 filter guard values for clauses 1, 2, 3 and 4. Labels 1 and 4 resume
		/// argument matching for clauses 1 and 3.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
                        // From z179325. state[0] is the clause 1 match frame, returned for each
                        // guard value that is not the FALSE object.
                        case 0:
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
                        // From m79326. arg is a frame produced for the first argument and becomes
                        // cframe. state holds the remaining arguments, env and globals, in that
                        // order.
                        case 1:
					result = this.z179319((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
                        // From z179331. It keeps the clause 2 match frame unless this guard value
                        // is FALSE.
                        case 2:
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
                        // From z179341. It keeps the clause 3 match frame unless this guard value
                        // is FALSE.
                        case 3:
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
                        // From m79342. It continues clause 3 with the frame for its first
                        // argument, reading state in the same order as case 1.
                        case 4:
					result = this.z179335((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
                        // From z179347. It keeps the clause 4 match frame unless this guard value
                        // is FALSE.
                        case 5:
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
			}
			// A label outside 0 to 5 matches no case, so result keeps its initial null.
			return result;
		}
	}
}
