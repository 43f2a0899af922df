/*
 * Sets up a Kablok runtime program, defines the `foo` closure in it, and supplies two
 * pattern-dispatching closure atoms. `Main` turns the command-line strings into a list and passes
 * it to `mainmethod`. `mainmethod` creates globals and the user environment, binds the list to
 * `*command-line-arguments*`, then defines `foo` as a `FooClosure` and forces all solutions of
 * that definition. `FooClosure.apply` yields the integer 3 for an empty argument list and
 * otherwise picks its result from the expression it is handed. The two `com_ms_win32_OPENFILENAME`
 * closures share one flow: `apply` binds the arguments through `mmpat`, `Dispatch` tries a first
 * rule and then a fallback rule, and a first-rule match runs `ApplyFirstRule` in the extended
 * environment.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	#region Code Specific to closures.

	/// <summary>
	/// Closure atom whose behaviour in `apply` is chosen by `closureid`. Only id 0 has its own
	/// case; any other id goes straight to the default checks.
	/// </summary>
	public class FooClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Ignores both parameters and returns the shared `Integers.Three` atom, so every call with
		/// no arguments yields the same instance.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FooBody(
		Zenletia
		.Kablok
		.Runtime
		.evaluator
		.environments.Environment env,
		Zenletia
		.Kablok
		.Runtime.evaluator.Globals globals)
		{
			return Integers.Three;
		}

		/// <summary>
		/// Set once by the constructor and read only by the switch in `apply`.
		/// </summary>
		private int closureid = 0;

		public FooClosure(
		int cid,
		Zenletia
		.Kablok
		.Runtime
		.evaluator
		.environments.Environment env,
		Zenletia
		.Kablok
		.Runtime.evaluator.Globals globals)
		: base(env)
		{
			closureid = cid;
		}

		public override Zenletia
		.Kablok
		.Runtime
		.evaluator
		.streams.Flowable apply(
		Zenletia
		.Kablok
		.Runtime.parser.sexpressions.compounds.Compound args,
		Zenletia
		.Kablok
		.Runtime
		.evaluator
		.streams.Flowable exp,
		Zenletia
		.Kablok
		.Runtime.evaluator.Globals globals)
		{
			// Stays null unless a branch assigns it. For example, a closureid without a case
			// reaches the default check with `tmpFlow` still null, and if no branch then assigns
			// `result`, null is returned.
			Zenletia
			.Kablok
			.Runtime
			.evaluator
			.streams.Flowable result = null;
			// Records the argument match: `PairFrame.nil` for an empty argument list,
			// `theEmptyStream` for any other list, and null when no case ran.
			Zenletia
			.Kablok
			.Runtime
			.evaluator
			.streams.Flowable tmpFlow = null;

			switch (closureid)
			{
				case 0:
					// This is a reference comparison against the shared nil compound, so only that
					// instance counts as an empty argument list.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmpFlow = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The body runs in `env` extended by the frame taken from the head of
						// `tmpFlow`. The double cast through object lets this compile whatever the
						// static type of `getHead()` is, and the cast is checked at run time.
						result = FooBody(
						env.adjoin((Zenletia
						.Kablok
						.Runtime
						.evaluator
						.environments.Frame)
						(object)tmpFlow.getHead()),
						globals);
					}
					else
					{
						tmpFlow = Zenletia
						.Kablok
						.Runtime
						.evaluator
						.streams.KStream.theEmptyStream;
					}
					// C# forbids falling through between cases, so the jump is needed for case 0
					// to reach the default checks.
					goto default;
				default:
					// Reference check that is reached with the empty stream after a non-empty
					// argument list. The result then depends on `exp`: `CallOperator` gives the
					// empty stream, any other symbol is returned as is, and anything else throws.
					// For example, args `(x)` with `exp` = symbol `s` returns `s`.
					if (tmpFlow == Zenletia
						.Kablok
						.Runtime
						.evaluator
						.streams.KStream.theEmptyStream)
					{
						// Must stay ahead of the `SymbolAtom` test, because `CallOperator` is
						// itself a `SymbolAtom`. Swapping the two tests would return it instead of
						// the empty stream.
						if (exp == MainSymbols.CallOperator)
						{
							result = Zenletia
							.Kablok
							.Runtime
							.evaluator
							.streams.KStream.theEmptyStream;
						}
						else if (exp is Zenletia
						.Kablok
						.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
							result = exp;
						}
						else
						{
							// The message falls back to fixed text when `exp` is null, so building
							// it cannot itself fail on a null `exp`.
							throw new Zenletia
							.Kablok
							.Runtime
							.exceptions.UnknownErrorException((exp == null) ? ("Out of the language") : (
							exp
							.ToString()));
						}
					}
					break;
			}

			return result;
		}
	}

	#endregion

	public class Primitives
	{
		/// <summary>
		/// Called once from `mainmethod` with the user environment, after `reinitializeKablok` and
		/// before the command-line binding is added.
		/// </summary>
		public static void initializeprimitives(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{ }
	}

	/// <summary>
	/// Symbol atoms fetched by name when the class is first used. `FooClosure` compares `exp` with
	/// `CallOperator` using `==`, which on these reference types compares identity.
	/// </summary>
	public class MainSymbols
	{
		//------------------SYMBOLS
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom
			CallOperator =
		Zenletia
		.Kablok
		.Runtime
		.parser.SymbolTable.getSymbol("callxoperator");
		//------------------SYMBOLS
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom
			Foo =
		Zenletia
		.Kablok
		.Runtime
		.parser.SymbolTable.getSymbol("foo");
		//------------------SYMBOLS
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom
			CommandLineArguments =
		Zenletia
		.Kablok
		.Runtime
		.parser.SymbolTable.getSymbol(
		"*command-line-arguments*");

	}
	/// <summary>
	/// One shared atom for 3, returned by every `FooBody` call.
	/// </summary>
	public class Integers
	{
		//------------INTEGERS
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom
			Three =
		new Zenletia
		.Kablok
		.Runtime
		.parser.sexpressions.atoms.IntegerAtom(3);

	}

	public class mainclass : Zenletia.Kablok.Runtime.utils.MainBase
	{
		/// <summary>
		/// Setup runs only on the first call. The `defineVariable` step runs on every call and
		/// creates a new `FooClosure` each time.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable mainmethod(
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom arguments)
		{
			// Setup needs both `globals` and `env` to be null. If only one is null, neither is
			// initialized here.
			if (globals == null && env == null)
			{
				globals = new Zenletia.Kablok.Runtime.evaluator.Globals();
				// Must come before reading `THE_USER_ENVIRONMENT`, which is taken from the
				// reinitialized globals.
				globals.reinitializeKablok();

				env = globals.THE_USER_ENVIRONMENT;

				Primitives.initializeprimitives(env);

				// Added only during first setup, so a later call with different arguments keeps
				// the first binding.
				env.addBinding(new Zenletia
				.Kablok
				.Runtime
				.evaluator.environments.Binding(
				MainSymbols.CommandLineArguments,
				arguments));

			}
			// Binds `foo` to a closure with id 0 that captures the current `env` and `globals`,
			// casts the definition result to `Sexp`, and forces all its solutions.
			return((Zenletia
			.Kablok
			.Runtime
			.parser.sexpressions.Sexp)
			env.defineVariable(
			MainSymbols.Foo,
			new FooClosure(0, env, globals))).forceAllSolutions();
		}

		public static void Main(string[] args)
		{
			Zenletia
			.Kablok
			.Runtime
			.parser.sexpressions.compounds.Compound margs =
			Zenletia
			.Kablok
			.Runtime
			.parser.sexpressions.compounds.Compound.nil;
			// Prepends each string, which builds the list backwards. For args `["a","b"]` the list
			// after the loop is `("b" "a")`.
			for (int i = 0; i < args.Length; i++)
			{
				margs = new Zenletia
				.Kablok
				.Runtime
				.parser.sexpressions.compounds.Compound(new Zenletia
				.Kablok
				.Runtime
				.parser.sexpressions.atoms.StringAtom(args[i]), margs);
			}

			// Restores command-line order, so `("b" "a")` becomes `("a" "b")`.
			margs = margs.reverse();

			// The segment pairs the argument list with `Compound.nil` as its second part.
			new mainclass().mainmethod(
			new Zenletia
			.Kablok
			.Runtime
			.parser.sexpressions.atoms.SegmentAtom(
			margs, Zenletia
			.Kablok
			.Runtime
			.parser.sexpressions.compounds.Compound.nil));
		}

	}

	/// <summary>
	/// Closure atom that binds its arguments through a pattern and then dispatches between a first
	/// rule and a fallback rule.
	/// </summary>
	public class com_ms_win32_OPENFILENAME : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		//Constructor with environment param.
		public com_ms_win32_OPENFILENAME(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{ }

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tmpDefinitions = null;

			// `mmpat` matches `args` against the `m8` pattern in the closure's own environment.
			// `Dispatch` reads `m8` back out of the resulting environment.
			tmpDefinitions = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);

			return Dispatch(tmpDefinitions, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the `m8` binding is the expression both rules are matched against.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpExpr =
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable
				result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame firstFrame =
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// A rule succeeds when it returns anything other than the `theEmptyStream` instance.
			// Its head is then used as a frame and adjoined onto `env` before the rule body runs.
			if ((result = MatchFirstRule(tmpExpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return ApplyFirstRule(env, globals);
			}
			else if ((result = MatchFallbackRule(tmpExpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// After a fallback match the environment is extended, and control jumps to the
				// label that returns `Compound.nil`.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				goto L8;
			}
			else
				goto L10;
		// Reached only when neither rule returned something other than the empty stream.
		L10:
			return(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		L8: ;
			return(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}

		/// <summary>
		/// Returns the frame it is given, so its outcome is exactly the frame `Dispatch` passes in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallbackRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ return cframe; }

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This call and the next are run only for their effects. `forceAllSolutions` drives
			// each one to completion before the final call, so their order is kept.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m14).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The result is `m16` applied to a two-element list: `z117` applied to the one-element
			// list holding `m18()`, followed by the `z119` constant. Each argument list is built
			// with `cross` over `Compound.consFunc` and a tail.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z119).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Returns the incoming frame, so whether the first rule counts as matched depends only on
		/// that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ return cframe; }

	}
	/// <summary>
	/// Same dispatch flow as the class above, but here the first rule checks the expression's shape
	/// and binds its two arguments.
	/// </summary>
	public class com_ms_win32_OPENFILENAME_Flags : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		//Constructor with environment param.
		public com_ms_win32_OPENFILENAME_Flags(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{ }

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tmpDefinitions = null;

			tmpDefinitions = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);

			return Dispatch(tmpDefinitions, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpExpr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame firstFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Starts matching from the empty pair frame held in `firstFrame`. On success the
			// bindings made by `MatchArguments` reach `ApplyFirstRule` through `adjoin`.
			if ((result = MatchFirstRule(tmpExpr, firstFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return ApplyFirstRule(env, globals);
			}
			else if ((result = MatchFallbackRule(tmpExpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				goto L8;
			}
			else
				goto L10;
		L10:
			return(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		L8: ;
			return(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallbackRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ return cframe; }

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m14).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The final call reads `m26`, which `MatchArguments` bound to the expression's first
			// argument. Here `m32` is applied to that value and paired with the `z133` constant
			// before `m16` is called.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z133).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `exp` is replaced with the checker's return value, and a non-null return means the
			// check against `m30` passed.
			if ((exp = Zenletia
			.Kablok
			.Runtime
			.matcher.WfeHelper.wfeFunctorCheckExpression(
			exp,
			Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
			{
				// Casts the checked expression to `Compound`, so a non-null return must be a
				// compound. Only its `cdr` (everything after the first element) is matched.
				return MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
				.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia
				.Kablok
				.Runtime
				.evaluator
				.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly two arguments. For `(a b)`, the frame gains `m26`=`a` and then
		/// `z127`=`b`, in that order. A list of any other length yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// `addBinding` returns the extended frame, so `cframe` is reassigned after each
				// binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;

			}
			else
			{
				// The wrong argument count maps to the empty stream, which `Dispatch` treats as no
				// match and so moves on to the fallback rule.
				return Zenletia
				.Kablok
				.Runtime
				.evaluator
				.streams.KStream.theEmptyStream;
			}

		}
	}

}
