/*
 * Implements four pattern-rewrite rules as one closure, and the id given to the constructor picks
 * which rule apply runs. Each rule matches its argument list against a fixed pattern by building a
 * lazy stream of binding frames. The steps are functor checks, exact-length argument binders,
 * segment scans that try every split of a list, and guard tests that call m53042 through the
 * environment. Steps are chained with flatmap and interleave, whose GenericInternalFunction and
 * GenericPromise objects call back into call with a numeric label and a saved state array, so each
 * label in call must stay paired with the method that creates it. A surviving frame is adjoined to
 * the closure environment and the rule body runs: ids 0 to 2 force side-effect calls and then
 * rebuild the m53082 call with one matched element removed, while id 3 only applies m52530. Bodies
 * read the matched variables back by name, so binders and bodies must agree on every symbol.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.StreamClosures
{
	
	/// <summary>
	/// Holds no state of its own besides closureid; the environment given to the base constructor
	/// is the one that call and apply adjoin matched frames onto.
	/// </summary>
	public class RuleClosure2:ClosureAtom
	{
		/// <summary>
		/// Pattern for closure id 3: the whole argument list, of any length including empty, is
		/// bound as one segment to z153495, so the match puts no condition on the argument shape.
		/// </summary>
		public  Flowable StartRelation(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty frame so the result holds only bindings made by this rule.
			Frame query_pattern = PairFrame.nil;
			return BindExpressionSegment(exp, exp, query_pattern, env, globals);
		}
		
		/// <summary>
		/// Binds a SegmentAtom running from exp to the end of the list; iseg is not read here.
		/// </summary>
		public  Flowable BindExpressionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153495, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Body for closure id 3: looks up m52530 in the environment that already holds the matched
		/// frame and applies it to an empty argument list with a null expression argument. The
		/// z153495 binding is not read here.
		/// </summary>
		public  Flowable RunFinalGoal(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m52530).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Pattern for closure id 2: the argument list needs a first element accepted by
		/// MatchFunctorCall and then, through label 25, exactly one more element. An empty argument
		/// list yields the empty stream.
		/// </summary>
		public  Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
		{
			Frame pattern = PairFrame.nil;
			if (exp != Compound.nil){
				Flowable resultingframe = MatchFunctorCall(exp.car, pattern, env, globals);
				// Each frame from the first-element match continues at label 25, which checks the
				// remaining arguments with that frame.
				Flowable resultstream = resultingframe.flatmap(new GenericInternalFunction(this, 25, new object[]{exp.cdr, env, globals}));
				return resultstream;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one remaining element and binds it to z153043; zero, two or more
		/// remaining elements reject the frame. Example: remaining (X) binds z153043 to X, while
		/// remaining (X Y) gives the empty stream.
		/// </summary>
		public  Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				if (exp.cdr == Compound.nil){
					cframe = cframe.addBinding(new Binding(SymbolCatalog.z153043, exp.car));
					return cframe;
				}
				else return KStream.theEmptyStream;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
		/// holds the call's arguments; null rejects the element. Here the functor tested is m53082.
		/// </summary>
		public  Flowable MatchFunctorCall(Sexp exp_1, Frame cframe_1, Environment env, Globals globals)
		{
			if ((exp_1 = WfeHelper.wfeFunctorCheckExpression(exp_1, SymbolCatalog.m53082)) != null){
				return MatchArgumentList(((Compound)exp_1).cdr, cframe_1, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveArgumentMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds every position in exp whose element matches EvaluateHeadArgument and binds m52448
		/// to the elements before it. Example: for (A B C) where only B matches, A fails, the
		/// segment end moves to (B C), and the prefix is (A) when B's frames are returned.
		/// </summary>
		public  Flowable InterleaveArgumentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before the prefix binding is saved so a resumed scan adds its own
			// fresh segment instead of sharing this one.
			Frame query_pattern = cframe;
			Flowable firsttriple = null;
			SegmentAtom join_segment = new SegmentAtom(iseg, exp);
			// The binding is added before the loop, and the loop then moves the end of this same
			// SegmentAtom through setEnd, so the frame sees the grown prefix without a new
			// binding.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m52448, join_segment));
			while (exp != Compound.nil){
				if ((firsttriple = EvaluateHeadArgument(exp, cframe, env, globals)) == KStream.theEmptyStream){
					exp = exp.cdr;
					join_segment.setEnd(exp);
					continue;
				}
				// The first successful position is returned at once, interleaved with a label 24
				// promise that restarts the scan one element later with the saved frame and iseg,
				// so later positions are explored lazily alongside the first. Returning here also
				// ends the setEnd calls, which would otherwise change the segment already held by
				// the returned frames.
				return firsttriple.interleave(new GenericPromise(this, 24, new object[]{
					exp, 
					iseg, 
					query_pattern, 
					env, 
					globals
				}));
			}
			// Reached only after the list runs out; with exp now nil this gives the empty stream.
			return EvaluateHeadArgument(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches one element as a six-argument z153069 call, then sends the elements after it to
		/// the term scan through label 23, so one frame here stands for a match of the whole rest
		/// of the list.
		/// </summary>
		public  Flowable EvaluateHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				Flowable firsttriple = MatchSixArgumentCall(exp.car, cframe, env, globals);
				Flowable resultstream = firsttriple.flatmap(new GenericInternalFunction(this, 23, new object[]{exp.cdr, env, globals}));
				return resultstream;
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable MatchTermList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveTermMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scanning scheme as InterleaveArgumentMatches, over the elements after the
		/// six-argument call: z152449 gets the prefix before an element that matches a z153149
		/// call, and label 22 resumes the scan.
		/// </summary>
		public  Flowable InterleaveTermMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame query_pattern_1 = cframe;
			Flowable firsttriple_1 = null;
			SegmentAtom join_segment_1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152449, join_segment_1));
			while (exp != Compound.nil){
				if ((firsttriple_1 = EvaluateTermHead(exp, cframe, env, globals)) == KStream.theEmptyStream){
					exp = exp.cdr;
					join_segment_1.setEnd(exp);
					continue;
				}
				return firsttriple_1.interleave(new GenericPromise(this, 22, new object[]{
					exp, 
					iseg, 
					query_pattern_1, 
					env, 
					globals
				}));
			}
			return EvaluateTermHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// After the z153149 element matches, label 21 binds everything after it as the z153155
		/// rest segment.
		/// </summary>
		public  Flowable EvaluateTermHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				Flowable firsttriple_1 = MatchPairCall(exp.car, cframe, env, globals);
				Flowable resultstream_1 = firsttriple_1.flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
				return resultstream_1;
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable MatchPairList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindEmptySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the remaining tail, possibly empty, to z153155; for tail (D E) the segment covers
		/// D and E.
		/// </summary>
		public  Flowable BindEmptySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153155, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only z153149 calls; their arguments must then pass MatchPairArguments.
		/// </summary>
		public  Flowable MatchPairCall(Sexp exp_3, Frame cframe, Environment env, Globals globals)
		{
			if ((exp_3 = WfeHelper.wfeFunctorCheckExpression(exp_3, SymbolCatalog.z153149)) != null){
				return MatchPairArguments(((Compound)exp_3).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to m53150 and the second to z153151, runs the m53042 guard on
		/// the second, and passes surviving frames to label 20 for the last three arguments. Fewer
		/// than two arguments yields the empty stream; together with BindTripleArguments the call
		/// needs exactly five.
		/// </summary>
		public  Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53150, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if (exp != Compound.nil){
				Flowable resultingframe_1 = CheckMatchResult(BindSymbolArgument(exp.car, cframe, env, globals), env, globals);
				Flowable resultstream_2 = resultingframe_1.flatmap(new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
				return resultstream_2;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly three remaining elements, bound in order to m53152, z153153 and m53154;
		/// any other count rejects the frame.
		/// </summary>
		public  Flowable BindTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53152, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153153, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53154, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard step: adjoins the candidate frame to env so the guard can see its bindings, then
		/// keeps the frame when the guard yields a non-FALSE value. A single result is tested
		/// directly. A longer result is flatmapped through label 19, which emits the frame once for
		/// each non-FALSE value, so one frame can appear more than once.
		/// </summary>
		public  Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else{
				Flowable tsecondstream = null;
				// The cast relies on the match result being a Frame, which is what
				// BindSymbolArgument returns.
				tsecondstream = ConsEnvironmentPairs(env.adjoin((Frame) matchresult), globals);
				// The inner else pairs with the FALSE test and the final else pairs with
				// isSingletonStream. So an empty result rejects, a single FALSE rejects, a single
				// non-FALSE keeps the frame, and any longer stream goes through label 19.
				if (tsecondstream == KStream.theEmptyStream) tsecondstream = KStream.theEmptyStream;
				else if (tsecondstream.isSingletonStream()) if (tsecondstream != Globals.FALSE) tsecondstream = matchresult;
				else tsecondstream = KStream.theEmptyStream;
				else tsecondstream = tsecondstream.flatmap(new GenericInternalFunction(this, 19, new object[]{matchresult}));
				return tsecondstream;
			}
		}
		
		/// <summary>
		/// Applies m53042 to the two-element list (z153041 z153151). z153041 comes from the earlier
		/// six-argument match and z153151 from the current z153149 call; the order of the two scans
		/// makes both bound by this point.
		/// </summary>
		public  Flowable ConsEnvironmentPairs(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m53042).apply(env.lookupVariable(SymbolCatalog.z153041).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the z153149 call's second argument to z153151, which the guard and the body both
		/// read.
		/// </summary>
		public  Flowable BindSymbolArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153151, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only z153069 calls with exactly six arguments.
		/// </summary>
		public  Flowable MatchSixArgumentCall(Sexp exp_2, Frame cframe, Environment env, Globals globals)
		{
			if ((exp_2 = WfeHelper.wfeFunctorCheckExpression(exp_2, SymbolCatalog.z153069)) != null){
				return BindSixArguments(((Compound)exp_2).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the six arguments in order to m53050, m53034, z153041, z153049, z153065 and
		/// m53066; the bodies rebuild the call from these same six names in the same order.
		/// </summary>
		public  Flowable BindSixArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 6){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53050, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53034, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153041, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153049, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153065, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53066, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure id 2. Two z152827 calls are forced with forceAllSolutions so their
		/// effects happen before the result is built, and their results are dropped. The result
		/// applies m53026 to a rebuilt m53082 call and z153043. The rebuilt list is m52448, the
		/// six-argument call, z152449 and z153155, so the matched z153149 element is left out.
		/// Example: arguments (P S Q T R), with S the six-argument call and T the z153149 call,
		/// give (P S Q R).
		/// </summary>
		public  Flowable ApplyPatternRule(Environment env, Globals globals)
		{
			// Builds an m52828 list from z152801, DotText and z153151, passes it with m53410 to
			// m52800, and gives that to z152827 together with z153085 and the m52828 of z153151
			// and RenamedClassSuffix.
			env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53410).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, ((Sexp)RuntimeConstants.RenamedClassSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
			// Same shape as the call before it, except that the m52828 list repeats DotText and
			// z153151 once more and m53412 replaces m53410.
			env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53412).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, ((Sexp)RuntimeConstants.RenamedClassSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
			// Segments are joined with appendFunc and single elements with consFunc, which is how
			// the prefix and middle segments and the rebuilt six-argument call are put into one
			// list.
			return env.lookupVariable(SymbolCatalog.m53026).apply(env.lookupVariable(SymbolCatalog.m53082).apply(env.lookupVariable(SymbolCatalog.m52448).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z153069).apply(env.lookupVariable(SymbolCatalog.m53050).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53034).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153041).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153049).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153065).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53066).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z152449).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z153155).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Pattern for closure id 1: as in EvaluateConjunction, a first element accepted by
		/// MatchBodyCall and exactly one more argument, bound to z153043 through label 17.
		/// </summary>
		public  Flowable EvaluateExpressionList(Compound exp, Environment env, Globals globals)
		{
			Frame query_pattern_2 = PairFrame.nil;
			if (exp != Compound.nil){
				Flowable resultingframe_2 = MatchBodyCall(exp.car, query_pattern_2, env, globals);
				Flowable resultstream_3 = resultingframe_2.flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
				return resultstream_3;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-element rule as BindSingleArgument: exactly one remaining element, bound to
		/// z153043.
		/// </summary>
		public  Flowable BindSingleExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				if (exp.cdr == Compound.nil){
					cframe = cframe.addBinding(new Binding(SymbolCatalog.z153043, exp.car));
					return cframe;
				}
				else return KStream.theEmptyStream;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an m53082 call and scans its arguments for a z153149 element first and a z153069
		/// element after it, the reverse of the closure id 2 order.
		/// </summary>
		public  Flowable MatchBodyCall(Sexp exp_4, Frame cframe_2, Environment env, Globals globals)
		{
			if ((exp_4 = WfeHelper.wfeFunctorCheckExpression(exp_4, SymbolCatalog.m53082)) != null){
				return MatchBodyList(((Compound)exp_4).cdr, cframe_2, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable MatchBodyList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveBodyMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment scan that binds m52448 to the prefix before a five-argument z153149 element;
		/// label 16 resumes at the following element.
		/// </summary>
		public  Flowable InterleaveBodyMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame query_pattern_3 = cframe;
			Flowable firsttriple_2 = null;
			SegmentAtom join_segment_2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m52448, join_segment_2));
			while (exp != Compound.nil){
				if ((firsttriple_2 = EvaluateBodyHead(exp, cframe, env, globals)) == KStream.theEmptyStream){
					exp = exp.cdr;
					join_segment_2.setEnd(exp);
					continue;
				}
				return firsttriple_2.interleave(new GenericPromise(this, 16, new object[]{
					exp, 
					iseg, 
					query_pattern_3, 
					env, 
					globals
				}));
			}
			return EvaluateBodyHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Once the z153149 element matches, label 15 scans the elements after it for a z153069
		/// call.
		/// </summary>
		public  Flowable EvaluateBodyHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				Flowable firsttriple_2 = MatchFiveArgumentCall(exp.car, cframe, env, globals);
				Flowable resultstream_4 = firsttriple_2.flatmap(new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
				return resultstream_4;
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFirstAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveAlternatives(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment scan that binds z152449 to the elements between the z153149 call and a matching
		/// z153069 call; label 14 resumes it.
		/// </summary>
		public  Flowable InterleaveAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame query_pattern_4 = cframe;
			Flowable firsttriple_3 = null;
			SegmentAtom join_segment_3 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152449, join_segment_3));
			while (exp != Compound.nil){
				if ((firsttriple_3 = EvaluateAlternativeHead(exp, cframe, env, globals)) == KStream.theEmptyStream){
					exp = exp.cdr;
					join_segment_3.setEnd(exp);
					continue;
				}
				return firsttriple_3.interleave(new GenericPromise(this, 14, new object[]{
					exp, 
					iseg, 
					query_pattern_4, 
					env, 
					globals
				}));
			}
			return EvaluateAlternativeHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A matching z153069 element is followed by label 13, which binds the tail after it to
		/// z153155.
		/// </summary>
		public  Flowable EvaluateAlternativeHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				Flowable firsttriple_3 = MatchAlternativeCall(exp.car, cframe, env, globals);
				Flowable resultstream_5 = firsttriple_3.flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
				return resultstream_5;
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable MatchAlternativeList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the tail after the z153069 element, possibly empty, to z153155.
		/// </summary>
		public  Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153155, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a z153069 call whose arguments pass MatchThreeStepRule.
		/// </summary>
		public  Flowable MatchAlternativeCall(Sexp exp_5, Frame cframe, Environment env, Globals globals)
		{
			if ((exp_5 = WfeHelper.wfeFunctorCheckExpression(exp_5, SymbolCatalog.z153069)) != null){
				return MatchThreeStepRule(((Compound)exp_5).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first two arguments to m53050 and m53034 and the third to z153041 under the
		/// m53042 guard, then hands the rest to label 12, which needs exactly three more. The call
		/// therefore has six arguments, as in the closure id 2 pattern. A list shorter than three
		/// yields the empty stream at the first missing element.
		/// </summary>
		public  Flowable MatchThreeStepRule(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53050, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53034, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if (exp != Compound.nil){
				// The guard runs before the count of the remaining arguments is checked, so m53042
				// is called even for a call whose total length later turns out not to be six.
				Flowable resultingframe_3 = CheckAlternativeResult(BindFirstOperand(exp.car, cframe, env, globals), env, globals);
				Flowable resultstream_6 = resultingframe_3.flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
				return resultstream_6;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly three remaining elements, bound to z153049, z153065 and m53066.
		/// </summary>
		public  Flowable BindTripleOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153049, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153065, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53066, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same guard logic as CheckMatchResult, with label 11 keeping the frame for each non-FALSE
		/// value of a multi-valued guard result.
		/// </summary>
		public  Flowable CheckAlternativeResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else{
				Flowable tsecondstream = null;
				tsecondstream = ConsAlternativeResults(env.adjoin((Frame) matchresult), globals);
				if (tsecondstream == KStream.theEmptyStream) tsecondstream = KStream.theEmptyStream;
				else if (tsecondstream.isSingletonStream()) if (tsecondstream != Globals.FALSE) tsecondstream = matchresult;
				else tsecondstream = KStream.theEmptyStream;
				else tsecondstream = tsecondstream.flatmap(new GenericInternalFunction(this, 11, new object[]{matchresult}));
				return tsecondstream;
			}
		}
		
		/// <summary>
		/// Applies m53042 to (z153041 z153151): z153041 is the third argument just bound, and
		/// z153151 comes from the z153149 call matched before it.
		/// </summary>
		public  Flowable ConsAlternativeResults(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m53042).apply(env.lookupVariable(SymbolCatalog.z153041).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the z153069 call's third argument to z153041 for the guard and the body.
		/// </summary>
		public  Flowable BindFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153041, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only z153149 calls with exactly five arguments; unlike MatchPairArguments, no
		/// guard runs on them.
		/// </summary>
		public  Flowable MatchFiveArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z153149)) != null){
				return BindFiveArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the five arguments in order to m53150, z153151, m53152, z153153 and m53154.
		/// </summary>
		public  Flowable BindFiveArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53150, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153151, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53152, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153153, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53154, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure id 1. It forces the same two z152827 calls as ApplyPatternRule. The
		/// rebuilt m53082 list appends m52448 and z152449, then the six-argument z153069 call, then
		/// z153155, dropping the z153149 element. Example: arguments (P T Q S R), with T the
		/// z153149 call and S the z153069 call, give (P Q S R).
		/// </summary>
		public  Flowable ApplyExtendedRule(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53410).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, ((Sexp)RuntimeConstants.RenamedClassSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53412).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153151).cross(Compound.consFunc, ((Sexp)RuntimeConstants.RenamedClassSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m53026).apply(env.lookupVariable(SymbolCatalog.m53082).apply(env.lookupVariable(SymbolCatalog.m52448).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z152449).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z153069).apply(env.lookupVariable(SymbolCatalog.m53050).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53034).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153041).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153049).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153065).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53066).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153155).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Pattern for closure id 0: a first element accepted by MatchSubgoalCall and exactly one
		/// more argument, bound to z153043 through label 9.
		/// </summary>
		public  Flowable EvaluateRuleHead(Compound exp, Environment env, Globals globals)
		{
			Frame query_pattern_5 = PairFrame.nil;
			if (exp != Compound.nil){
				Flowable resultingframe_4 = MatchSubgoalCall(exp.car, query_pattern_5, env, globals);
				Flowable resultstream_7 = resultingframe_4.flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
				return resultstream_7;
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable BindSingleSubgoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				if (exp.cdr == Compound.nil){
					cframe = cframe.addBinding(new Binding(SymbolCatalog.z153043, exp.car));
					return cframe;
				}
				else return KStream.theEmptyStream;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an m53082 call and scans its arguments for a six-argument z153069 element, then
		/// for a z153129 element somewhere after it.
		/// </summary>
		public  Flowable MatchSubgoalCall(Sexp exp_6, Frame cframe_3, Environment env, Globals globals)
		{
			if ((exp_6 = WfeHelper.wfeFunctorCheckExpression(exp_6, SymbolCatalog.m53082)) != null){
				return MatchSubgoalList(((Compound)exp_6).cdr, cframe_3, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable MatchSubgoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSubgoalMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment scan that binds m52448 to the prefix before the z153069 element; label 8
		/// resumes.
		/// </summary>
		public  Flowable InterleaveSubgoalMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame query_pattern_6 = cframe;
			Flowable firsttriple_4 = null;
			SegmentAtom join_segment_4 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m52448, join_segment_4));
			while (exp != Compound.nil){
				if ((firsttriple_4 = EvaluateSubgoalHead(exp, cframe, env, globals)) == KStream.theEmptyStream){
					exp = exp.cdr;
					join_segment_4.setEnd(exp);
					continue;
				}
				return firsttriple_4.interleave(new GenericPromise(this, 8, new object[]{
					exp, 
					iseg, 
					query_pattern_6, 
					env, 
					globals
				}));
			}
			return EvaluateSubgoalHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// After the z153069 element matches, label 7 scans the elements after it for a z153129
		/// call.
		/// </summary>
		public  Flowable EvaluateSubgoalHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				Flowable firsttriple_4 = MatchTailCall(exp.car, cframe, env, globals);
				Flowable resultstream_8 = firsttriple_4.flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
				return resultstream_8;
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable MatchRemainingSubgoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveRemainingSubgoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment scan that binds z152449 to the elements between the z153069 call and a z153129
		/// call; label 6 resumes.
		/// </summary>
		public  Flowable InterleaveRemainingSubgoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame query_pattern_7 = cframe;
			Flowable firsttriple_5 = null;
			SegmentAtom join_segment_5 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152449, join_segment_5));
			while (exp != Compound.nil){
				if ((firsttriple_5 = EvaluateRemainingHead(exp, cframe, env, globals)) == KStream.theEmptyStream){
					exp = exp.cdr;
					join_segment_5.setEnd(exp);
					continue;
				}
				return firsttriple_5.interleave(new GenericPromise(this, 6, new object[]{
					exp, 
					iseg, 
					query_pattern_7, 
					env, 
					globals
				}));
			}
			return EvaluateRemainingHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A matching z153129 element is followed by label 5, which binds the tail after it to
		/// z153155.
		/// </summary>
		public  Flowable EvaluateRemainingHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				Flowable firsttriple_5 = MatchRemainingCall(exp.car, cframe, env, globals);
				Flowable resultstream_9 = firsttriple_5.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
				return resultstream_9;
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable StartRemainingMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the tail after the z153129 element, possibly empty, to z153155.
		/// </summary>
		public  Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153155, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a z153129 call and then searches that call's own arguments, a second, nested
		/// level of scanning.
		/// </summary>
		public  Flowable MatchRemainingCall(Sexp exp_7, Frame cframe, Environment env, Globals globals)
		{
			if ((exp_7 = WfeHelper.wfeFunctorCheckExpression(exp_7, SymbolCatalog.z153129)) != null){
				return MatchRemainingList(((Compound)exp_7).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable MatchRemainingList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveRemainingMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the z153129 arguments for a position whose element can be bound to m53116 with a
		/// z153103 call somewhere after it. m53126 gets the prefix before that element, and label 4
		/// resumes at the next position. Example: in (U V W) where only W is a z153103 call,
		/// position U gives m53126 = () and m53116 = U, position V gives m53126 = (U) and m53116 =
		/// V, and position W fails because nothing follows it.
		/// </summary>
		public  Flowable InterleaveRemainingMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame query_pattern_8 = cframe;
			Flowable firsttriple_6 = null;
			SegmentAtom join_segment_6 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m53126, join_segment_6));
			while (exp != Compound.nil){
				if ((firsttriple_6 = BindLeadingArgument(exp, cframe, env, globals)) == KStream.theEmptyStream){
					exp = exp.cdr;
					join_segment_6.setEnd(exp);
					continue;
				}
				return firsttriple_6.interleave(new GenericPromise(this, 4, new object[]{
					exp, 
					iseg, 
					query_pattern_8, 
					env, 
					globals
				}));
			}
			return BindLeadingArgument(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the element at the current position to m53116 without testing its shape; the match
		/// then depends on a z153103 call among the elements after it.
		/// </summary>
		public  Flowable BindLeadingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53116, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			// The scan starts at the element after m53116, so the m53116 element itself is never
			// taken as the z153103 call.
			return InterleaveLeadingMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment scan that binds z153115 to the elements between m53116 and a z153103 call; label
		/// 3 resumes.
		/// </summary>
		public  Flowable InterleaveLeadingMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame query_pattern_9 = cframe;
			Flowable firsttriple_7 = null;
			SegmentAtom join_segment_7 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153115, join_segment_7));
			while (exp != Compound.nil){
				if ((firsttriple_7 = EvaluateLeadingHead(exp, cframe, env, globals)) == KStream.theEmptyStream){
					exp = exp.cdr;
					join_segment_7.setEnd(exp);
					continue;
				}
				return firsttriple_7.interleave(new GenericPromise(this, 3, new object[]{
					exp, 
					iseg, 
					query_pattern_9, 
					env, 
					globals
				}));
			}
			return EvaluateLeadingHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// After the z153103 element matches, label 2 binds the elements after it to z153105.
		/// </summary>
		public  Flowable EvaluateLeadingHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				Flowable firsttriple_7 = MatchLeadingCall(exp.car, cframe, env, globals);
				Flowable resultstream_10 = firsttriple_7.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
				return resultstream_10;
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable StartLeadingMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLeadingSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the tail after the z153103 element, possibly empty, to z153105.
		/// </summary>
		public  Flowable BindLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153105, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only z153103 calls.
		/// </summary>
		public  Flowable MatchLeadingCall(Sexp exp_8, Frame cframe, Environment env, Globals globals)
		{
			if ((exp_8 = WfeHelper.wfeFunctorCheckExpression(exp_8, SymbolCatalog.z153103)) != null){
				return MatchLeadingArguments(((Compound)exp_8).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one argument. The first is bound to z153093 and checked by the m53042
		/// guard, and label 1 then needs at least one more. An empty argument list yields the empty
		/// stream.
		/// </summary>
		public  Flowable MatchLeadingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				Flowable resultingframe_5 = CheckLeadingResult(BindLeadingSymbol(exp.car, cframe, env, globals), env, globals);
				Flowable resultstream_11 = resultingframe_5.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				return resultstream_11;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the next argument to m53100 and everything after it, possibly nothing, to z153099,
		/// so the z153103 call needs two or more arguments in all.
		/// </summary>
		public  Flowable BindLeadingOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53100, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			// iseg and exp are the same list here, so the segment covers every argument after
			// m53100.
			return BindLeadingRemainder(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindLeadingRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153099, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same guard logic as CheckMatchResult; label 0 keeps the frame for each non-FALSE value.
		/// </summary>
		public  Flowable CheckLeadingResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else{
				Flowable tsecondstream = null;
				tsecondstream = ConsLeadingResults(env.adjoin((Frame) matchresult), globals);
				if (tsecondstream == KStream.theEmptyStream) tsecondstream = KStream.theEmptyStream;
				else if (tsecondstream.isSingletonStream()) if (tsecondstream != Globals.FALSE) tsecondstream = matchresult;
				else tsecondstream = KStream.theEmptyStream;
				else tsecondstream = tsecondstream.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
				return tsecondstream;
			}
		}
		
		/// <summary>
		/// Applies m53042 to (z153041 z153093), pairing the third argument of the outer z153069
		/// call with the first argument of the nested z153103 call.
		/// </summary>
		public  Flowable ConsLeadingResults(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m53042).apply(env.lookupVariable(SymbolCatalog.z153041).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153093).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the z153103 call's first argument to z153093, which the guard and the
		/// ApplyTailRule side effect read.
		/// </summary>
		public  Flowable BindLeadingSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153093, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only z153069 calls with exactly six arguments, bound under the same names that
		/// BindSixArguments uses.
		/// </summary>
		public  Flowable MatchTailCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z153069)) != null){
				return BindSixTailArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		public  Flowable BindSixTailArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 6){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53050, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53034, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153041, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153049, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153065, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53066, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure id 0. It forces one z152827 call, built like the first call in
		/// ApplyPatternRule but from z153093, z153143 and RenamedFieldSuffix. The rebuilt m53082
		/// list is m52448, the six-argument call, z152449 and z153155, so the z153129 element is
		/// dropped. Of the nested bindings, only z153093 is read, and only in the side-effect call.
		/// </summary>
		public  Flowable ApplyTailRule(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153093).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153143).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153093).cross(Compound.consFunc, ((Sexp)RuntimeConstants.RenamedFieldSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m53026).apply(env.lookupVariable(SymbolCatalog.m53082).apply(env.lookupVariable(SymbolCatalog.m52448).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z153069).apply(env.lookupVariable(SymbolCatalog.m53050).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53034).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153041).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153049).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153065).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53066).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z152449).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z153155).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Selects which of the four rules apply runs; apply has cases for ids 0 to 3.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// globals is not stored; every path gets Globals again, either through apply or through
		/// the saved state arrays.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher for the flatmap and interleave callbacks created above. Each
		/// label has exactly one creation site, state is the array saved there, and arg is the
		/// frame or value that the stream step produced. Labels 3, 4, 6, 8, 14, 16, 22 and 24 come
		/// from GenericPromise objects; they ignore arg and resume a segment scan one element past
		/// state[0]. A label with no case returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnstream = null;
			switch (label){
				// Guard filters (labels 0, 11 and 19): a non-FALSE guard value yields the saved
				// frame, and FALSE yields the empty stream.
				case 0:
					if (arg != Globals.FALSE) returnstream = (Flowable) state[0];
					else return KStream.theEmptyStream;
					break;
				
				case 1:
					returnstream = BindLeadingOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2:
					returnstream = StartLeadingMatch((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3:
					// state[0] is the list position where the last match was found, so its cdr is
					// where the scan restarts; state[1] is the start of the whole list, and
					// state[2] is the frame from before the segment binding.
					returnstream = InterleaveLeadingMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 4:
					returnstream = InterleaveRemainingMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 5:
					returnstream = StartRemainingMatch((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 6:
					returnstream = InterleaveRemainingSubgoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 7:
					returnstream = MatchRemainingSubgoals((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8:
					returnstream = InterleaveSubgoalMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 9:
					returnstream = BindSingleSubgoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Body labels (10, 18, 26 and 27) adjoin the matched frame to this closure's own
				// environment rather than to one saved in state, store the result in the static
				// InternalFunction.addjoinresult, and run the rule body with it.
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnstream = ApplyTailRule(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 11:
					if (arg != Globals.FALSE) returnstream = (Flowable) state[0];
					else return KStream.theEmptyStream;
					break;
				
				case 12:
					returnstream = BindTripleOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 13:
					returnstream = MatchAlternativeList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 14:
					returnstream = InterleaveAlternatives(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 15:
					returnstream = MatchFirstAlternatives((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 16:
					returnstream = InterleaveBodyMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 17:
					returnstream = BindSingleExpression((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 18:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnstream = ApplyExtendedRule(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 19:
					if (arg != Globals.FALSE) returnstream = (Flowable) state[0];
					else return KStream.theEmptyStream;
					break;
				
				case 20:
					returnstream = BindTripleArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 21:
					returnstream = MatchPairList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 22:
					returnstream = InterleaveTermMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 23:
					returnstream = MatchTermList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 24:
					returnstream = InterleaveArgumentMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 25:
					returnstream = BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 26:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnstream = ApplyPatternRule(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 27:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnstream = RunFinalGoal(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
			}
			return returnstream;
		}
		
		/// <summary>
		/// Runs the rule selected by closureid on args. When exp is the symbol z152445, each
		/// matching frame is mapped through the body label, giving a stream of all results; for any
		/// other exp, only the body for the first frame runs. With no match, z152445 gives the
		/// empty stream, a SymbolAtom exp is returned unchanged, and anything else throws
		/// UnknownErrorException with exp's text, or a fixed message when exp is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnstream = null;
			Flowable satresult = null;
			switch (closureid){
				
				case 3:
					satresult = StartRelation(args, env, globals);
					// Only a non-empty match reaches the body; on this path getHead takes the
					// first frame, and later frames are not used.
					if (satresult != KStream.theEmptyStream)
						if (exp != SymbolCatalog.z152445) returnstream = RunFinalGoal(env.adjoin((Frame) satresult.getHead()), globals);
						else returnstream = (satresult.flatmap(new GenericInternalFunction(this, 27, new object[]{globals})));
					break;
				
				case 2:
					satresult = EvaluateConjunction(args, env, globals);
					if (satresult != KStream.theEmptyStream)
						if (exp != SymbolCatalog.z152445) returnstream = ApplyPatternRule(env.adjoin((Frame) satresult.getHead()), globals);
						else returnstream = (satresult.flatmap(new GenericInternalFunction(this, 26, new object[]{globals})));
					break;
				
				case 1:
					satresult = EvaluateExpressionList(args, env, globals);
					if (satresult != KStream.theEmptyStream)
						if (exp != SymbolCatalog.z152445) returnstream = ApplyExtendedRule(env.adjoin((Frame) satresult.getHead()), globals);
						else returnstream = (satresult.flatmap(new GenericInternalFunction(this, 18, new object[]{globals})));
					break;
				
				case 0:
					satresult = EvaluateRuleHead(args, env, globals);
					if (satresult != KStream.theEmptyStream)
						if (exp != SymbolCatalog.z152445) returnstream = ApplyTailRule(env.adjoin((Frame) satresult.getHead()), globals);
						else returnstream = (satresult.flatmap(new GenericInternalFunction(this, 10, new object[]{globals})));
					break;
				
			}
			// The no-match check follows the switch so that all four cases share one fallback.
			if (satresult == KStream.theEmptyStream)
				if (exp == SymbolCatalog.z152445) returnstream = KStream.theEmptyStream;
				else if (exp is SymbolAtom) returnstream = exp;
				else throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			return returnstream;
		}
	}
}
