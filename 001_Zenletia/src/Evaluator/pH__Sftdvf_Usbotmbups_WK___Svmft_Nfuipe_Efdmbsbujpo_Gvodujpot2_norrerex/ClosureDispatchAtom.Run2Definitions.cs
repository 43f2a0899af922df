/*
 * Runs one step of a compiled program that binds several names in an environment, and provides
 * helpers for condition checks and for matching an expression against segments. Run2 builds each
 * value by looking up functions in env and applying them to argument lists made with cross,
 * consFunc and appendFunc, ending in Compound.nil. Each result is forced with forceAllSolutions,
 * so each definition exists before the next one reads it. ExpandHead passes the head of one
 * variable to DispatchExpression, which hands it to EvaluateSegment. EvaluateSegment binds a
 * growing SegmentAtom while it walks the expression.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
public partial class ClosureDispatchAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Five defineVariable calls run first, in an order the later ones depend on: m50888 reads
	/// m50882, z150891 and m50892 both read m50888, and z150893 reads m50892. Reordering them would
	/// make a lookupVariable run before its name is defined. forceAllSolutions evaluates each lazy
	/// stream fully, so the definition happens now and not when the value is first consumed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Sexp) env.defineVariable(SymbolCatalog.m50882,
				env.lookupVariable(SymbolCatalog.m50680).apply(
						env.lookupVariable(SymbolCatalog.z150883).apply(
								new ClosureDispatchAtom(2, env, globals).cross(
										Compound.consFunc,
										env.lookupVariable(SymbolCatalog.z150751).apply(
												env.lookupVariable(SymbolCatalog.m50860).cross(
														Compound.consFunc,
														env.lookupVariable(SymbolCatalog.z150873).cross(
																Compound.appendFunc,
																Compound.nil)),
												null, globals).cross(
														Compound.consFunc,
														Compound.nil)),
								null, globals).cross(
										Compound.appendFunc,
										Compound.nil),
						null, globals))).forceAllSolutions();

		((Sexp) env.defineVariable(SymbolCatalog.m50888,
				env.lookupVariable(SymbolCatalog.z150889).apply(
						MUtils.theexecuting(
								new Compound(SymbolCatalog.m50754, Compound.nil),
								env.lookupVariable(SymbolCatalog.z150755))
								.apply(Compound.nil, null, globals)
								.cross(
										Compound.consFunc,
										env.lookupVariable(SymbolCatalog.z150689).apply(
												((Sexp) Builtins.m50890).cross(
														Compound.consFunc,
														env.lookupVariable(SymbolCatalog.m50882).cross(
																Compound.consFunc,
																Compound.nil)),
												null, globals).cross(
														Compound.consFunc,
														Compound.nil)),
						null, globals))).forceAllSolutions();

		((Sexp) env.defineVariable(SymbolCatalog.z150891,
				env.lookupVariable(SymbolCatalog.m50730).apply(
						env.lookupVariable(SymbolCatalog.m50888).cross(
								Compound.consFunc,
								((Sexp) Builtins.m50758).cross(
										Compound.consFunc,
										Compound.nil)),
						null, globals)
						.flatmap(new ifinternalfunction(3840, 3839, this, env, globals))
						.flatmap(new ifinternalfunction(3842, 3841, this, env, globals)))).forceAllSolutions();

		((Sexp) env.defineVariable(SymbolCatalog.m50892,
				env.lookupVariable(SymbolCatalog.m50730).apply(
						env.lookupVariable(SymbolCatalog.m50888).cross(
								Compound.consFunc,
								((Sexp) Builtins.m50758).cross(
										Compound.consFunc,
										Compound.nil)),
						null, globals)
						.flatmap(new ifinternalfunction(3846, 3845, this, env, globals))
						.flatmap(new ifinternalfunction(3848, 3847, this, env, globals)))).forceAllSolutions();

		((Sexp) env.defineVariable(SymbolCatalog.z150893,
				env.lookupVariable(SymbolCatalog.z150751).apply(
						env.lookupVariable(SymbolCatalog.m50892)
								.flatmap(new ifinternalfunction(3852, 3851, this, env, globals))
								.flatmap(new ifinternalfunction(3854, 3853, this, env, globals))
								.cross(
										Compound.appendFunc,
										env.lookupVariable(SymbolCatalog.z150761).apply(
												env.lookupVariable(SymbolCatalog.z150719).apply(
														env.lookupVariable(SymbolCatalog.m50720).apply(
																Compound.nil, null, globals).cross(
																		Compound.consFunc,
																		env.lookupVariable(SymbolCatalog.z150633).cross(
																				Compound.consFunc,
																				Compound.nil)),
														null, globals)
														.flatmap(new ifinternalfunction(3872, 3871, this, env, globals))
														.cross(
																Compound.consFunc,
																Compound.nil),
												null, globals).cross(
														Compound.appendFunc,
														Compound.nil)),
						null, globals))).forceAllSolutions();

		// This is setVariable, not defineVariable, so it updates an existing z150897. The current
		// value of z150897 is the first element of the list passed to m50898, so the new value is
		// computed from the old one. It also reads m50882 and z150891, so it must come after their
		// definitions above.
		env.setVariable(SymbolCatalog.z150897,
				env.lookupVariable(SymbolCatalog.m50898).apply(
						env.lookupVariable(SymbolCatalog.z150897).cross(
								Compound.consFunc,
								env.lookupVariable(SymbolCatalog.z150899).apply(
										env.lookupVariable(SymbolCatalog.m50706)
												.flatmap(new ifinternalfunction(3874, 3873, this, env, globals))
												.cross(
														Compound.appendFunc,
														env.lookupVariable(SymbolCatalog.m50900).apply(
																env.lookupVariable(SymbolCatalog.m50730).apply(
																		env.lookupVariable(SymbolCatalog.m50882).cross(
																				Compound.consFunc,
																				((Sexp) Builtins.z150905).cross(
																						Compound.consFunc,
																						Compound.nil)),
																		null, globals)
																		.flatmap(new ifinternalfunction(3876, 3875, this, env, globals))
																		.flatmap(new ifinternalfunction(3878, 3877, this, env, globals))
																		.cross(
																				Compound.consFunc,
																				env.lookupVariable(SymbolCatalog.m50906).cross(
																						Compound.consFunc,
																						env.lookupVariable(SymbolCatalog.z150689).apply(
																								env.lookupVariable(SymbolCatalog.m50690).cross(
																										Compound.consFunc,
																										((Sexp) Builtins.z150691).cross(
																												Compound.consFunc,
																												env.lookupVariable(SymbolCatalog.m50882).cross(
																														Compound.consFunc,
																														Compound.nil))),
																								null, globals).cross(
																										Compound.consFunc,
																										env.lookupVariable(SymbolCatalog.z150771).apply(
																												env.lookupVariable(SymbolCatalog.z150689).apply(
																														env.lookupVariable(SymbolCatalog.m50690).cross(
																																Compound.consFunc,
																																((Sexp) Builtins.z150691).cross(
																																		Compound.consFunc,
																																		env.lookupVariable(SymbolCatalog.z150851).cross(
																																				Compound.consFunc,
																																				Compound.nil))),
																														null, globals).cross(
																																Compound.consFunc,
																																env.lookupVariable(SymbolCatalog.m50636).cross(
																																		Compound.consFunc,
																																		Compound.nil)),
																												null, globals).cross(
																														Compound.consFunc,
																														Compound.nil)))),
																null, globals).cross(
																		Compound.consFunc,
																		env.lookupVariable(SymbolCatalog.z150907).apply(
																				((Sexp) Builtins.m50908).cross(
																						Compound.consFunc,
																						Compound.nil),
																				null, globals).cross(
																						Compound.consFunc,
																						env.lookupVariable(SymbolCatalog.z150909).apply(
																								Compound.nil, null, globals).cross(
																										Compound.consFunc,
																										env.lookupVariable(SymbolCatalog.z150891)
																												.flatmap(new GenericInternalFunction(this, 27, new object[] { env, globals }))
																												.flatmap(new ifinternalfunction(3888, 3887, this, env, globals))
																												.cross(
																														Compound.consFunc,
																														env.lookupVariable(SymbolCatalog.m50706)
																																.flatmap(new GenericInternalFunction(this, 30, new object[] { env, globals }))
																																.flatmap(new ifinternalfunction(3890, 3889, this, env, globals))
																																.cross(
																																		Compound.consFunc,
																																		Compound.nil)))))),
										null, globals).cross(
												Compound.consFunc,
												Compound.nil)),
						null, globals)).forceAllSolutions();
		// TRUE is returned no matter what the forced streams produced; Run2's effect lies only in
		// the bindings it left in env.
		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	}

	/// <summary>
	/// Turns a non-symbolic condition into a stream; anything other than the exact FALSE object is
	/// returned unchanged.
	/// </summary>
	public Flowable ReduceCondition3(Sexp arg, Environment env,
			Globals globals) {
		// A symbolic condition cannot be decided yet, so it is rejected with an exception instead
		// of being treated as true or false.
		if (arg.symbolicP())
			throw new UnknownErrorException(
					"Condition not reducible to constant");
		// The test is reference equality with Globals.FALSE, so only that object takes the first
		// branch. That branch applies z150719 to the list (result of m50720 with no arguments,
		// z150633) and passes each solution through internal function 29.
		return ((arg == Globals.FALSE) ? env
				.lookupVariable(SymbolCatalog.z150719)
				.apply(
						env.lookupVariable(SymbolCatalog.m50720).apply(
								Compound.nil, null, globals)
								.cross(
										Compound.consFunc,
										env
												.lookupVariable(SymbolCatalog.z150633)
												.cross(
														Compound.consFunc,
														Compound.nil)),
						null, globals).flatmap(
								new GenericInternalFunction(
										this, 29,
										new object[] { env, globals })) : arg);
	}

	/// <summary>
	/// Same symbolic check as ReduceCondition3, but FALSE maps to FALSE itself, so every accepted
	/// argument comes back as given.
	/// </summary>
	public Flowable CoerceCondition(Sexp arg, Environment env,
			Globals globals) {
		if (arg.symbolicP())
			throw new UnknownErrorException(
					"Condition not reducible to constant");
		// Only Globals.FALSE by reference matches; other values are passed through unchanged.
		return ((arg == Globals.FALSE) ? Globals.FALSE
				: arg);
	}

	/// <summary>
	/// Matches the first element of m50636 and, on success, builds a result in an environment that
	/// can see the match's bindings.
	/// </summary>
	public Flowable ExpandHead(Environment env, Globals globals) {
		// getHead takes only the first element of m50636's value; any later elements are not
		// examined here.
		Sexp csexp = env.lookupVariable(SymbolCatalog.m50636).getHead();
		// f is assigned inside the if so the same stream is both tested for emptiness and used
		// afterwards.
		Flowable f;
		// Dispatch starts from PairFrame.nil, a frame with no bindings. No match gives the empty
		// stream, reported as FALSE.
		if ((f = DispatchExpression(csexp, PairFrame.nil, env, globals)) == KStream.theEmptyStream)
			return Globals.FALSE;
		// Only the head of f is used: the first solution's frame is adjoined to env, and any
		// further solutions are dropped. The cast goes through object because the stream's head is
		// typed as an Sexp.
		env = env.adjoin((Frame)(object) f.getHead());
		// m50632 is looked up after the adjoin, so both lookups of it can resolve to a value bound
		// by the match.
		return env
				.lookupVariable(SymbolCatalog.m50900)
				.apply(
						env.lookupVariable(SymbolCatalog.m50632)
								.cross(
										Compound.consFunc,
										env.lookupVariable(
												SymbolCatalog.m50906)
												.cross(
														Compound.consFunc,
														env
																.lookupVariable(
																		SymbolCatalog.z150689)
																.apply(
																		env
																				.lookupVariable(
																						SymbolCatalog.m50690)
																				.cross(
																						Compound.consFunc,
																						((Sexp) Builtins.z150691)
																								.cross(
																										Compound.consFunc,
																										env
																												.lookupVariable(
																														SymbolCatalog.m50632)
																												.cross(
																														Compound.consFunc,
																														Compound.nil))),
																		null,
																		globals)
																.cross(
																		Compound.consFunc,
																		((Sexp) Builtins.m50758)
																				.cross(
																						Compound.consFunc,
																						Compound.nil)))),
						null, globals);
	}

	/// <summary>
	/// wfeCheckExpression returns null to reject sexp, and the rejection becomes the empty stream
	/// that ExpandHead tests for.
	/// </summary>
	public Flowable DispatchExpression(Sexp sexp, Frame cframe, Environment envir,
			Globals globals) {
		Sexp nexp;
		// The checked expression is passed as both exp and iseg, so the segment starts empty at
		// the front of the list.
		return (((nexp = WfeHelper.wfeCheckExpression(sexp)) != null) ? EvaluateSegment(
				(Compound) nexp, (Compound) nexp, cframe, envir, globals)
				: KStream.theEmptyStream);
	}

	/// <summary>
	/// Tries each split point of exp in order, binding m50832 to the segment from iseg up to the
	/// current position before evaluating the rest.
	/// </summary>
	public Flowable EvaluateSegment(Compound exp, Compound iseg,
			Frame cframe, Environment envir, Globals globals) {
		// The incoming frame is kept before the segment binding is added. The promise below
		// receives this frame, not cframe.
		Frame frame = cframe;
		Flowable f = null;
		// sat is one mutable object shared with the binding, so later setEnd calls change what
		// m50832 refers to in cframe without rebinding it.
		SegmentAtom sat = new SegmentAtom(iseg, exp);

		// addBinding's result is assigned back; cframe is used from here on, with m50832 bound to
		// sat.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.m50832, sat));

		// The update steps exp to its cdr first and then moves the segment's end to it. For iseg =
		// (a b): the first try has an empty segment with exp (a b), the next has segment (a) with
		// exp (b), and the loop exits with the end at nil.
		for (; exp != Compound.nil; exp = exp.cdr, sat.setEnd(exp)) {
			// The first position that yields any solution returns at once. Its stream is
			// interleaved with promise 28, which carries the current exp, iseg and the original
			// frame so that later positions can be tried lazily.
			if ((f = EvaluateSingleArgument(exp, cframe, envir, globals)) != KStream.theEmptyStream)
				return f.interleave(new GenericPromise(this, 28, new object[] { exp, iseg, frame, envir, globals }));
		}

		// When no position inside the list succeeds, a last try is made with exp at Compound.nil,
		// where the segment covers the whole list; its result, empty or not, is returned.
		return EvaluateSingleArgument(exp, cframe, envir, globals);
	}
}
}
