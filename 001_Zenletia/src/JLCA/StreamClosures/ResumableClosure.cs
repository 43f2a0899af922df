/*
 * Implements a family of pattern-matching closures for the Kablok runtime. Each instance's
 * closureid picks one argument pattern in apply. That pattern is matched into a Frame of bindings,
 * and the chosen body runs in the closure's environment extended by that frame. Matchers return
 * either a Frame or KStream.theEmptyStream and chain through flatmap and interleave, using
 * GenericInternalFunction, GenericPromise and ifinternalfunction objects that call back into call
 * and ifmethod by integer label, so every label passed at construction must stay in step with the
 * switch cases. Segment matchers bind SegmentAtom slices and enumerate split points lazily,
 * shortest prefix first, while the bodies force their streams with forceAllSolutions so side
 * effects run in a fixed order.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.StreamClosures
{
	/// <summary>
	/// The environment given to the constructor is kept by the base class and is the one every body
	/// and label 0, 3 and 19 callback extends.
	/// </summary>
	public class ResumableClosure:ClosureAtom {
		/// <summary>
		/// Callback for ifinternalfunction, which is built with a pair of labels. In every pair
		/// here, the higher label computes a value and the lower label returns a constant (FALSE,
		/// TRUE or nil). An unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) {
			Flowable temp = null;
			switch (label) {
			// Pair 4062/4061 is used by ReduceCondition for the last step of the guard.
			case 4061: {
				temp = Globals.FALSE;
				break;
			}

			// Applies z152537 to the argument list (value of m52532, SixtyFive).
			case 4062: {
				temp = env.lookupVariable(SymbolCatalog.z152537).apply((env.lookupVariable(SymbolCatalog.m52532).cross(Compound.consFunc, ((Sexp)RuntimeConstants.SixtyFive).cross(Compound.consFunc, Compound.nil))), null, globals);
				break;
			}

			// Pairs 4059/4060 and 4057/4058 form the second condition chain of ExecuteProgram.
			case 4059: {
				temp = Globals.TRUE;
				break;
			}

			// Invokes member m52522 of the value bound to m52470 with an empty argument list.
			case 4060: {
				temp = MUtils.theexecuting(new Compound(SymbolCatalog.m52522, Compound.nil), env.lookupVariable(SymbolCatalog.m52470)).apply(Compound.nil, null, globals);
				break;
			}

			case 4057: {
				temp = Globals.FALSE;
				break;
			}

			// Yields the value of z152519 as the condition for the following pair.
			case 4058: {
				temp = env.lookupVariable(SymbolCatalog.z152519);
				break;
			}

			// Pair 4055/4056 is used by ExecuteDefinitions; the constant side yields nil.
			case 4055: {
				temp = Compound.nil;
				break;
			}

			// Compiles and installs the rule body, which defines m52574 as a side effect.
			case 4056: {
				temp = CompileRuleBody(env, globals);
				break;
			}

			// Pairs 4053/4054 and 4051/4052 form the first condition chain of ExecuteProgram.
			case 4053: {
				temp = Globals.TRUE;
				break;
			}

			// Passes the value built by BuildRuleTemplate as the single argument to member z152469
			// of m52470.
			case 4054: {
				temp = MUtils.theexecuting(new Compound(SymbolCatalog.z152469, Compound.nil), env.lookupVariable(SymbolCatalog.m52470)).apply(BuildRuleTemplate(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
				break;
			}

			case 4051: {
				temp = Globals.FALSE;
				break;
			}

			case 4052: {
				temp = env.lookupVariable(SymbolCatalog.z152519);
				break;
			}

			// Pairs 4049/4050 and 4047/4048 form the second condition chain of ExecuteAssignments,
			// mirroring 4059/4060 and 4057/4058.
			case 4049: {
				temp = Globals.TRUE;
				break;
			}

			case 4050: {
				temp = MUtils.theexecuting(new Compound(SymbolCatalog.m52522, Compound.nil), env.lookupVariable(SymbolCatalog.m52470)).apply(Compound.nil, null, globals);
				break;
			}

			case 4047: {
				temp = Globals.FALSE;
				break;
			}

			case 4048: {
				temp = env.lookupVariable(SymbolCatalog.z152519);
				break;
			}

			// Pairs 4045/4046 and 4043/4044 form the first condition chain of ExecuteAssignments.
			case 4045: {
				temp = Globals.TRUE;
				break;
			}

			// Same call as label 4054, but with the value from BuildAssignmentTemplate.
			case 4046: {
				temp = MUtils.theexecuting(new Compound(SymbolCatalog.z152469, Compound.nil), env.lookupVariable(SymbolCatalog.m52470)).apply(BuildAssignmentTemplate(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
				break;
			}

			case 4043: {
				temp = Globals.FALSE;
				break;
			}

			case 4044: {
				temp = env.lookupVariable(SymbolCatalog.z152519);
				break;
			}
			}

			return temp;
		}
		/// <summary>
		/// Closure 3's argument pattern. The first argument must be a SegmentAtom of the prefixed
		/// shape, and exactly one argument must follow it. Example: (seg x) binds x to m52476,
		/// while (seg) or (seg x y) fails.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				// Only the first argument is matched here. Label 18 receives each resulting frame
				// together with the remaining arguments.
				return ExpandSegmentAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it to m52476. For the list (x)
		/// it binds x; for () or (x y) it yields the empty stream.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52476, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom is matched, through its element list; any other value fails.
		/// </summary>
		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) return MatchPrefixedPattern(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the elements to start with Value115, Value101 and Value116 in that order. It
		/// then binds the next element to m52532, subject to the guard in CheckMatchResult. Label
		/// 17 binds whatever follows, possibly nothing, to z152539. Example: (Value115 Value101
		/// Value116 v w) binds m52532 to v and z152539 to the segment (w); the three leading
		/// elements alone fail.
		/// </summary>
		public Flowable MatchPrefixedPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.Value115)) exp = exp.cdr;
			else  return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.Value101)) exp = exp.cdr;
			else  return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.Value116)) exp = exp.cdr;
			else  return KStream.theEmptyStream;
			if (exp != Compound.nil) {
				return CheckMatchResult(BindPatternExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentPattern(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the whole remaining list, from exp to its end, as one segment with no
		/// alternatives.
		/// </summary>
		public Flowable BindSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152539, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Guards a candidate frame with ProcessMatchPredicate, evaluated in env extended by that
		/// frame. An empty candidate stays empty. A single FALSE result drops the frame, and any
		/// other single result keeps it. A multi-valued result is mapped through label 16, which
		/// yields the frame once per non-FALSE value.
		/// </summary>
		public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable temp_wfe_1 = null;
			// The cast relies on matchresult being the Frame returned by BindPatternExpression.
			temp_wfe_1 = ProcessMatchPredicate(env.adjoin((Frame)matchresult), globals);
			if (temp_wfe_1 == KStream.theEmptyStream) temp_wfe_1 = KStream.theEmptyStream;
			else if (temp_wfe_1.isSingletonStream()) if (temp_wfe_1 != Globals.FALSE) temp_wfe_1 = matchresult;
			else  temp_wfe_1 = KStream.theEmptyStream;
			else temp_wfe_1 = temp_wfe_1.flatmap(new GenericInternalFunction(this, 16, matchresult));
			return temp_wfe_1;
		}
		/// <summary>
		/// Applies m52534 to (value of m52532, Value304) and hands each result to ReduceCondition
		/// through label 15.
		/// </summary>
		public Flowable ProcessMatchPredicate(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.m52534).apply(env.lookupVariable(SymbolCatalog.m52532).cross(Compound.consFunc, ((Sexp)RuntimeConstants.Value304).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 15, env, globals));
		}
		public Flowable BindPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m52532, exp));
			return cframe;
		}
		/// <summary>
		/// A non-FALSE first result is returned unchanged. On FALSE, m52536 is applied to (m52532
		/// value, Value90), the outcome is routed through the 4062/4061 pair, which may apply
		/// z152537, and each final value is checked by ReduceConstantCondition through label 14.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
			// A symbolic result cannot be read as true or false, so matching stops with an
			// exception rather than failing.
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE) {
				return env.lookupVariable(SymbolCatalog.m52536).apply((env.lookupVariable(SymbolCatalog.m52532).cross(Compound.consFunc, ((Sexp)RuntimeConstants.Value90).cross(Compound.consFunc, Compound.nil))), null, globals).flatmap(new ifinternalfunction(4062, 4061, this, env, globals)).flatmap(new GenericInternalFunction(this, 14, env, globals));
			}
			return arg;
		}
		/// <summary>
		/// Last check on a guard value: throws for a symbolic value, otherwise returns the value
		/// itself, FALSE included.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE) return Globals.FALSE;
			return arg;
		}
		/// <summary>
		/// Body of closure 3, run in three forced steps in this order. First, m52520 is piped
		/// through the 4052/4051 and 4054/4053 pairs, which may pass BuildRuleTemplate's value to
		/// m52470. Next, z152521 is defined from ExecuteDefinitions. Last, m52520 is piped through
		/// the 4058/4057 and 4060/4059 pairs. Returns the value of z152521.
		/// </summary>
		public Flowable ExecuteProgram(Environment env, Globals globals) {
			// Forcing at once keeps this step's calls ahead of the definition of z152521 below.
			env.lookupVariable(SymbolCatalog.m52520).flatmap(new ifinternalfunction(4052, 4051, this, env, globals)).flatmap(new ifinternalfunction(4054, 4053, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z152521, ExecuteDefinitions(env, globals))).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m52520).flatmap(new ifinternalfunction(4058, 4057, this, env, globals)).flatmap(new ifinternalfunction(4060, 4059, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152521);
		}
		/// <summary>
		/// Runs the 4056/4055 pair on m52476, so CompileRuleBody may run, and forces it. The
		/// stream's values are discarded and TRUE is always returned, so z152521 becomes TRUE in
		/// ExecuteProgram.
		/// </summary>
		public Flowable ExecuteDefinitions(Environment env, Globals globals) {
			env.lookupVariable(SymbolCatalog.m52476).flatmap(new ifinternalfunction(4056, 4055, this, env, globals)).forceAllSolutions();
			return Globals.TRUE;
		}
		/// <summary>
		/// Builds the list (value of m52532, then the elements of z152539 spliced in by appendFunc)
		/// and applies m52530 to it. The result is placed after a new ResumableClosure with id 4
		/// over the current env, z152575 is applied, then m52516, and m52574 is defined as the
		/// outcome. Finally, member m52580 of the value of z152581 is called with (m52574,
		/// SetText).
		/// </summary>
		public Flowable CompileRuleBody(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.m52574, env.lookupVariable(SymbolCatalog.m52516).apply(env.lookupVariable(SymbolCatalog.z152575).apply(((Sexp)new ResumableClosure(4, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52530).apply(env.lookupVariable(SymbolCatalog.m52532).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z152539).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
			return MUtils.theexecuting(new Compound(SymbolCatalog.m52580, Compound.nil), env.lookupVariable(SymbolCatalog.z152581)).apply(env.lookupVariable(SymbolCatalog.m52574).cross(Compound.consFunc, ((Sexp)RuntimeConstants.SetText).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Closure 4's pattern: exactly one argument, bound to z152517. Zero or two arguments give
		/// the empty stream.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152517, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 4's body: applies z152577 to the single bound argument.
		/// </summary>
		public Flowable ApplyFirstBinding(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.z152577).apply(env.lookupVariable(SymbolCatalog.z152517).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Obtains a value by applying z152473 to (nil, TildeA, quoted form) and taking the head of
		/// the result. If that value is a StringAtom whose characters fit the shape checked from
		/// ExpandStringAtom down, m52516 is applied to the characters bound to m52512. Otherwise
		/// the value is bound to z152517 and returned as is.
		/// </summary>
		public Flowable BuildRuleTemplate(Environment env, Globals globals) {
			// The quoted form nests calls of m52534, m52536 and z152537 on m52532 in the same
			// order the guard in ProcessMatchPredicate and ReduceCondition applies them.
			Sexp tree = env.lookupVariable(SymbolCatalog.z152473).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)RuntimeConstants.TildeA).cross(Compound.consFunc, ((Sexp)new QuotedAtom(new Compound(SymbolCatalog.z152467, new Compound(new Compound(SymbolCatalog.m52530, new Compound(new IntegerAtom(115), new Compound(new IntegerAtom(101), new Compound(new IntegerAtom(116), new Compound(new Compound(SymbolCatalog.z152531, new Compound(SymbolCatalog.m52532, new Compound(new Compound(SymbolCatalog.z152533, new Compound(new Compound(SymbolCatalog.m52534, new Compound(SymbolCatalog.m52532, new Compound(new IntegerAtom(304), Compound.nil))), new Compound(new Compound(SymbolCatalog.z152535, new Compound(new Compound(SymbolCatalog.m52536, new Compound(SymbolCatalog.m52532, new Compound(new IntegerAtom(90), Compound.nil))), new Compound(new Compound(SymbolCatalog.z152537, new Compound(SymbolCatalog.m52532, new Compound(new IntegerAtom(65), Compound.nil))), Compound.nil))), Compound.nil))), Compound.nil))), new Compound(SymbolCatalog.m52538, new Compound(SymbolCatalog.z152539, Compound.nil))))))), new Compound(SymbolCatalog.m52476, Compound.nil))))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable matchresult;
			Frame cframe = PairFrame.nil;
			// Only the head of the match stream is used, so the first split found, with the
			// shortest m52512, decides the result.
			if ((matchresult = ExpandStringAtom(tree, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.m52516).apply(env.lookupVariable(SymbolCatalog.m52512).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else  if ((matchresult = BindExpressionValue(tree, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.z152517);
			}
			return Globals.FALSE;
		}
		public Flowable BindExpressionValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152517, expr));
			return cframe;
		}
		/// <summary>
		/// Only a StringAtom is matched, as its character list; other values fail.
		/// </summary>
		public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) return MatchStringPrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// The characters must start with Quote, then an opening character checked by
		/// MatchQuoteElement. Label 13 passes the rest to MatchSegmentList.
		/// </summary>
		public Flowable MatchStringPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.Quote)) exp = exp.cdr;
			else  return KStream.theEmptyStream;
			if (exp != Compound.nil) {
				return MatchQuoteElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m52512 to a segment from iseg up to exp and tries each split point, shortest
		/// first, giving the rest to MatchListPrefix. On the first success it returns that result
		/// interleaved with a label 12 GenericPromise. That promise resumes from exp.cdr with the
		/// frame from before this binding, so longer splits are produced only on demand.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframepr = cframe;
			Flowable matchresult = null;
			SegmentAtom tempsatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m52512, tempsatm));
			// tempsatm is already in the frame, so setEnd widens the bound segment after each
			// failed try without building a new frame.
			for (; exp != Compound.nil; exp = exp.cdr , tempsatm.setEnd(exp)) if ((matchresult = MatchListPrefix(exp, cframe, env, globals)) != KStream.theEmptyStream) return matchresult.interleave(new GenericPromise(this, 12, exp, iseg, cframepr, env, globals));
			// After the loop exp is nil, so this is the split that leaves nothing, which
			// MatchListPrefix rejects.
			return MatchListPrefix(exp, cframe, env, globals);
		}
		/// <summary>
		/// The rest must start with Space; the characters after it go to InterleaveListSegments.
		/// </summary>
		public Flowable MatchListPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.Space)) exp = exp.cdr;
			else  return KStream.theEmptyStream;
			return InterleaveListSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as InterleaveSegments, binding z152501 and resuming through label 11.
		/// A split succeeds only when exactly one closing character is left. Example: after the
		/// opening character, (a b Space c CloseParen) binds m52512 to (a b) and z152501 to (c).
		/// </summary>
		public Flowable InterleaveListSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframepr = cframe;
			Flowable matchresult = null;
			SegmentAtom tempsatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152501, tempsatm));
			for (; exp != Compound.nil; exp = exp.cdr , tempsatm.setEnd(exp)) if ((matchresult = MatchSingleElement(exp, cframe, env, globals)) != KStream.theEmptyStream) return matchresult.interleave(new GenericPromise(this, 11, exp, iseg, cframepr, env, globals));
			return MatchSingleElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only a one-element rest and checks that element; longer or empty rests fail.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchElement(exp.car, cframe, env, globals);
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closing alternatives: CloseParen first, and CloseBracket through label 10 when the
		/// stream is explored further.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframepr = cframe;
			Flowable matchresult = null;
			matchresult = MatchLambdaKeyword(exp, cframe, env, globals);
			return matchresult.interleave(new GenericPromise(this, 10, exp, cframepr, env, globals));
		}
		public Flowable MatchDefineKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(RuntimeConstants.CloseBracket)) return KStream.theEmptyStream;
			else  return cframe;
		}
		public Flowable MatchLambdaKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(RuntimeConstants.CloseParen)) return KStream.theEmptyStream;
			else  return cframe;
		}
		/// <summary>
		/// Opening alternatives: OpenParen first, then OpenBracket through label 9. The closing
		/// check does not depend on which opening character matched.
		/// </summary>
		public Flowable MatchQuoteElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframepr = cframe;
			Flowable matchresult = null;
			matchresult = MatchIfKeyword(exp, cframe, env, globals);
			return matchresult.interleave(new GenericPromise(this, 9, exp, cframepr, env, globals));
		}
		public Flowable MatchBeginKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(RuntimeConstants.OpenBracket)) return KStream.theEmptyStream;
			else  return cframe;
		}
		public Flowable MatchIfKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(RuntimeConstants.OpenParen)) return KStream.theEmptyStream;
			else  return cframe;
		}
		/// <summary>
		/// Closure 2's pattern: exactly two arguments. The first is skipped and the second is bound
		/// to m52476.
		/// </summary>
		public Flowable BindTwoElements(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52476, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 2, built like ExecuteProgram with two differences. The first step passes
		/// BuildAssignmentTemplate's value through the 4046/4045 pair. z152521 is defined as FALSE
		/// between the two steps instead of through ExecuteDefinitions. Returns the value of
		/// z152521.
		/// </summary>
		public Flowable ExecuteAssignments(Environment env, Globals globals) {
			env.lookupVariable(SymbolCatalog.m52520).flatmap(new ifinternalfunction(4044, 4043, this, env, globals)).flatmap(new ifinternalfunction(4046, 4045, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z152521, Globals.FALSE)).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m52520).flatmap(new ifinternalfunction(4048, 4047, this, env, globals)).flatmap(new ifinternalfunction(4050, 4049, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152521);
		}
		/// <summary>
		/// Same flow as BuildRuleTemplate with a shorter quoted form. The ExpandStringValue chain
		/// checks the same character shape through its own labels 8, 7, 6, 5 and 4.
		/// </summary>
		public Flowable BuildAssignmentTemplate(Environment env, Globals globals) {
			Sexp tree = env.lookupVariable(SymbolCatalog.z152473).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)RuntimeConstants.TildeA).cross(Compound.consFunc, ((Sexp)new QuotedAtom(new Compound(SymbolCatalog.z152467, new Compound(new Compound(SymbolCatalog.z152475, Compound.nil), new Compound(SymbolCatalog.m52476, Compound.nil))))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable matchresult;
			Frame cframe = PairFrame.nil;
			if ((matchresult = ExpandStringValue(tree, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.m52516).apply(env.lookupVariable(SymbolCatalog.m52512).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else  if ((matchresult = BindAssignmentValue(tree, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.z152517);
			}
			return Globals.FALSE;
		}
		public Flowable BindAssignmentValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152517, expr));
			return cframe;
		}
		/// <summary>
		/// Counterpart of ExpandStringAtom for BuildAssignmentTemplate.
		/// </summary>
		public Flowable ExpandStringValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) return MatchQuotedPrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Counterpart of MatchStringPrefix; label 8 continues with MatchLetElements.
		/// </summary>
		public Flowable MatchQuotedPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.Quote)) exp = exp.cdr;
			else  return KStream.theEmptyStream;
			if (exp != Compound.nil) {
				return MatchQuoteValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchLetElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			return InterleaveLetSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Counterpart of InterleaveSegments, binding m52512 and resuming through label 7.
		/// </summary>
		public Flowable InterleaveLetSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframepr = cframe;
			Flowable matchresult = null;
			SegmentAtom tempsatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m52512, tempsatm));
			for (; exp != Compound.nil; exp = exp.cdr , tempsatm.setEnd(exp)) if ((matchresult = MatchLetKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream) return matchresult.interleave(new GenericPromise(this, 7, exp, iseg, cframepr, env, globals));
			return MatchLetKeyword(exp, cframe, env, globals);
		}
		/// <summary>
		/// Counterpart of MatchListPrefix: requires Space, then searches the rest.
		/// </summary>
		public Flowable MatchLetKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.Space)) exp = exp.cdr;
			else  return KStream.theEmptyStream;
			return InterleaveLetBindings(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Counterpart of InterleaveListSegments, binding z152501 and resuming through label 6.
		/// </summary>
		public Flowable InterleaveLetBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframepr = cframe;
			Flowable matchresult = null;
			SegmentAtom tempsatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152501, tempsatm));
			for (; exp != Compound.nil; exp = exp.cdr , tempsatm.setEnd(exp)) if ((matchresult = MatchLetSingle(exp, cframe, env, globals)) != KStream.theEmptyStream) return matchresult.interleave(new GenericPromise(this, 6, exp, iseg, cframepr, env, globals));
			return MatchLetSingle(exp, cframe, env, globals);
		}
		public Flowable MatchLetSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchLetValue(exp.car, cframe, env, globals);
			else  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closing alternatives CloseParen, then CloseBracket through label 5.
		/// </summary>
		public Flowable MatchLetValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframepr = cframe;
			Flowable matchresult = null;
			matchresult = MatchLambdaClause(exp, cframe, env, globals);
			return matchresult.interleave(new GenericPromise(this, 5, exp, cframepr, env, globals));
		}
		public Flowable MatchDefineClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(RuntimeConstants.CloseBracket)) return KStream.theEmptyStream;
			else  return cframe;
		}
		public Flowable MatchLambdaClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(RuntimeConstants.CloseParen)) return KStream.theEmptyStream;
			else  return cframe;
		}
		/// <summary>
		/// Opening alternatives OpenParen, then OpenBracket through label 4.
		/// </summary>
		public Flowable MatchQuoteValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframepr = cframe;
			Flowable matchresult = null;
			matchresult = MatchIfClause(exp, cframe, env, globals);
			return matchresult.interleave(new GenericPromise(this, 4, exp, cframepr, env, globals));
		}
		public Flowable MatchBeginClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(RuntimeConstants.OpenBracket)) return KStream.theEmptyStream;
			else  return cframe;
		}
		public Flowable MatchIfClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(RuntimeConstants.OpenParen)) return KStream.theEmptyStream;
			else  return cframe;
		}
		/// <summary>
		/// Closure 1's pattern. Splits the arguments around an element accepted by
		/// CheckFunctorExpression, binding m52448 to the elements before it and, through label 1,
		/// z152449 to those after. Later splits come lazily through label 2. Example: in (a b k c)
		/// where only k passes, m52448 is (a b) and z152449 is (c).
		/// </summary>
		public Flowable MatchPatternRule(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return InterleaveRuleSegments(exp, exp, cframe, env, globals);
		}
		public Flowable InterleaveRuleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframepr = cframe;
			Flowable matchresult = null;
			SegmentAtom tempsatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m52448, tempsatm));
			for (; exp != Compound.nil; exp = exp.cdr , tempsatm.setEnd(exp)) if ((matchresult = MatchRuleElements(exp, cframe, env, globals)) != KStream.theEmptyStream) return matchresult.interleave(new GenericPromise(this, 2, exp, iseg, cframepr, env, globals));
			return MatchRuleElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// The marker must be the first element of the rest; an empty rest fails.
		/// </summary>
		public Flowable MatchRuleElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ScanRuleSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRuleSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152449, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Accepts a value for which wfeFunctorCheckExpression returns non-null with m52456. Even
		/// then, the returned compound must have nothing after its first element.
		/// </summary>
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52456)) != null) return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			else  return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 1's body: applies z152447 to (m52448, z152449).
		/// </summary>
		public Flowable ApplyRuleBinding(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.z152447).apply(env.lookupVariable(SymbolCatalog.m52448).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z152449).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Closure 0's pattern always matches, binding all arguments as one segment to z152441.
		/// </summary>
		public Flowable MatchSimpleRule(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return BindSimpleRule(exp, exp, cframe, env, globals);
		}
		public Flowable BindSimpleRule(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152441, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Closure 0's body returns that segment.
		/// </summary>
		public Flowable LookupSimpleRule(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.z152441);
		}
		/// <summary>
		/// Callback for GenericInternalFunction and GenericPromise, which pass their label, saved
		/// state and, for functions, the current stream item as arg. Each label's state layout is
		/// fixed by the constructor call that creates it, so both sides must change together.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable temp = null;
			switch (label) {
			case 0: {
				// Labels 0, 3 and 19 run a closure body for one frame from apply's all-frames
				// path, extending this closure's env field.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				temp = LookupSimpleRule(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}

			case 1: {
				temp = ScanRuleSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}

			case 2: {
				// Promise labels 2, 6, 7, 11 and 12 resume a split search one element later, using
				// the frame saved before the segment binding.
				temp = InterleaveRuleSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}

			case 3: {
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				temp = ApplyRuleBinding(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}

			case 4: {
				// Labels 4, 5, 9 and 10 try the second character alternative with the saved frame.
				temp = MatchBeginClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			}

			case 5: {
				temp = MatchDefineClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			}

			case 6: {
				temp = InterleaveLetBindings(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}

			case 7: {
				temp = InterleaveLetSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}

			case 8: {
				// Labels 1, 8, 13, 17 and 18 continue matching the saved remaining list under the
				// frame just produced.
				temp = MatchLetElements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}

			case 9: {
				temp = MatchBeginKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			}

			case 10: {
				temp = MatchDefineKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			}

			case 11: {
				temp = InterleaveListSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}

			case 12: {
				temp = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}

			case 13: {
				temp = MatchSegmentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}

			case 14: {
				temp = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
				break;
			}

			case 15: {
				temp = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
				break;
			}

			// Keeps the captured frame for a non-FALSE guard value and drops it otherwise.
			case 16: {
				if (arg != Globals.FALSE) temp = (Flowable)state[0];
				else  return KStream.theEmptyStream;
				break;
			}

			case 17: {
				temp = MatchSegmentPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}

			case 18: {
				temp = BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}

			case 19: {
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				temp = ExecuteProgram(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			}

			return temp;
		}
		/// <summary>
		/// Selects the pattern and body in apply; the values 0 to 4 are handled.
		/// </summary>
		private int closureid=0;
		public ResumableClosure(int cid, Environment env, Globals globals):base(env){
			closureid=cid;
		}
		/// <summary>
		/// Matches args with the pattern for closureid. On a match the body runs in env extended by
		/// the first frame, unless exp is z152445. In that case closures 0, 1 and 3 map every frame
		/// through labels 0, 3 and 19. Closures 2 and 4 always use the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable temp_wfe_1 = null;
			Flowable matchresult = null;
			switch (closureid) {
			case 4: {
				matchresult = BindSingleValue(args, env, globals);
				if (matchresult != KStream.theEmptyStream) temp_wfe_1 = ApplyFirstBinding(env.adjoin(matchresult.getHead()), globals);
				break;
			}

			case 3: {
				matchresult = EvaluateSequence(args, env, globals);
				if (matchresult != KStream.theEmptyStream) if (exp != SymbolCatalog.z152445) temp_wfe_1 = ExecuteProgram(env.adjoin(matchresult.getHead()), globals);
				else temp_wfe_1 = matchresult.flatmap(new GenericInternalFunction(this, 19, globals));
				break;
			}

			case 2: {
				matchresult = BindTwoElements(args, env, globals);
				if (matchresult != KStream.theEmptyStream) temp_wfe_1 = ExecuteAssignments(env.adjoin(matchresult.getHead()), globals);
				break;
			}

			case 1: {
				matchresult = MatchPatternRule(args, env, globals);
				if (matchresult != KStream.theEmptyStream) if (exp != SymbolCatalog.z152445) temp_wfe_1 = ApplyRuleBinding(env.adjoin(matchresult.getHead()), globals);
				else temp_wfe_1 = matchresult.flatmap(new GenericInternalFunction(this, 3, globals));
				break;
			}

			case 0: {
				matchresult = MatchSimpleRule(args, env, globals);
				if (matchresult != KStream.theEmptyStream) if (exp != SymbolCatalog.z152445) temp_wfe_1 = LookupSimpleRule(env.adjoin(matchresult.getHead()), globals);
				else temp_wfe_1 = matchresult.flatmap(new GenericInternalFunction(this, 0, globals));
				break;
			}
			}
			// With no match, exp equal to z152445 gives the empty stream and a SymbolAtom exp is
			// returned as the result. Any other exp throws with exp's text, or "Out of the
			// language" when exp is null. A closureid outside 0 to 4 leaves matchresult null,
			// skips this check and returns null.
			if (matchresult == KStream.theEmptyStream) if (exp == SymbolCatalog.z152445) temp_wfe_1 = KStream.theEmptyStream;
			else  if (exp is SymbolAtom) temp_wfe_1 = exp;
			else  throw new UnknownErrorException((exp == null?"Out of the language":exp + ""));
			return temp_wfe_1;
		}
	}
}
