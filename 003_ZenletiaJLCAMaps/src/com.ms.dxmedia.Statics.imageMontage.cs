/*
 * Matches the first element of whatever the argument pattern binds against a fixed series of term
 * shapes, and evaluates the body of the first clause that fits. apply binds the incoming arguments
 * through MUtils.mmpat, then m73454 runs each clause matcher on that same expression, starting
 * from the empty PairFrame. A clause matcher checks the functor, binds argument positions into a
 * Frame one at a time, and runs a guard after each binding. Each surviving frame goes to the next
 * step through flatmap and a GenericInternalFunction, whose numeric label call routes back into
 * this class. The first frame of the first non-empty clause result is adjoined to the environment,
 * so the clause body can look up the names that were bound.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using ComMsDxmediaSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;
namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// A closure atom whose work starts in apply. Its numbered methods fall into five roles:
	/// functor checks, argument-list walkers, single-name binders, guard filters, and clause
	/// bodies. call is the single re-entry point for every continuation created with
	/// GenericInternalFunction(this, label, state). Each label from 0 to 13 is created exactly
	/// once, in one specific method, so a label's number ties its case in call to the method that
	/// built it.
	/// </summary>
	public class com_ms_dxmedia_Statics_imageMontage : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The captured environment is handed to the base class and is read back as this.env in
		/// apply, where it is the environment that MUtils.mmpat extends with the argument bindings.
		/// </summary>
		public com_ms_dxmedia_Statics_imageMontage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
		/// <summary>
		/// Entry point when the closure is applied. The arguments are matched against the pattern
		/// held in z166705, and the resulting environment drives the whole clause dispatch. The exp
		/// parameter plays no part in the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mmpat matches args against z166705 inside the closure's own environment, not the
			// caller's. m73454 later reads z166705 back out of the returned environment, so the
			// two must use the same symbol.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
					ComMsDxmediaSymbols.xxxx.z166705,
					args,
					this.env
			);
			// Both the environment and globals are passed on unchanged. Every later step reads its
			// bound names through env.
			return m73454(env, globals);
		}
		/// <summary>
		/// Tries five clauses in a fixed order and returns the result of the first one whose
		/// matcher gives something other than theEmptyStream. Clauses 1 and 3 share the functor
		/// m66754, and clauses 2 and 4 share z166783. Within each pair, the clauses differ only in
		/// the value that the last argument is checked against, so the earlier clause wins when
		/// both would fit. If every matcher gives theEmptyStream, the result is Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73454(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first element of the value bound to z166705. Every clause matcher
			// below inspects this one expression.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166705).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			// cframe is never reassigned in this method. Each clause therefore starts from the
			// same empty PairFrame, and bindings made while trying one clause are not carried into
			// the next.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			// Clause 1 accepts an m66754 term with exactly three arguments. The first must be an
			// m66778 term of two arguments, bound to z166775 and z166751. The second is bound to
			// m67124 and must pass the guard built on z166745 and z173459. The third is bound to
			// z167125 and must pass the guard built on z167177. Only the first matching frame is
			// used.
			if ((matchresult = z173469(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// getHead picks the first frame from a stream that may hold several. Adjoining it
				// lets m73470 look up z166775, z166751, m67124 and z167125 by name.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				// The body's stream becomes the closure's result as is.
				return m73470(env, globals);
			}
			else if ((matchresult = m73482(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Clause 2 accepts a z166783 term with exactly two arguments. The first is bound
				// to m67124 and guarded against z166745 applied to z173459. The second is bound to
				// z167125 and guarded against the result of calling z167177 with no arguments.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				// The result here is m66784 looked up in the adjoined environment and applied to
				// the empty Compound.nil list, with a null exp.
				return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66784).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
			else if ((matchresult = m73496(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Clause 3 has the same shape as clause 1, an m66754 term whose first argument is
				// a two-argument m66778 term. The difference is that z167125 is guarded against
				// z166745 applied to m67160, rather than against the result of calling z167177.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				// z173497 differs from clause 1's body only in the constant placed in the
				// innermost z166731 chain.
				return z173497(env, globals);
			}
			else if ((matchresult = z173509(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Clause 4 has the same shape as clause 2, a two-argument z166783 term. The
				// difference is that z167125 is guarded against z166745 applied to m67160.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				// Clauses 2 and 4 finish with the same call: m66784 applied to an empty argument
				// list.
				return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66784).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
			else if ((matchresult = m73510(expr, (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// m73510 returns the frame it is given without looking at expr. This clause is
				// taken whenever the empty PairFrame is not theEmptyStream, and the else branch
				// that returns Globals.FALSE is used only when it is.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				// The adjoined environment is not read before returning, so this clause yields
				// Compound.nil.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matcher for the final clause. It ignores expr, env and globals and returns cframe
		/// itself, which is the frame m73454 passes in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73510(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Functor check for clause 4. wfeFunctorCheckExpression is called once for the test and
		/// again for the value. A non-null result is treated as a Compound, and its cdr (the
		/// arguments after the functor) goes to m73508. A null result means no match, so
		/// theEmptyStream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173509(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.z166783) != null) return m73508((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.z166783))).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Walks clause 4's arguments. The first argument is bound to m67124 by z173501, and the
		/// frame is filtered by the guard in z173503. Each frame that survives is handed, through
		/// label 13, to z173499 together with the remaining arguments. An empty argument list gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73508(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				// The binder runs first and the guard second, so the guard can read m67124 from
				// the frame it is given.
				matchresult = z173503((z173501(exp.car , cframe, env, globals)),env,globals);
				// The state array order (remaining args, env, globals) must match the casts of
				// state[0], state[1] and state[2] in case 13 of call. Each frame in matchresult
				// arrives there as arg.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr , env , globals }));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a list with exactly one element. For example, (D) binds D to z167125 and
		/// then applies the guard in z173507. Both (D E), whose cdr is not nil, and Compound.nil
		/// give theEmptyStream, which is what limits clause 4 to exactly two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173499(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z173507((z173505(exp.car , cframe, env, globals)),env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for the z167125 binding in clause 4. An empty guard result rejects the
		/// frame. A single result keeps the frame unless that result is Globals.FALSE. A result
		/// with several values is flatmapped through label 12, which emits the frame once for each
		/// value that is not FALSE. For example, a guard stream of three values, one of them FALSE,
		/// gives the frame twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173507(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A failed binding step short-circuits, so the guard is never evaluated.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// The candidate frame is adjoined before the guard is evaluated, so the guard's lookup
			// of z167125 sees the value that was just bound.
			retval = m73504(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// Ordering matters in this chain: the empty check comes first, then the singleton
			// check, and only a multi-valued result reaches flatmap. The inner if/else binds to
			// the FALSE test, and the final else belongs to the isSingletonStream test.
			if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (retval.isSingletonStream()) if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = matchresult;
			else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
			// Either theEmptyStream, matchresult itself, or a stream of copies of matchresult.
			return retval;
		}
		/// <summary>
		/// Builds and evaluates the guard that z173507 tests. m66744 is applied to a two-element
		/// list made of the value of z167125 and the result of z166745 applied to the one-element
		/// list (m67160). cross with Compound.consFunc and Compound.nil is what builds each list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73504(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66744).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		/// <summary>
		/// Binds the whole expression to z167125 in a new frame taken from cframe.addBinding, and
		/// returns that frame as a single-frame stream for the guard step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173505(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The frame returned by addBinding is kept. cframe is reassigned, so the caller's own
			// variable is not touched.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Guard filter for the m67124 binding in clause 4. It follows the same three outcomes as
		/// z173507 but uses the guard m73500 and continues through label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173503(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An empty input means the binding step failed, so theEmptyStream is returned without
			// running m73500.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// The frame is adjoined so that m73500 can read m67124.
			retval = m73500(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// Empty guard results propagate. Singletons are kept or dropped according to FALSE,
			// and multi-valued results go to call with label 11.
			if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (retval.isSingletonStream()) if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = matchresult;
			else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
			// The returned stream feeds the flatmap with label 13 in m73508.
			return retval;
		}
		/// <summary>
		/// The guard for m67124 in clauses 2, 3 and 4, and likewise in clause 1 through m73460.
		/// m66744 is applied to the list (value of m67124, z166745 applied to (z173459)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73500(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66744).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.z173459).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		/// <summary>
		/// Binds the first argument of clause 4 to m67124 in a new frame built from cframe. Nothing
		/// is checked here; rejection is left to the guard in z173503.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173501(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Body for clause 3. Two calls are first evaluated and forced to all solutions with their
		/// results discarded: m66816 applied to (z166817), then z171483 applied to (z166775).
		/// Forcing makes them run before the returned expression is built. The returned value comes
		/// from the same nested construction as in m73470, except that m73498 takes the place of
		/// z173471.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173497(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66816).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166817).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z171483).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166775).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			// The result is built from the inside out. z166821 is called with no arguments, and
			// its result is wrapped in a list passed to m66732. That result is then folded through
			// three z166731 calls, which add in turn m66822, z166823 and m73498. Finally m66766 is
			// applied to that and to m66768, which is given z166795 of m67124 and z166795 of
			// z167125.
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66766).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166731).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166731).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166731).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66732).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166821).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.m66822).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.z166823).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.m73498).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66768).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166795).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166795).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Functor check for clause 3, which looks for the same m66754 functor as clause 1. It is
		/// reached only when clauses 1 and 2 have both given theEmptyStream. It passes the
		/// arguments after the functor to z173495.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73496(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.m66754) != null) return z173495((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.m66754))).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Walks clause 3's first argument. z173485 requires it to be a two-argument m66778 term
		/// and binds that term's parts. No guard follows this step, and each resulting frame goes
		/// through label 10 to z173483 with the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173495(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				// The result from z173485 is either a frame or theEmptyStream, and flatmap over
				// theEmptyStream produces no continuation.
				matchresult = z173485(exp.car , cframe, env, globals);
				// state[0] holds the remaining arguments and becomes the list that z173483 walks
				// when case 10 runs.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr , env , globals }));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds clause 3's second argument to m67124 and filters the frame with m73490. Each frame
		/// that survives continues through label 9 to m73486 with whatever arguments are left. An
		/// empty list gives theEmptyStream, so an m66754 term with only one argument fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173483(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				// Binding comes before guarding, in the same order as in m73508.
				matchresult = m73490((m73488(exp.car , cframe, env, globals)),env,globals);
				// state holds (remaining args, env, globals), in the order that case 9 of call
				// reads them.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr , env , globals }));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining argument, which is bound to z167125 and guarded by
		/// m73494. Together with the earlier steps, this limits clause 3 to m66754 terms with
		/// exactly three arguments; for example, (m66754 P C D) fits but (m66754 P C D E) does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73486(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return m73494((m73492(exp.car , cframe, env, globals)),env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for clause 3's z167125 binding, using z173491. It keeps, drops or repeats
		/// the frame as z173507 does, and multi-valued guard results go through label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73494(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A failed binding passes straight through as theEmptyStream.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// The guard runs in an environment extended with the candidate frame, so it sees
			// z167125.
			retval = z173491(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// Same three-way choice of empty, single value or many values. The nested else pairs
			// with the FALSE test, and the last else pairs with the singleton test.
			if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (retval.isSingletonStream()) if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = matchresult;
			else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
			// The frame that comes out here is the one m73454 adjoins when clause 3 is the first
			// clause to match.
			return retval;
		}
		/// <summary>
		/// Guard for z167125 in clause 3. m66744 is applied to (value of z167125, z166745 applied
		/// to (m67160)), the same guard as m73504 in clause 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173491(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66744).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		/// <summary>
		/// Places the expression under z167125 in a new frame and returns that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73492(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Guard filter for clause 3's m67124 binding, using z173487. Multi-valued guard results go
		/// through label 7, which emits the frame for each value that is not FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73490(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An empty input skips the guard completely.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// The adjoin is what makes m67124 visible to z173487.
			retval = z173487(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// Empty results stay empty, a single FALSE drops the frame, any other single value
			// keeps it, and several values are filtered one by one.
			if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (retval.isSingletonStream()) if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = matchresult;
			else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
			// The frames returned here are what z173483 flatmaps into label 9.
			return retval;
		}
		/// <summary>
		/// Guard for m67124 in clause 3. It has the same construction as m73500, m73460 and
		/// z173473: m66744 applied to (m67124's value, z166745 applied to (z173459)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173487(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66744).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.z173459).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		/// <summary>
		/// Binds clause 3's second argument to m67124. No check is made here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73488(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Checks that clause 3's first argument has the functor m66778 and passes that term's
		/// arguments on to m73484. Any other functor gives theEmptyStream, and no frame is
		/// produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173485(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.m66778) != null) return m73484((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.m66778))).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, binding the first to z166775 and the second to z166751.
		/// For example, the argument list (A B) binds A and then B, while (A) or (A B C) gives
		/// theEmptyStream. No guard is applied to either value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73484(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Length is checked before car and cdr are read, so a list that is too short is never
			// stepped past its end.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.z166775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Moving to the cdr puts the second argument at car for the next binding.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// This last step changes only the local exp. The frame returned below already
				// holds both bindings.
				exp = exp.cdr;
				// The frame itself is returned as the match stream, and theEmptyStream is the
				// failure value.
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Functor check for clause 2. A z166783 term passes its arguments after the functor to
		/// z173481, and anything else gives theEmptyStream. It runs only after clause 1 has failed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73482(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.z166783) != null) return z173481((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.z166783))).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds clause 2's first argument to m67124 and guards it with m73476. Each surviving
		/// frame then continues through label 6 to m73472 with the remaining arguments. An empty
		/// argument list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173481(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				// The binder's single frame goes directly into the guard filter, which returns
				// zero or more frames.
				matchresult = m73476((m73474(exp.car , cframe, env, globals)),env,globals);
				// Case 6 of call reads state[0] as the remaining list, state[1] as env and
				// state[2] as globals.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr , env , globals }));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one remaining argument, binds it to z167125, and guards it with m73480.
		/// This makes clause 2 need exactly two arguments in total; for example, (z166783 C D) fits
		/// but (z166783 C) does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73472(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return m73480((m73478(exp.car , cframe, env, globals)),env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for clause 2's z167125 binding, using z173477. Multi-valued guard results
		/// go through label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73480(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A failed binding means the guard is not evaluated.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// The candidate frame is adjoined so that z173477 can look up z167125.
			retval = z173477(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// Same three outcomes as the other filters: no values, one value tested against FALSE,
			// or several values each tested in call.
			if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (retval.isSingletonStream()) if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = matchresult;
			else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
			// The frames returned here complete clause 2's match.
			return retval;
		}
		/// <summary>
		/// Guard for z167125 in clause 2. m66744 is applied to (value of z167125, result of z167177
		/// called with an empty argument list). Clause 1's m73464 uses the same form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173477(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66744).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (env.lookupVariable(ComMsDxmediaSymbols.xxxx.z167177).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		/// <summary>
		/// Binds clause 2's second argument to z167125 in a new frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73478(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Guard filter for clause 2's m67124 binding, using z173473. Multi-valued guard results go
		/// through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73476(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A failed binding gives theEmptyStream straight away.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// The guard reads m67124 from the frame that has just been adjoined.
			retval = z173473(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// Empty results stay empty, a single FALSE rejects the frame, any other single value
			// keeps it, and several values are filtered one by one in call.
			if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (retval.isSingletonStream()) if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = matchresult;
			else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
			// The surviving frames are flatmapped into label 6 by z173481.
			return retval;
		}
		/// <summary>
		/// Guard for m67124 in clause 2: m66744 applied to (m67124's value, z166745 applied to
		/// (z173459)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173473(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66744).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.z173459).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		/// <summary>
		/// Binds clause 2's first argument to m67124 in a new frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73474(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Body for clause 1. Like z173497, it first forces the m66816 call on (z166817) and the
		/// z171483 call on (z166775) to all solutions and discards their results. It then builds
		/// the returned value, which reads m67124 and z167125 from the adjoined frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73470(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66816).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166817).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z171483).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166775).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			// The same nested m66766, z166731 and m66732 construction as in z173497, with z173471
			// as the third constant added by z166731. The last argument to m66766 is m66768
			// applied to z166795 of m67124 and z166795 of z167125.
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66766).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166731).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166731).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166731).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66732).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166821).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.m66822).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.z166823).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.z173471).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66768).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166795).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166795).apply(env.lookupVariable(ComMsDxmediaSymbols.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Functor check for clause 1, the first one tried. An m66754 term passes its arguments
		/// after the functor to m73468, and any other term gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173469(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.m66754) != null) return m73468((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.m66754))).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Walks clause 1's first argument with z173457, which requires a two-argument m66778 term.
		/// No guard follows, and each resulting frame continues through label 3 to z173455 with the
		/// remaining arguments. An empty argument list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73468(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				// z173457 returns either the frame with z166775 and z166751 bound or
				// theEmptyStream.
				matchresult = z173457(exp.car , cframe, env, globals);
				// state carries (remaining args, env, globals) for case 3 of call.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr , env , globals }));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds clause 1's second argument to m67124 and guards it with z173463. Each surviving
		/// frame continues through label 2 to m73458 with the arguments that are left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173455(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				// The guard runs on the frame that already holds z166775, z166751 and m67124.
				matchresult = z173463((z173461(exp.car , cframe, env, globals)),env,globals);
				// state[0] becomes the list that m73458 checks for exactly one element.
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr , env , globals }));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Final step of clause 1. It needs exactly one argument left, binds it to z167125 and
		/// guards it with z173467. For example, (D) passes, while (D E) and an empty list give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73458(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z173467((z173465(exp.car , cframe, env, globals)),env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for clause 1's z167125 binding, using m73464. Multi-valued guard results go
		/// through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173467(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A failed binding returns theEmptyStream without evaluating the guard.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// The candidate frame is adjoined so that m73464 can look up z167125.
			retval = m73464(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// No values rejects the frame, a single non-FALSE value keeps it, a single FALSE drops
			// it, and several values are filtered one by one in call.
			if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (retval.isSingletonStream()) if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = matchresult;
			else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			// The frames returned here are the complete matches for clause 1, and m73454 uses the
			// first of them.
			return retval;
		}
		/// <summary>
		/// Guard for z167125 in clause 1: m66744 applied to (value of z167125, result of z167177
		/// called with no arguments).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73464(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66744).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (env.lookupVariable(ComMsDxmediaSymbols.xxxx.z167177).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		/// <summary>
		/// Binds clause 1's third argument to z167125 in a new frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173465(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Guard filter for clause 1's m67124 binding, using m73460. Multi-valued guard results go
		/// through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173463(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A failed binding gives theEmptyStream and the guard does not run.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// The guard's environment includes the candidate frame, so m67124 resolves.
			retval = m73460(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// The same empty, single-value and multi-value handling as every other guard filter in
			// this class.
			if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (retval.isSingletonStream()) if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = matchresult;
			else retval = KStream.theEmptyStream;
			else retval = retval.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			// The frames returned here feed the flatmap with label 2 in z173455.
			return retval;
		}
		/// <summary>
		/// Guard for m67124 in clause 1: m66744 applied to (m67124's value, z166745 applied to
		/// (z173459)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73460(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ComMsDxmediaSymbols.xxxx.m66744).apply(((env.lookupVariable(ComMsDxmediaSymbols.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc , (env.lookupVariable(ComMsDxmediaSymbols.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComMsDxmediaSymbols.xxxxx.z173459).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		/// <summary>
		/// Binds clause 1's second argument to m67124 in a new frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173461(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Checks that clause 1's first argument is an m66778 term and passes that term's arguments
		/// to m73456. Any other functor gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z173457(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.m66778) != null) return m73456((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom) ComMsDxmediaSymbols.xxxx.m66778))).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, binding them in order to z166775 and z166751. For
		/// example, (A B) gives a frame with both bound, while any other length gives
		/// theEmptyStream. It does the same work as m73484 in clause 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m73456(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The length check comes first, so car and cdr are only read on a list that has both
			// elements.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.z166775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Advances the list so that the second argument becomes car.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComMsDxmediaSymbols.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// The final advance affects only the local variable. The returned frame is
				// complete by this point.
				exp = exp.cdr;
				// The returned frame serves as the single-frame match stream.
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs the continuations built with GenericInternalFunction. arg is either a guard value,
		/// for the filter labels, or a frame, for the walker labels, and state holds what the
		/// creating method captured. A label outside 0 to 13 leaves retval null, and null is what
		/// gets returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch(label){
				// Labels 0, 1, 4, 5, 7, 8, 11 and 12 are guard filters, where state[0] is the
				// candidate frame. Label 0 comes from z173463.
				case 0:
				// A guard value that is not FALSE emits the frame once. A FALSE value returns
				// theEmptyStream at once, dropping the frame for that value.
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				else return KStream.theEmptyStream;
				break;
				// Label 1 comes from z173467, the filter for z167125 in clause 1.
				case 1:
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				else return KStream.theEmptyStream;
				break;
				// Label 2 comes from z173455. arg is a frame that has passed the m67124 guard, and
				// it is passed on as cframe for the last argument of clause 1.
				case 2:
				// The casts must match the (remaining args, env, globals) order in which z173455
				// built state.
				retval = m73458((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);;
				break;
				// Label 3 comes from m73468. arg is a frame with the m66778 parts bound, and the
				// next step binds clause 1's second argument.
				case 3:
				retval = z173455((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);;
				break;
				// Label 4 comes from m73476, the filter for m67124 in clause 2.
				case 4:
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				else return KStream.theEmptyStream;
				break;
				// Label 5 comes from m73480, the filter for z167125 in clause 2.
				case 5:
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				else return KStream.theEmptyStream;
				break;
				// Label 6 comes from z173481, and it continues clause 2 with its last argument
				// through m73472.
				case 6:
				retval = m73472((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);;
				break;
				// Label 7 comes from m73490, the filter for m67124 in clause 3.
				case 7:
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				else return KStream.theEmptyStream;
				break;
				// Label 8 comes from m73494, the filter for z167125 in clause 3.
				case 8:
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				else return KStream.theEmptyStream;
				break;
				// Label 9 comes from z173483, and it finishes clause 3 through m73486.
				case 9:
				retval = m73486((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);;
				break;
				// Label 10 comes from z173495, and it moves clause 3 on to its second argument
				// through z173483.
				case 10:
				retval = z173483((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);;
				break;
				// Label 11 comes from z173503, the filter for m67124 in clause 4.
				case 11:
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				else return KStream.theEmptyStream;
				break;
				// Label 12 comes from z173507, the filter for z167125 in clause 4.
				case 12:
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				else return KStream.theEmptyStream;
				break;
				// Label 13 comes from m73508, and it finishes clause 4 through z173499.
				case 13:
				retval = z173499((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);;
				break;
			}
			// For the filter labels this is the captured frame, and for the walker labels it is
			// the next matching step's stream.
			return retval;
		}
	}
}
