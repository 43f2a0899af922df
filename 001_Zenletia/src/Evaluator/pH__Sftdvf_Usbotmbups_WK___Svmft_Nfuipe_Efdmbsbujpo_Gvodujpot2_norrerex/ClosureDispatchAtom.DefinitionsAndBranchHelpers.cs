/*
 * Builds a group of bindings in the given environment and supplies condition callbacks that later
 * stream steps can call back into. z150953 defines five variables in a fixed order, each by
 * applying a function looked up in the same environment to an argument list built with cross. It
 * then replaces z150897 with a value that includes its old one. The ifinternalfunction and
 * GenericInternalFunction objects it creates hold this instance, env and globals, so this object's
 * methods can be invoked later against that same environment. ExpandTail checks the head of m50636
 * through m50978. When that check yields frames, it extends the environment with the first frame
 * and then builds its result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	public partial class ClosureDispatchAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Runs a fixed sequence of definitions in env and returns Globals.TRUE. The order cannot
		/// change: z150957 reads m50882 from the first statement, z150959 and m50960 both read
		/// z150957, z150893 reads m50960, and the final update reads m50882 and z150959. Argument
		/// lists are chained together with cross using Compound.consFunc or Compound.appendFunc and
		/// closed with Compound.nil. Each apply call here passes null as its second argument. Each
		/// definition is followed by forceAllSolutions on what defineVariable returns. The first
		/// definition wraps a new ClosureDispatchAtom built with 3, env and globals, so that
		/// closure is handed this environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150953(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m50882, env.lookupVariable(SymbolCatalog.m50680).apply(env.lookupVariable(SymbolCatalog.z150883).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new ClosureDispatchAtom(3, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150751).apply(env.lookupVariable(SymbolCatalog.m50860).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150873).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z150957, env.lookupVariable(SymbolCatalog.z150889).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50754, (Compound) Compound.nil), env.lookupVariable(SymbolCatalog.z150755)).apply((Compound) Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150689).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.m50958).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.m50882).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z150959, env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z150957).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.m50758).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3894, 3893, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3896, 3895, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m50960, env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z150957).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.m50758).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3900, 3899, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3902, 3901, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z150893, env.lookupVariable(SymbolCatalog.z150751).apply(env.lookupVariable(SymbolCatalog.m50960).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3906, 3905, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3908, 3907, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.z150761).apply(env.lookupVariable(SymbolCatalog.z150719).apply(env.lookupVariable(SymbolCatalog.m50720).apply((Compound) Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150633).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3926, 3925, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// Uses setVariable rather than defineVariable, so z150897 must already be bound. The
			// lookup of z150897 inside this expression reads its current value, which becomes the
			// first element of the list passed to m50898, and the result replaces that value. The
			// nested arguments reuse m50882 and z150959 from the definitions above. The
			// GenericInternalFunction objects with indexes 41 and 43 call back into this instance,
			// each carrying env and globals.
			env.setVariable(SymbolCatalog.z150897, env.lookupVariable(SymbolCatalog.m50898).apply(env.lookupVariable(SymbolCatalog.z150897).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150899).apply(env.lookupVariable(SymbolCatalog.m50706).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3928, 3927, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.m50900).apply(env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.m50882).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.z150905).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3930, 3929, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3932, 3931, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.m50906).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150689).apply(env.lookupVariable(SymbolCatalog.m50690).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.z150691).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.m50882).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150771).apply(env.lookupVariable(SymbolCatalog.z150689).apply(env.lookupVariable(SymbolCatalog.m50690).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.z150691).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150851).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.m50636).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150907).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.m50908).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150909).apply((Compound) Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.m50706).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 41, new object[] { env, globals })).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3934, 3933, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150959).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 43, new object[] { env, globals })).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3944, 3943, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Globals.TRUE comes back whenever every statement returns; no definition result is
			// inspected, so a failure can only show up as an exception from one of the calls.
			return Globals.TRUE;
		}
		/// <summary>
		/// Condition callback: any value other than the exact Globals.FALSE instance is returned
		/// unchanged, and only Globals.FALSE switches to the fallback stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50982(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A condition that is still symbolic cannot select a branch, so it is rejected with
			// UnknownErrorException rather than being treated as true.
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// The comparison is by reference, so a different object that merely represents false
			// takes the pass-through branch.
			if (((object) arg == (object) Globals.FALSE))
			{
				// Fallback: the current value of m50706 is flatmapped through a delayed call on
				// this instance with index 42, which carries the same env and globals.
				return env.lookupVariable(SymbolCatalog.m50706).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 42, new object[] { env, globals }));
			}
			else
				return arg;
		}
		/// <summary>
		/// Both outcomes return the input itself: when arg is Globals.FALSE, the returned
		/// Globals.FALSE is that same object, so apart from the symbolic check this callback passes
		/// its condition straight through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150983(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same rejection rule as m50982: a symbolic condition throws before any comparison is
			// made.
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if (((object) arg == (object) Globals.FALSE))
				return Globals.FALSE;
			else
				return arg;
		}
		/// <summary>
		/// Same shape as m50982, except that the fallback for Globals.FALSE is built from z150719
		/// instead of m50706.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150979(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// Reference comparison again; only the shared Globals.FALSE instance reaches the
			// fallback.
			if (((object) arg == (object) Globals.FALSE))
			{
				// Applies z150719 to a two-element list made of m50720 called with an empty
				// argument list and the value of z150633, the same expression z150953 uses when
				// defining z150893, then flatmaps the result through the delayed call with index
				// 40.
				return env.lookupVariable(SymbolCatalog.z150719).apply(env.lookupVariable(SymbolCatalog.m50720).apply((Compound) Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150633).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 40, new object[] { env, globals }));
			}
			else
				return arg;
		}
		/// <summary>
		/// Behaves like z150983: it throws on a symbolic condition and otherwise returns arg, with
		/// Globals.FALSE coming back as the same instance.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50980(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if (((object) arg == (object) Globals.FALSE))
				return Globals.FALSE;
			else
				return arg;
		}
		/// <summary>
		/// Checks the head of m50636 and, when the check yields frames, applies m50900 in an
		/// environment extended with the first frame; otherwise returns Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of m50636's value is examined; the rest of that value plays no part
			// here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = env.lookupVariable(SymbolCatalog.m50636).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			// Matching starts from PairFrame.nil, so no bindings are present before m50978 runs.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame PairFrame_nil = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The result is compared by reference with KStream.theEmptyStream, which m50978
			// returns when the expression check fails; any other stream counts as a match.
			if ((object) (cframe = m50978(sexp, PairFrame_nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame is adjoined, and any further solutions in cframe are
				// ignored. The reassignment changes this method's local env reference, so the
				// lookups on the next line go through the adjoined environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (cframe.getHead()));
				// Calls m50900 with a list of m50632, m50906, the result of z150689 applied to
				// m50690, the builtin z150691 and m50632, and finally the builtin m50758. Both
				// lookups of m50632 happen after the adjoin, so they can resolve through the
				// matched frame.
				return env.lookupVariable(SymbolCatalog.m50900).apply(env.lookupVariable(SymbolCatalog.m50632).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.m50906).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.z150689).apply(env.lookupVariable(SymbolCatalog.m50690).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.z150691).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.m50632).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Builtins.m50758).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns a stream of frames, and theEmptyStream when the expression fails the check. The
		/// result must be either that exact empty-stream instance or a stream of frames, because
		/// ExpandTail depends on both.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50978(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeCheckExpression returns either an expression or null; a non-null result replaces
			// sexp for the rest of the method, and null is treated as a failed check.
			if ((object) (sexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(sexp)) != null)
			{
				// The cast assumes that a non-null check result is a Compound; any other Sexp type
				// would throw InvalidCastException here.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sexp_6 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) sexp;
				// The same compound is passed as both the first and second argument of z150965,
				// together with the caller's starting frame, env and globals.
				return z150965(sexp_6, sexp_6, cframe, env, globals);
			}
			else
			{
				// This exact shared instance is what ExpandTail compares against by reference to
				// detect "no match".
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
