/*
 * Stores a computed expression in the environment, then dispatches on its first value through a
 * chain of matchers. Each matcher returns either KStream.theEmptyStream for no match or a stream
 * whose head is a frame to adjoin to the environment. Run defines the variable that Evaluate
 * reads, so Run must be called first and with the same environment. ApplyRule, reached on a
 * functor-call match, runs an ordered series of defineVariable and setVariable steps, forcing each
 * before the next reads its result, and BuildRules reads names those steps bind. ResolveGoal
 * follows the same match-then-adjoin pattern through MatchSegment2 and MatchCompound, and the
 * methods here share state only through Environment variables.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	
	
	public partial class ClosureDispatchAtom:ClosureAtom
	{
		/// <summary>
		/// Binds z150687 to the result of applying the m50688 function to a two-element list. The
		/// first element is z150689 applied to (m50690, Builtins.z150691, the theexecuting result
		/// for m50692 over z150693); the second is m50694. Each cross with consFunc puts one
		/// element in front of the list that follows, ending at Compound.nil, and null is passed as
		/// the second argument to every apply. The definition is forced with forceAllSolutions so
		/// that Evaluate, called next, finds z150687 bound.
		/// </summary>
		public Flowable Run(Environment env, Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z150687, env.lookupVariable(SymbolCatalog.m50688).apply(env.lookupVariable(SymbolCatalog.z150689).apply(env.lookupVariable(SymbolCatalog.m50690).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.z150691).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50692, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z150693)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.m50694).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// Evaluate reads z150687 back from this same env, so it has to run after the
			// definition above and with that environment.
			return Evaluate(env, globals);
		}

		/// <summary>
		/// Dispatches on the first value of z150687 by trying three matchers in a fixed order and
		/// taking the first that returns something other than the empty stream; that order decides
		/// which branch wins when more than one would match.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the stored stream is matched. cframe starts as PairFrame.nil and is
			// what MatchFunctorCall receives, while the other two matchers read PairFrame.nil
			// directly, so all three start from the same frame object.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.z150687).getHead(); Flowable b = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match is detected by reference comparison against the KStream.theEmptyStream
			// singleton, so any other object counts as a match. On a match only the first frame
			// from the stream is adjoined to env, and the extended environment is what RunIfChecks
			// or ApplyRule sees.
			if ((System.Object) (b = MatchLiteral(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) KStream.theEmptyStream)
				return RunIfChecks(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) b.getHead()), globals);
			else if ((System.Object) (b = MatchFunctorCall(expr, cframe, env, globals)) != (System.Object) KStream.theEmptyStream)
				return ApplyRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) b.getHead()), globals);
			else if ((System.Object) (b = SelectFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				// Adjoining here only rebinds the local env parameter; this branch and the final
				// else both return Globals.FALSE, so a SelectFrame match gives the caller the same
				// result as no match.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) b.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it is given unchanged and ignores expr, env and globals. Evaluate
		/// calls it with PairFrame.nil, so that third branch is taken unless PairFrame.nil is the
		/// same reference as KStream.theEmptyStream.
		/// </summary>
		public Flowable SelectFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Runs a fixed chain of steps on the environment built from the matched frame. It binds
		/// z150715 to m50706 passed through callback 7 of this object and then an
		/// ifinternalfunction stage. It binds m50722 by applying the theexecuting result for
		/// z150723 over z150701 to what m50724 returns when called with no arguments. It binds
		/// z150725 to EvaluateBranches and m50752 to z150753 applied to two arguments. Each step is
		/// forced before the next, and later steps read these names, so the order must be kept.
		/// </summary>
		public Flowable ApplyRule(Environment env, Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z150715, env.lookupVariable(SymbolCatalog.m50706).flatmap(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 7, new Object[]{env, globals})).flatmap(new ifinternalfunction(3784, 3783, this, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m50722, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z150723, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z150701)).apply(env.lookupVariable(SymbolCatalog.m50724).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z150725, EvaluateBranches(env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m50752, env.lookupVariable(SymbolCatalog.z150753).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50754, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z150755)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.z150689).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.m50756).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50692, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z150693)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// Applies m50730 to the list (m50752, Builtins.m50758) and pipes the result through an
			// ifinternalfunction stage. The value is discarded, so this step runs only for what
			// the call and the stage do when forced, and it needs m50752 from the step above.
			env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.m50752).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.m50758).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap(new ifinternalfunction(3788, 3787, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m50760, env.lookupVariable(SymbolCatalog.m50706).flatmap(new ifinternalfunction(3812, 3811, this, env, globals)))).forceAllSolutions();
			// m50760 was defined in the previous statement from m50706; here setVariable
			// overwrites it, passing its current value as the second argument to z150719. The
			// define must therefore come first, since this expression reads m50760 before
			// replacing it. The two flatmap stages then run in the order written.
			env.setVariable(SymbolCatalog.m50760, env.lookupVariable(SymbolCatalog.z150719).apply(env.lookupVariable(SymbolCatalog.m50762).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.m50760).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap(new ifinternalfunction(3814, 3813, this, env, globals)).flatmap(new ifinternalfunction(3816, 3815, this, env, globals))).forceAllSolutions();
			// Splits one call into locals: target is m50786, prefix rebuilds the same z150689
			// value that Run computes, and rules is m50694. pending is m50730 applied to the
			// theexecuting result for m50838 over z150693 and Builtins.z150759. target is then
			// called with the three-element list (prefix, rules, pending after callback 17 and an
			// ifinternalfunction stage); firstCons and secondCons are both Compound.consFunc. The
			// result is forced and discarded.
			Flowable target = env.lookupVariable(SymbolCatalog.m50786); Flowable prefix = env.lookupVariable(SymbolCatalog.z150689).apply(env.lookupVariable(SymbolCatalog.m50690).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.z150691).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50692, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z150693)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.LOACons firstCons = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc; Flowable rules = env.lookupVariable(SymbolCatalog.m50694); Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.LOACons secondCons = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc; Flowable pending = env.lookupVariable(SymbolCatalog.m50730).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50838, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z150693)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.z150759).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); target.apply(prefix.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) firstCons, rules.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) secondCons, pending.flatmap(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 17, new Object[]{env, globals})).flatmap(new ifinternalfunction(3822, 3821, this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// Calls z150719 with the z150689 value, rebuilt here rather than reused from prefix,
			// and with z150839, then passes the result through two ifinternalfunction stages in
			// order. Any change to how that value is built has to be made here, in prefix above
			// and in Run alike.
			env.lookupVariable(SymbolCatalog.z150719).apply(env.lookupVariable(SymbolCatalog.z150689).apply(env.lookupVariable(SymbolCatalog.m50690).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.z150691).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50692, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z150693)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.z150839).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap(new ifinternalfunction(3824, 3823, this, env, globals)).flatmap(new ifinternalfunction(3826, 3825, this, env, globals)).forceAllSolutions();
			// The return value does not depend on what the forced steps above produced; Evaluate
			// passes this TRUE back as its own result.
			return Globals.TRUE;
		}

		/// <summary>
		/// Reduces a condition value to a constant. Symbolic input is rejected first with
		/// UnknownErrorException, so the Globals.FALSE check sees only non-symbolic values. Any
		/// other constant, for example Globals.TRUE, is returned unchanged.
		/// </summary>
		public Flowable ReduceCondition2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// Reference comparison: only the Globals.FALSE object itself takes this branch.
			if ((System.Object) arg == (System.Object) Globals.FALSE)
			{
				// For FALSE, m50730 is applied to the theexecuting result for m50838 over z150693
				// and Builtins.z150757. Its stream is then passed through callback 16 of this
				// object with the current env and globals, so the caller receives that stream
				// rather than FALSE. The same m50838 head is built in ApplyRule, but there with
				// Builtins.z150759.
				Flowable notice = env.lookupVariable(SymbolCatalog.m50730).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50838, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z150693)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.z150757).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); return notice.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 16, new Object[]{env, globals}));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Same checks as ReduceCondition2 without the extra call on FALSE. The FALSE branch
		/// returns the very object that was compared, so any non-symbolic arg comes back as itself,
		/// and a symbolic arg throws.
		/// </summary>
		public Flowable ReduceConditionStrict(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((System.Object) arg == (System.Object) Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// Builds and returns an argument list for z150713. It binds m50788 to z150751 applied to
		/// z150789's no-argument result and binds m50790 to ExpandPatternTemplate, forcing each. It
		/// then reads z150715, m50760 and z150725, which ApplyRule binds, so it expects an
		/// environment where those bindings are visible.
		/// </summary>
		public Flowable BuildRules(Environment env, Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m50788, env.lookupVariable(SymbolCatalog.z150751).apply(env.lookupVariable(SymbolCatalog.z150789).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m50790, ExpandPatternTemplate(env, globals))).forceAllSolutions();
			// Drives z150715 through an ifinternalfunction stage for its effect only; the result
			// is not kept.
			env.lookupVariable(SymbolCatalog.z150715).flatmap(new ifinternalfunction(3818, 3817, this, env, globals)).forceAllSolutions();
			// The list is m50760, then the elements of m50790, then z150709, then one value X.
			// m50790 is joined with appendFunc where its neighbours use consFunc, so its elements
			// are spliced in rather than added as one element. X is z150751 applied to m50788 with
			// the result of z150835 appended. z150835 receives z150751 applied to z150639 appended
			// with z150725, plus m50640. For example, if m50790 held two items, z150713 would
			// receive a five-element list.
			return env.lookupVariable(SymbolCatalog.z150713).apply(env.lookupVariable(SymbolCatalog.m50760).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.m50790).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.z150709).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.z150751).apply(env.lookupVariable(SymbolCatalog.m50788).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.z150835).apply(env.lookupVariable(SymbolCatalog.z150751).apply(env.lookupVariable(SymbolCatalog.z150639).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.z150725).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.m50640).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Looks for a segment match on the first value of m50636. On success it returns m50816 as
		/// seen in the environment extended with the first matching frame; otherwise it returns
		/// Globals.FALSE.
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			// cframe starts as PairFrame.nil and is the frame handed to MatchSegment2.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.m50636).getHead(); Flowable b = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) (b = MatchSegment2(expr, cframe, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				// The adjoin must happen before the lookup below, since m50816 is resolved in the
				// extended environment that includes the match's frame.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) b.getHead());
				return env.lookupVariable(SymbolCatalog.m50816);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Only a SegmentAtom can match, and its segmentValue compound is handed to MatchCompound
		/// with the caller's frame. Any other expression yields KStream.theEmptyStream, which
		/// ResolveGoal treats as no match.
		/// </summary>
		public Flowable MatchSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (System.Object) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			// Passes the same compound as both the first and second arguments of
			// InterleaveSegments, together with the frame, environment and globals it was given.
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
	}
}
