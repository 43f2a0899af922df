/*
 * Implements a closure whose apply picks one of five pattern matchers by its closure id. Each
 * matcher binds parts of the argument list into a frame that is adjoined to the captured
 * environment, and the matching body then runs; when the matcher fails, the caller's exp chooses
 * between an empty stream, echoing a symbol or throwing. Id 3 builds a fresh id-4 closure over its
 * bindings and passes it on, and id 4 registers a rule when its goal has the expected functor. Id
 * 0 reduces a condition through ifmethod and call, where labels 3, 2, 1 and 0 form a chain in
 * which each stage runs the next test only when the previous result was FALSE. Results are lazy
 * Flowable streams, so steps whose output is discarded are forced with forceAllSolutions to make
 * their effects happen in order.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.StreamClosures
{
	
	public class RuleClosure3:ClosureAtom
	{
		/// <summary>
		/// Target for the labels that ProveDefinition hands to its two ifinternalfunction objects:
		/// 4202 and 4201 belong to the first, 4204 and 4203 to the second. An unknown label returns
		/// null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 4203:  result = Compound.nil;
					break;
				case 4204:  result = AssertConstraint( env, globals);
					break;
				case 4201:  result = Globals.FALSE;
					break;
				// Applies m52794 to the z153505 value, applies m53522 to that result, then feeds
				// each outcome to call label 3 (ReduceCondition), which starts the FALSE-fallback
				// chain.
				case 4202:  Flowable aux_resultado = env.lookupVariable(SymbolCatalog.m53522).apply(env.lookupVariable(SymbolCatalog.m52794).apply(env.lookupVariable(SymbolCatalog.z153505).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
					result = aux_resultado;
					break;
			}
			return result;
		}
		/// <summary>
		/// Matches a list of exactly three elements and binds z153559, z152441 and m53550 to them
		/// in order; any other length yields theEmptyStream, which apply reads as no match.
		/// </summary>
		public Flowable MatchRuleForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153559, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152441, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53550, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Wraps the current environment, which already holds the rule-form bindings, in a new id-4
		/// closure and applies z152575 to that closure and the z153559 value, so the later goal
		/// handling still sees z152441 and m53550.
		/// </summary>
		public Flowable ProveRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z152575).apply(new RuleClosure3(4, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153559).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Succeeds only for a one-element list (non-nil with a nil tail) and binds m53540 to that
		/// element.
		/// </summary>
		public Flowable MatchSingleGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53540, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			return DispatchQuery(env, globals);
		}
		/// <summary>
		/// Takes the first solution of the m53540 value and tries the functor pattern; if that
		/// fails, the EchoFrame branch returns the frame it was given, so the call returns an empty
		/// list instead of registering anything.
		/// </summary>
		public Flowable DispatchQuery(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.m53540).getHead();
			Flowable cframe_vrf_999;
			Frame cframe = PairFrame.nil;
			if ((cframe_vrf_999 = MatchFunctorExpression(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return RegisterRule(env.adjoin((Frame) cframe_vrf_999.getHead()), globals);
			}
			else if ((cframe_vrf_999 = EchoFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe_vrf_999.getHead());
				Compound result = Compound.nil;
				return result;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by returning the given frame unchanged, serving as the catch-all
		/// branch of DispatchQuery.
		/// </summary>
		public Flowable EchoFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Runs five calls in a fixed order; the first four are forced right away because their
		/// streams are discarded and their effects must finish before the next call reads the
		/// environment.
		/// </summary>
		public Flowable RegisterRule(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z153547).apply(RuntimeConstants.StaticContainerNote.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds z153549 over the list (m53550, z153043, z153543, the m53542 segment
			// elements..., z152801) and passes its result to z153547.
			env.lookupVariable(SymbolCatalog.z153547).apply(env.lookupVariable(SymbolCatalog.z153549).apply(env.lookupVariable(SymbolCatalog.m53550).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153543).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53542).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			MUtils.theexecuting(new Compound(SymbolCatalog.z153551, Compound.nil), env.lookupVariable(SymbolCatalog.m53552)).apply(Compound.nil, null, globals).forceAllSolutions();
			// Replaces z153553 with m52530 applied to the old z153553 list, extended by one new
			// entry; the entry is built like the one above, except that m53550 first goes through
			// m53554 and z152441 is inserted after z153543.
			env.setVariable(SymbolCatalog.z153553, env.lookupVariable(SymbolCatalog.m52530).apply(env.lookupVariable(SymbolCatalog.z153553).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z153549).apply(env.lookupVariable(SymbolCatalog.m53554).apply(env.lookupVariable(SymbolCatalog.m53550).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153543).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z152441).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53542).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			// The last call is returned unforced, so the caller receives its lazy result.
			return MUtils.theexecuting(new Compound(SymbolCatalog.z153555, Compound.nil), env.lookupVariable(SymbolCatalog.m53552)).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not headed by the z153103 functor;
		/// otherwise its argument list (the cdr) is matched.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z153103)) != null)
			{
				return MatchFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least two arguments. For example, (a b c d) binds z153043=a, z153543=b and
		/// m53542 to a segment of (c d); (a) fails at the second check.
		/// </summary>
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153043, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153543, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m53542 to a segment over the whole remainder, so zero or more trailing arguments
		/// are accepted; with an empty remainder the segment is empty.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.m53542, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches exactly two elements where the second equals RuntimeConstants.EmptyString; only
		/// the first is bound (to z153043).
		/// </summary>
		public Flowable MatchSeparatedPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153043, exp.car));
				exp = exp.cdr;
				if (!exp.car.equalp(RuntimeConstants.EmptyString))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies m52530 with no arguments; the z153043 binding made by the matcher is not read
		/// here.
		/// </summary>
		public Flowable EvaluateAll(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m52530).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Same shape as MatchSeparatedPair, but the second element must equal
		/// RuntimeConstants.CallbackTypeName.
		/// </summary>
		public Flowable MatchNegatedPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153043, exp.car));
				exp = exp.cdr;
				if (!exp.car.equalp(RuntimeConstants.CallbackTypeName))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies z152827 twice with the same z153085 and class-suffix arguments. The first call
		/// pairs z152801 with m53410, and the second pairs the dotted combination of z152801 and
		/// z153043 with m53412.
		/// </summary>
		public Flowable ProveAssumption(Environment env, Globals globals)
		{
			Flowable aux_res = env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53410).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, RuntimeConstants.ClassSuffix.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			// Forced because the first stream is discarded and its effects must happen before the
			// second call.
			aux_res.forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, RuntimeConstants.DotText.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53412).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, RuntimeConstants.ClassSuffix.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matches exactly two elements, binding z153043 to the first and z153505 to the second.
		/// </summary>
		public Flowable MatchDefinitionPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153043, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153505, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The result of z153523 goes through two ifinternalfunction stages in sequence: first
		/// labels 4202/4201 (condition chain or FALSE), then labels 4204/4203 (AssertConstraint or
		/// nil).
		/// </summary>
		public Flowable ProveDefinition(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z153523).apply(env.lookupVariable(SymbolCatalog.m52794).apply(env.lookupVariable(SymbolCatalog.z153505).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53524).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4202, 4201, this, env, globals)).flatmap(new ifinternalfunction(4204, 4203, this, env, globals));
		}
		/// <summary>
		/// First stage of the condition chain (call label 3). A symbolic value cannot be decided
		/// and throws. FALSE moves on to the m52534 test on z153505 and CallbackTypeName, then to
		/// label 2; any other constant is returned as the result.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.m52534).apply(env.lookupVariable(SymbolCatalog.z153505).cross(Compound.consFunc, RuntimeConstants.CallbackTypeName.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
			}
			return arg;
		}
		/// <summary>
		/// Second stage (label 2): on FALSE, applies z153519 to m52856 of m53520 and the constant
		/// One, then continues with label 1; a non-FALSE constant stops the chain.
		/// </summary>
		public Flowable ReduceNegatedCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.z153519).apply(env.lookupVariable(SymbolCatalog.m52856).apply(env.lookupVariable(SymbolCatalog.m53520).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, RuntimeConstants.One.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}));
			}
			return arg;
		}
		/// <summary>
		/// Third stage (label 1): on FALSE, runs the string-prefix test of EvaluateTruth and passes
		/// its TRUE or FALSE to label 0.
		/// </summary>
		public Flowable ReduceAssertion(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return EvaluateTruth(env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			return arg;
		}
		/// <summary>
		/// Returns TRUE when the first solution of z153505 is a StringAtom that starts with the
		/// fixed character sequence checked in MatchKeywordSequence, otherwise FALSE. The binding
		/// of the remainder is adjoined only to a local env and is not used afterwards.
		/// </summary>
		public Flowable EvaluateTruth(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.z153505).getHead();
			Flowable cframe_vrf_1000;
			Frame cframe = PairFrame.nil;
			if ((cframe_vrf_1000 = MatchStringAtom(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe_vrf_1000.getHead());
				return Globals.TRUE;
			}
			else if ((cframe_vrf_1000 = EmptyOutcome(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe_vrf_1000.getHead());
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all used by EvaluateTruth; it returns the given frame unchanged.
		/// </summary>
		public Flowable EmptyOutcome(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Only StringAtom values are examined, as their character list; any other Sexp fails at
		/// once.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchKeywordSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Compares the list one element at a time with thirteen RuntimeConstants character values
		/// in a fixed order, and fails at the first mismatch or when the list ends early. For
		/// example, a string that stops after the twelfth constant reaches nil at the last check
		/// and yields theEmptyStream.
		/// </summary>
		public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.LetterC))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.LetterO))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.LetterM))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.DotChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.LetterM))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.LetterS))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.DotChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.LetterW))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.LetterI))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.LetterN))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.DigitThree))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.DigitTwo))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.DotChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Whatever follows the thirteen characters, possibly nothing, is bound as a segment.
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z152815 to a segment over the rest of the characters; the iseg argument is not
		/// read.
		/// </summary>
		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.z152815, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Last stage of the chain (label 0): FALSE stays FALSE and any other constant passes
		/// through, so the chain returns the first non-FALSE value it meets.
		/// </summary>
		public Flowable ReduceToFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Same two forced-then-returned z152827 applications as ProveAssumption, reached through
		/// ifmethod label 4204.
		/// </summary>
		public Flowable AssertConstraint(Environment env, Globals globals)
		{
			Flowable aux_res = env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53410).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, RuntimeConstants.ClassSuffix.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			aux_res.forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, RuntimeConstants.DotText.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53412).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, RuntimeConstants.ClassSuffix.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Target for the GenericInternalFunction objects made in this class. The state array
		/// always carries the environment at index 0 and the globals at index 1, and an unknown
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:  result = ReduceToFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 1:  result = ReduceAssertion(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 2:  result = ReduceNegatedCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 3:  result = ReduceCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Chooses which matcher and body apply runs. Ids 0 to 4 are handled; this class itself
		/// creates only id 4, in ProveRule.
		/// </summary>
		private int closureid = 0;
		public RuleClosure3(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp is the fallback used when the argument pattern does not match, not an expression to
		/// evaluate.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			// Stays null when closureid is outside 0 to 4, so the fallback below is skipped and
			// apply returns null.
			Flowable cframe_vrf_1001 = null;
			switch (closureid)
			{
				case 4:
					if ((cframe_vrf_1001 = MatchSingleGoal(args, env, globals)) != KStream.theEmptyStream)
					{
						result = EvaluateQuery(env.adjoin((Frame) cframe_vrf_1001.getHead()), globals);
					}
					break;
				case 3:
					if ((cframe_vrf_1001 = MatchRuleForm(args, env, globals)) != KStream.theEmptyStream)
					{
						result = ProveRule(env.adjoin((Frame) cframe_vrf_1001.getHead()), globals);
					}
					break;
				case 2:
					if ((cframe_vrf_1001 = MatchSeparatedPair(args, env, globals)) != KStream.theEmptyStream)
					{
						result = EvaluateAll(env.adjoin((Frame) cframe_vrf_1001.getHead()), globals);
					}
					break;
				case 1:
					if ((cframe_vrf_1001 = MatchNegatedPair(args, env, globals)) != KStream.theEmptyStream)
					{
						result = ProveAssumption(env.adjoin((Frame) cframe_vrf_1001.getHead()), globals);
					}
					break;
				case 0:
					if ((cframe_vrf_1001 = MatchDefinitionPair(args, env, globals)) != KStream.theEmptyStream)
					{
						result = ProveDefinition(env.adjoin((Frame) cframe_vrf_1001.getHead()), globals);
					}
					break;
			}
			// Runs only when the selected matcher rejected args.
			if (cframe_vrf_1001 == KStream.theEmptyStream)
			{
				// The sentinel symbol z152445 turns a failed match into an empty stream (no
				// solutions). Any other symbol is returned unchanged, and anything else throws
				// with exp's text, or with the fixed message when exp is null.
				if (exp == SymbolCatalog.z152445)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
				}
			}
			return result;
		}
	}
}
