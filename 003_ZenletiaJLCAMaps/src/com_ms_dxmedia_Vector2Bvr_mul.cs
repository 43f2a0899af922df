/*
 * Defines a closure that binds its argument list against a stored pattern and then tries five
 * guarded clauses in a fixed order on the expression that pattern captured. Each clause is split
 * into small methods: a functor check, an arity check, binders that add to a frame, a guard that
 * calls functions looked up in the environment, and a filter that keeps or drops the frame
 * according to the guard's value. When a match step yields a stream, flatmap hands each frame to a
 * GenericInternalFunction tagged with a number, and call uses that number to pick the next step.
 * The first clause whose match is not the empty stream has its first frame adjoined to the
 * environment, and its body is then built and evaluated from looked-up functions and constants.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;

    using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;    

    
	/// <summary>
	/// The shared parts between the methods below are the Environment captured at construction
	/// (this.env), the frame each matcher builds and hands on, and the labels 0 to 5. Those labels
	/// link each GenericInternalFunction created here to a case in call.
	/// </summary>
	public class com_ms_dxmedia_Vector2Bvr_mul:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment is passed to the base ClosureAtom. apply later reads it back as this.env
		/// to resolve the argument pattern, so this environment must already hold every name the
		/// clauses look up.
		/// </summary>
		public com_ms_dxmedia_Vector2Bvr_mul(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{

		}

		/// <summary>
		/// Only args is read here. The exp parameter is not used, and the result comes entirely
		/// from z179187.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			// MUtils.mmpat matches args against the pattern named by m77840, using the closure's
			// captured environment. The environment it returns must bind m77840, because z179187
			// looks that name up right away.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, this.env);
			return z179187(env, globals);

		}


		/// <summary>
		/// Tries the clauses in a fixed order and returns the body of the first one whose matcher
		/// does not return KStream.theEmptyStream. Clauses 1 and 3 check the same functor and
		/// shape, as do clauses 2 and 4, so order decides the result. If an input passes both
		/// guards of a pair, the earlier clause wins, and swapping them changes what is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179187(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			// The value bound to m77840 is a list-like value. Only its head is matched below, so
			// any elements after the first are ignored by every clause.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cresult = null;

			// All clauses except the last start from this cframe value. The last one passes
			// PairFrame.nil directly, which is the same starting point. Each matcher rebinds its
			// own cframe parameter to what addBinding returns and hands that value on.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Clause 1: m79196 wants functor z177913 whose first argument has functor m77860 with
			// exactly two parts, followed by exactly one more argument. The z177889/m67160 guard
			// must also not be FALSE. The returned stream is compared by reference with
			// theEmptyStream.
			if((cresult=m79196(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Only the first frame of the match result is adjoined. If the guard produced
				// several solutions, the rest are discarded, and the names bound by the matchers
				// (m77856, z177857, m78194) become visible to the body.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead());
				// The body calls z177917 with two arguments. The first is z177847 applied to
				// m77916 of the m77856 binding, together with the constant z179197. The second is
				// z177919 applied to m77916 of the m78194 binding. Argument lists are built as
				// cross(Compound.consFunc, ...) chains ending in Compound.nil, and null is passed
				// as the expression for each call.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z179197).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}

			// Clause 2: z179203 wants functor m77946 with exactly one argument, which is bound to
			// m78194. It uses the same z177889/m67160 guard as clause 1.
			if((cresult=z179203(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead());
				// The body calls z178609 with five arguments: FALSE; m78610 of the results of
				// z178611 and m78612; the constant z179197; z178613 of an m78970 call; and m77848
				// of m79080. The m78970 call takes z178971's result, m78972 of MUtils.theexecuting
				// over a one-element list of z178973 and the m78194 binding, and m77848 of
				// z166803.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178609).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78610).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178611).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78612).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z179197).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178613).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78970).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178971).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78972).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178973,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166803).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m79080).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}

			// Clause 3 has the same shape as clause 1 (functor z177913, a two-part m77860 head,
			// one trailing argument). Its guard is m79084 in place of z177889/m67160, and it is
			// reached only if clause 1 returned the empty stream.
			if((cresult=m79212(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead());
				// Same body as clause 1, except the constant passed to z177847 alongside m77916 of
				// m77856 is m73984 rather than z179197.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m73984).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}

			// Clause 4 has the same shape as clause 2 (functor m77946 with one argument bound to
			// m78194), guarded by m79084. It is reached only after clauses 1 to 3 have each
			// returned the empty stream.
			if((cresult=m79218(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead());
				// Same five-argument z178609 call as clause 2, with two differences. m73984
				// replaces z179197 as the third argument, and inside the m78970 call the result of
				// m78444 replaces m77848 of z166803.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178609).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78610).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178611).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78612).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m73984).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178613).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78970).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178971).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78972).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178973,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78444).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m79080).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}

			// The last clause does no matching. z179219 returns the frame it is given, so this
			// branch is taken whenever PairFrame.nil is not the empty-stream object. The adjoin
			// result is not used by the returned value.
			if((cresult=z179219(exp,PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cresult.getHead());
				// The result is an empty list rather than FALSE, which lets a caller tell this
				// outcome apart from the final fallback.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}

			// Reached only if all five matchers returned KStream.theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

		}

		/// <summary>
		/// The final clause's matcher accepts any expression and adds no bindings, returning the
		/// incoming frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179219(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;


		/// <summary>
		/// Clause 4 entry point. WfeHelper.wfeFunctorCheckExpression returns null when exp does not
		/// have functor m77946. Otherwise exp is reassigned to the checked compound, and its cdr
		/// (the arguments) is matched by z179217.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79218(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946)) != null) return z179217(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Requires exactly one argument. For (x), m79214 binds m78194 to x and m79216 runs the
		/// guard. For nil or (x y), it returns the empty stream without evaluating the guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179217(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp!=Compound.nil && exp.cdr==Compound.nil) return m79216(m79214(exp.car, cframe, env, globals), env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Turns the guard's value into a match result. An empty guard result gives an empty
		/// stream. A single value that is not FALSE keeps matchresult, and FALSE gives the empty
		/// stream. A multi-valued result is flatmapped through call label 5, which keeps
		/// matchresult once per non-FALSE value and drops FALSE values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79216(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The guard runs in an environment extended with the candidate frame, so it can see
			// the m78194 binding just made.
			result = z179213(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			// This check only normalises the empty case to the shared empty-stream object. The
			// singleton test that follows compares the whole result to FALSE by reference.
			if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(result.isSingletonStream()) if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else result=result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, matchresult));
			return result;
		}

		/// <summary>
		/// Guard for clause 4: calls the function bound to m77880 with two arguments, the m78194
		/// binding and the result of calling m79084 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179213(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m79084).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Adds a single binding of m78194 to the given argument. The frame it returns is never the
		/// empty stream, so m79216 always goes on to evaluate the guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79214(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, exp));
			return cframe;
		}


		/// <summary>
		/// Clause 3 entry point. It has the same functor check as m79196 (z177913) and hands the
		/// arguments to z179211 when it succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79212(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null) return z179211(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Matches the first argument with m79206. The resulting frame is then flatmapped through
		/// label 4 with the remaining arguments, environment and globals as state, so m79204
		/// continues with that frame. An empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179211(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp!=Compound.nil) return m79206(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Called from call label 4 with the frame built for the first argument. The remaining list
		/// must have exactly one element, which is bound to m78194 in that frame before the m79084
		/// guard is checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79204(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp!=Compound.nil && exp.cdr==Compound.nil) return m79210(m79208(exp.car, cframe, env, globals), env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filter as m79216, but for clause 3's guard. Multi-valued guard results are
		/// flatmapped through label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79210(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The environment is extended with a frame that already holds m77856 and z177857 from
			// the first argument, so the guard can see those names as well as m78194.
			result = z179207(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(result.isSingletonStream()) if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else result=result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, matchresult));
			return result;
		}

		/// <summary>
		/// Guard for clause 3. It is identical to z179213: m77880 applied to the m78194 binding and
		/// the result of calling m79084.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179207(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m79084).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Binds m78194 in the frame passed in, which already carries the bindings from the first
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79208(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, exp));
			return cframe;
		}

		/// <summary>
		/// Checks that the first argument of a clause-3 candidate has functor m77860, then matches
		/// its parts with z179205. Otherwise it returns the empty stream, which makes the outer
		/// flatmap produce nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79206(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860)) != null) return z179205(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Requires exactly two parts. For (a b), it binds m77856 to a and z177857 to b. A list of
		/// length 1 or 3 gives the empty stream. The binding order matters only in that both are
		/// added to the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179205(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, exp.car));
				exp=exp.cdr;
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Clause 2 entry point. It has the same functor test as m79218 (m77946) but leads to the
		/// z177889/m67160 guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179203(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946)) != null) return m79202(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Clause 2 arity check. Exactly one argument is bound to m78194 by z179199 and then
		/// filtered by z179201. Any other count fails without running the guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79202(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp!=Compound.nil && exp.cdr==Compound.nil) return z179201(z179199(exp.car, cframe, env, globals), env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filter as m79216, applied to clause 2's guard. Multi-valued guard results go
		/// through label 2, which keeps matchresult for each non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179201(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = m79198(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(result.isSingletonStream()) if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else result=result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, matchresult));
			return result;
		}

		/// <summary>
		/// Guard for clauses 1 and 2: m77880 called with the m78194 binding and the result of
		/// z177889 applied to the constant m67160. It differs from the clause 3 and 4 guard only in
		/// that second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79198(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Binds m78194 to the single argument of a clause-2 candidate, starting from the empty
		/// frame passed down from z179187.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179199(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, exp));
			return cframe;
		}


		/// <summary>
		/// Clause 1 entry point. It tests for functor z177913 exactly as m79212 does, so the same
		/// inputs reach both clause 1 and clause 3 up to their guards.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79196(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null) return z179195(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Clause 1 counterpart of z179211. The first argument is matched by m79190, and each
		/// resulting frame is passed with the rest of the list through label 1 to m79188.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179195(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp!=Compound.nil) return m79190(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Called from call label 1. The rest of clause 1's argument list must have exactly one
		/// element; for example, the remainder of (head x) is (x), and x is bound to m78194.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79188(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp!=Compound.nil && exp.cdr==Compound.nil) return m79194(m79192(exp.car, cframe, env, globals), env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Filter for clause 1's guard, with the same three outcomes as m79216. Multi-valued guard
		/// results use label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79194(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Evaluating the guard under the adjoined frame makes m77856, z177857 and m78194 all
			// visible, since the frame was built across m79190 and m79192.
			result = z179191(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(result.isSingletonStream()) if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else result=result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
			return result;
		}

		/// <summary>
		/// Guard for clause 1. It is identical to m79198: m77880 applied to the m78194 binding and
		/// z177889 applied to m67160.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179191(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Adds m78194 to the frame that already holds the two parts of the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79192(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, exp));
			return cframe;
		}

		/// <summary>
		/// Checks that the first argument of a clause-1 candidate has functor m77860 before z179189
		/// splits it into two parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79190(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860)) != null) return z179189(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Same two-part binder as z179205. For (a b), m77856 is bound to a and z177857 to b. Any
		/// other length gives the empty stream, so the flatmap in z179195 yields nothing and clause
		/// 1 fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179189(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, exp.car));
				exp=exp.cdr;
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}


		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects created above. state
		/// holds the extra constructor arguments in order, and arg is the stream element being
		/// mapped. Labels 1 and 4 continue matching with arg as the frame built so far. Labels 0,
		/// 2, 3 and 5 filter guard values.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Guard filter for clause 1: state[0] is the candidate frame, returned for any
				// guard value other than FALSE. A FALSE value contributes nothing to the
				// flatmapped stream.
				case 0:
					if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result= (Flowable)state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				// Continuation of clause 1 matching: state carries the remaining argument list,
				// the environment and globals from z179195, and arg is the frame produced for the
				// first argument.
				case 1:
					result= m79188((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				// Guard filter for clause 2, built in z179201. It behaves the same as label 0.
				case 2:
					if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result= (Flowable)state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				// Guard filter for clause 3, built in m79210. It behaves the same as label 0.
				case 3:
					if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result= (Flowable)state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				// Continuation of clause 3 matching from z179211. The arguments are laid out the
				// same way as in label 1, but it leads to m79204 and the m79084 guard.
				case 4:
					result= m79204((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
				break;
				// Guard filter for clause 4, built in m79216. It behaves the same as label 0.
				case 5:
					if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result= (Flowable)state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			}
			// An unknown label falls through with result still null.
			return result;
		}
	}
    
    
	
}
