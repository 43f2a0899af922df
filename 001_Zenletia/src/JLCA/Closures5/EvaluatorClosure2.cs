/*
 * Implements four compiled closures. The integer given to the constructor picks which one runs.
 * Each closure binds its arguments, runs a query between profiler start and finish calls that pass
 * through gate chains, and returns the query's result. apply picks a binder and a Run method by
 * closureid; the Run method forces a gate chain, defines ProfilerResultSymbol from a Build method,
 * forces a second gate chain and then reads that variable back. The start call receives a name
 * from an Expand method, which formats a quoted form to a string and matches its characters as
 * quote, opener, name chars, space, parameter chars and closer. The matchers return lazy Flowable
 * streams of frames, and their deferred alternatives re-enter this class through call with an
 * integer label, while the gate chains re-enter through ifmethod.
 */
using System;
namespace Zenletia.JLCA.Closures5
{
	
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using QuotedAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	
	/// <summary>
	/// Closure ids 3, 2, 1 and 0 take one argument (Handle) or two (ClassHandle plus MethodName,
	/// EventName or PropertyName), and query GetClassPackage, FindParentMethod, EventOfClass or
	/// PropertyOfClass respectively. The matcher methods come in four families with the same
	/// structure, one per Expand method. They differ only in the call labels they hand to their
	/// deferred steps, so each family's continuations come back to its own methods.
	/// </summary>
	public class EvaluatorClosure2:ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. Only 0 to 3 have a case there; any other id leaves flow
		/// null, and apply then returns null.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base, and apply later adjoins argument frames to it. globals
		/// is not kept here; apply receives it again on every call.
		/// </summary>
		public EvaluatorClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Target of the ifinternalfunction objects built in the Run methods. Labels come in blocks
		/// of eight per Run method, and each block has the same layout from its base b: b gives
		/// FALSE, b+1 reads IsProfilingSymbolTableSymbol, b+2 gives TRUE, b+3 calls the profiler
		/// start, b+4 FALSE, b+5 reads the same variable, b+6 TRUE, b+7 calls the finish. Example:
		/// RunEvaluation uses base 3105, so 3108 is its start call and 3112 its finish. An unlisted
		/// label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				// Block 3105-3112 serves RunEvaluation; the pairs 3111/3112 and 3109/3110 belong
				// to the chain run after the result is defined.
				case 3111: 
					result = Globals.TRUE;
					break;
				case 3112: 
					// MUtils.theexecuting gets a one-element list holding FinishBlockSymbol plus
					// the current value of ProfilerSymbol, and its result is applied to an empty
					// argument list, so the finish call carries no data.
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
					break;
				case 3109: 
					result = Globals.FALSE;
					break;
				case 3110: 
					// This value becomes the input of the next ifinternalfunction in the same
					// flatmap chain, the one holding 3112/3111.
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				case 3107: 
					result = Globals.TRUE;
					break;
				case 3108: 
					// The start call receives a one-element list holding ExpandTemplate's result.
					// ExpandTemplate therefore runs only when this arm is taken, and its
					// formatting and matching happen before the query starts.
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ExpandTemplate(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 3105: 
					result = Globals.FALSE;
					break;
				case 3106: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				case 3103: 
					result = Globals.TRUE;
					break;
				case 3104: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
					break;
				case 3101: 
					result = Globals.FALSE;
					break;
				case 3102: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				case 3099: 
					result = Globals.TRUE;
					break;
				case 3100: 
					// Start call for RunSecondEvaluation (block 3097-3104), with its name taken
					// from ExpandSecondTemplate.
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ExpandSecondTemplate(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 3097: 
					result = Globals.FALSE;
					break;
				case 3098: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				case 3095: 
					result = Globals.TRUE;
					break;
				case 3096: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
					break;
				case 3093: 
					result = Globals.FALSE;
					break;
				case 3094: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				case 3091: 
					result = Globals.TRUE;
					break;
				case 3092: 
					// Start call for RunThirdEvaluation (block 3089-3096), with its name taken
					// from ExpandFourthTemplate.
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ExpandFourthTemplate(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 3089: 
					result = Globals.FALSE;
					break;
				case 3090: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				case 3087: 
					result = Globals.TRUE;
					break;
				case 3088: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
					break;
				case 3085: 
					result = Globals.FALSE;
					break;
				case 3086: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				case 3083: 
					result = Globals.TRUE;
					break;
				case 3084: 
					// Start call for RunFifthEvaluation (block 3081-3088), with its name taken
					// from ExpandSixthTemplate.
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ExpandSixthTemplate(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 3081: 
					result = Globals.FALSE;
					break;
				case 3082: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
			}
			// Remains null when the label matches no case.
			return result;
		}
		
		/// <summary>
		/// Binder for closureid 3. It succeeds only for exactly one argument and returns a frame
		/// binding HandleSymbol to it. Example: args (42) gives Handle = 42, while () or (42 7)
		/// give theEmptyStream, which apply treats as a failed call.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame tenv = PairFrame.nil;
			// The nil check guards the cdr access, so an empty argument list fails here.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				tenv = tenv.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				return tenv;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closureid 3, run where Handle is bound. The three statements must stay in this
		/// order: the first chain may issue the profiler start call, the second defines
		/// ProfilerResultSymbol from BuildMatchResult, and the third may issue the finish call.
		/// That way the profiled block encloses only the query. Each forceAllSolutions drives its
		/// lazy stream so the side effects happen at that point.
		/// </summary>
		public Flowable RunEvaluation(Environment env, Globals globals)
		{
			// IsProfilingSymbol feeds the 3106/3105 gate, whose output feeds the 3108/3107 gate;
			// among these labels only 3108 contacts the profiler.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(3106, 3105, this, env, globals)).flatmap(new ifinternalfunction(3108, 3107, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildMatchResult(env, globals))).forceAllSolutions();
			// Mirrors the first chain with 3110/3109 and 3112/3111. In this block only 3112
			// contacts the profiler, with the finish call.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(3110, 3109, this, env, globals)).flatmap(new ifinternalfunction(3112, 3111, this, env, globals)).forceAllSolutions();
			// Reads the result back from the environment, so callers get the value stored by
			// defineVariable rather than the stream BuildMatchResult returned.
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		
		/// <summary>
		/// Query for closureid 3. Throughout, x.cross(Compound.consFunc, rest) places x before
		/// rest, so x.cross(consFunc, nil) builds the one-element argument list (x) that each apply
		/// receives.
		/// </summary>
		public Flowable BuildMatchResult(Environment env, Globals globals)
		{
			// Debug message: StringAppend over the list (GetClassPackageQuery, NumberToString of
			// Handle) is handed to WriteDebug and forced at once, so it is emitted before the
			// query itself runs.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetClassPackageQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies GetClassPackage to (Handle) and returns whatever WriteDebug yields when
			// given that result.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetClassPackageSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Computes the profiler name for closureid 3. Format is applied to (nil, TildeAString,
		/// quoted (GetClassPackageSt Handle)), and getHead keeps only its first result. If that
		/// string has the matched shape, the chars bound to FunctorChars are returned as a string;
		/// otherwise the formatted value itself is returned through the X binding.
		/// </summary>
		public Flowable ExpandTemplate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolTableAtoms.GetClassPackageStSymbol, new Compound(SymbolTableAtoms.HandleSymbol, Compound.nil))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable answer = null;
			Frame answer_1 = PairFrame.nil;
			// Only the first frame of the match stream is used, so the other splits the matcher
			// could produce lazily are never forced.
			if ((answer = MatchStringPattern(expr, answer_1, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the first frame makes FunctorChars and FunctionParamsChars visible to
				// the lookups below. Only the local env is reassigned.
				env = env.adjoin((Frame)answer.getHead());
				// Example: for the chars QuoteChar, OpenParenChar, g, e, t, SpaceChar, h,
				// CloseParenChar, FunctorChars spans g e t. String is then applied to that segment
				// appended onto nil.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((answer = AddResultBinding(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback when expr is not a StringAtom or its chars lack the shape: X is bound
				// to expr, and expr comes back unchanged.
				env = env.adjoin((Frame)answer.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			// Reached only if AddResultBinding yields theEmptyStream.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Extends pframe with X bound to expr and returns the extended frame, with no condition on
		/// expr.
		/// </summary>
		public Flowable AddResultBinding(Sexp expr, Frame pframe, Environment env, Globals globals)
		{
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return pframe;
		}
		
		/// <summary>
		/// Entry of the first matcher family (labels 15 to 19). Only a StringAtom is matched, after
		/// conversion to a char list; any other Sexp gives the empty stream at once.
		/// </summary>
		public Flowable MatchStringPattern(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchCharPattern(((StringAtom) exp).toCharList(), pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires QuoteChar first, then matches the next char as an opener through
		/// MatchStarElement. A list that is empty, lacks the leading QuoteChar, or ends right after
		/// it gives the empty stream.
		/// </summary>
		public Flowable MatchCharPattern(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				// The opener match can give up to two frames, one per accepted opener char.
				Flowable ans = MatchStarElement(exp.car, pframe, env, globals);
				// flatmap runs label 19, MatchSegmentStart on the chars after the opener, once per
				// opener frame. The frame arrives in call as arg, and the rest comes from the
				// state array.
				return ans.flatmap(new GenericInternalFunction(this, 19, 
						new System.Object[] { exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the FunctorChars segment empty: iseg and exp point at the same position.
		/// </summary>
		public Flowable MatchSegmentStart(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchSegmentItems(exp, exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Tries every split of the remaining chars into a FunctorChars prefix and a rest that
		/// begins with SpaceChar. The first try uses an empty prefix, so a SpaceChar right after
		/// the opener yields an empty name.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			// pfx is a single mutable segment from iseg up to exp, bound in pframe before the
			// loop.
			SegmentAtom pfx = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, pfx));
			// The step advances exp first and then calls setEnd with the new exp, so pfx always
			// ends where the next try begins. Example: for g e t SpaceChar h CloseParenChar, the
			// tries at g, e and t fail, and the try at SpaceChar succeeds with pfx spanning g e t.
			for (; exp != Compound.nil; exp = exp.cdr, pfx.setEnd(exp))
				if ((ans = MatchSegmentBody(exp, pframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable aans = ans;
					// Later splits are deferred. Label 18 re-enters this method from the
					// successful position's cdr with pframe_1, the frame from before FunctorChars
					// was added, so the retry builds a fresh segment one char longer and does not
					// inherit the old binding. interleave merges those answers lazily, so each
					// later SpaceChar is a further candidate split.
					return aans.interleave(new GenericPromise(
							this, 18, 
							new System.Object[] { exp, iseg, pframe_1, env, globals}));
				}
			// Here exp is nil and pfx spans every char. MatchSegmentBody fails on nil, so a string
			// with no SpaceChar after the opener gives the empty stream.
			return MatchSegmentBody(exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Consumes the SpaceChar that ends the name; the parameter segment starts right after it,
		/// empty.
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			// Both a nil list and a char other than SpaceChar give the empty stream.
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			return MatchSegmentTail(exp, exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Split search like MatchSegmentItems, but it binds FunctionParamsChars and requires the
		/// rest to be exactly one closing char, with deferred splits re-entering through label 17.
		/// Example: for h CloseParenChar, the try at h fails because two chars remain, and the next
		/// try succeeds with the segment spanning h.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			SegmentAtom pfx = new SegmentAtom(iseg, exp);
			// Only the final char is checked, so SpaceChar or other chars inside the parameter
			// segment are accepted.
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, pfx));
			for (; exp != Compound.nil; exp = exp.cdr, pfx.setEnd(exp))
				if ((ans = MatchSegmentLast(exp, pframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable aans = ans;
					return aans.interleave(new GenericPromise(
							this, 17, 
							new System.Object[] { exp, iseg, pframe_1, env, globals}));
				}
			return MatchSegmentLast(exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exactly one char remains, and that char must then be a closer.
		/// </summary>
		public Flowable MatchSegmentLast(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSegmentElement(exp.car, pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closer test: CloseParenChar is tried now and CloseBracketChar is deferred through label
		/// 16, so either closer is accepted. The closer is not tied to the opener, so OpenParenChar
		/// followed by CloseBracketChar also matches.
		/// </summary>
		public Flowable MatchSegmentElement(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			ans = MatchDotMarker(exp, pframe, env, globals);
			return ans.interleave(new GenericPromise(
					this, 16, 
					new System.Object[] { exp, pframe_1, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 16. It returns pframe unchanged when exp equals CloseBracketChar.
		/// </summary>
		public Flowable MatchEllipsisMarker(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseBracketChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Returns pframe unchanged on CloseParenChar. These single-char tests never add bindings.
		/// </summary>
		public Flowable MatchDotMarker(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseParenChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Opener test: OpenParenChar is tried now and OpenBracketChar is deferred through label
		/// 15, and interleave merges both outcomes.
		/// </summary>
		public Flowable MatchStarElement(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			ans = MatchOptionalElement(exp, pframe, env, globals);
			return ans.interleave(new GenericPromise(
					this, 15, 
					new System.Object[] { exp, pframe_1, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 15. It returns pframe unchanged when exp equals OpenBracketChar.
		/// </summary>
		public Flowable MatchOptionalMarker(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenBracketChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Immediate half of the opener test; a mismatch gives the empty stream.
		/// </summary>
		public Flowable MatchOptionalElement(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenParenChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Binder for closureid 2. Exactly two arguments bind ClassHandle and then MethodName; any
		/// other length gives theEmptyStream. Example: args (7 m) gives ClassHandle = 7 and
		/// MethodName = m.
		/// </summary>
		public Flowable BindPairVariables(Compound exp, Environment env, Globals globals)
		{
			Frame tenv = PairFrame.nil;
			// Length is checked before any car access, so the two reads below cannot walk past the
			// end.
			if (exp.Length() == 2)
			{
				tenv = tenv.addBinding(new Binding(SymbolTableAtoms.ClassHandleSymbol, exp.car));
				exp = exp.cdr;
				tenv = tenv.addBinding(new Binding(SymbolTableAtoms.MethodNameSymbol, exp.car));
				exp = exp.cdr;
				return tenv;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same three-step profiler bracket as RunEvaluation, using labels 3097 to 3104 and
		/// BuildRuleTemplate as the query, and it returns the stored ProfilerResultSymbol.
		/// </summary>
		public Flowable RunSecondEvaluation(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(3098, 3097, this, env, globals)).flatmap(new ifinternalfunction(3100, 3099, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildRuleTemplate(env, globals))).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(3102, 3101, this, env, globals)).flatmap(new ifinternalfunction(3104, 3103, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		
		/// <summary>
		/// Query for closureid 2. The debug message is StringAppend over FindParentMethodQuery,
		/// NumberToString of ClassHandle, ShiftLeftSymbol, MethodName and ShiftRightText, in that
		/// order. The return value is WriteDebug applied to FindParentMethod called with
		/// (ClassHandle MethodName).
		/// </summary>
		public Flowable BuildRuleTemplate(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.FindParentMethodQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, QueryAtoms.ShiftLeftSymbol.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross(Compound.consFunc, QueryAtoms.ShiftRightText.cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.FindParentMethodSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Profiler name for closureid 2. It works like ExpandTemplate, but formats quoted
		/// (FindParentMethodSt ClassHandle MethodName) and matches with the second family.
		/// </summary>
		public Flowable ExpandSecondTemplate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolTableAtoms.FindParentMethodStSymbol, new Compound(SymbolTableAtoms.ClassHandleSymbol, new Compound(SymbolTableAtoms.MethodNameSymbol, Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable answer = null;
			Frame answer_1 = PairFrame.nil;
			if ((answer = MatchStringAtom(expr, answer_1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)answer.getHead());
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((answer = AddBindingValue(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)answer.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Extends pframe with X bound to expr and returns it, as the fallback of
		/// ExpandSecondTemplate.
		/// </summary>
		public Flowable AddBindingValue(Sexp expr, Frame pframe, Environment env, Globals globals)
		{
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return pframe;
		}
		
		/// <summary>
		/// Entry of the second matcher family (labels 10 to 14). It has the same shape as
		/// MatchStringPattern's chain, and only StringAtom values are matched.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchStringChars(((StringAtom) exp).toCharList(), pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// QuoteChar, then an opener through MatchNestedElement, then label 14 runs
		/// MatchPrefixSegment on the remaining chars for each opener frame.
		/// </summary>
		public Flowable MatchStringChars(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable ans = MatchNestedElement(exp.car, pframe, env, globals);
				return ans.flatmap(new GenericInternalFunction(this, 14, 
						new System.Object[] { exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the FunctorChars segment empty at the current position.
		/// </summary>
		public Flowable MatchPrefixSegment(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchPrefixSegments(exp, exp, pframe, env, globals);
		}
		
		/// <summary>
		/// FunctorChars split search for the second family; after the first success, later splits
		/// come back through label 13.
		/// </summary>
		public Flowable MatchPrefixSegments(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			SegmentAtom pfx = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, pfx));
			for (; exp != Compound.nil; exp = exp.cdr, pfx.setEnd(exp))
				if ((ans = MatchPrefixHead(exp, pframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable aans = ans;
					return aans.interleave(new GenericPromise(
							this, 13, 
							new System.Object[] { exp, iseg, pframe_1, env, globals}));
				}
			return MatchPrefixHead(exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Consumes the SpaceChar between name and parameters, or fails.
		/// </summary>
		public Flowable MatchPrefixHead(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			return MatchPrefixItems(exp, exp, pframe, env, globals);
		}
		
		/// <summary>
		/// FunctionParamsChars split search for the second family; later splits come back through
		/// label 12.
		/// </summary>
		public Flowable MatchPrefixItems(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			SegmentAtom pfx = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, pfx));
			for (; exp != Compound.nil; exp = exp.cdr, pfx.setEnd(exp))
				if ((ans = MatchPrefixLast(exp, pframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable aans = ans;
					return aans.interleave(new GenericPromise(
							this, 12, 
							new System.Object[] { exp, iseg, pframe_1, env, globals}));
				}
			return MatchPrefixLast(exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Exactly one char must remain, and it is handed to the closer test.
		/// </summary>
		public Flowable MatchPrefixLast(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchPrefixElement(exp.car, pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closer test: CloseParenChar now, with CloseBracketChar deferred through label 11.
		/// </summary>
		public Flowable MatchPrefixElement(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			ans = MatchPrefixDot(exp, pframe, env, globals);
			return ans.interleave(new GenericPromise(
					this, 11, 
					new System.Object[] { exp, pframe_1, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 11, and it accepts only CloseBracketChar.
		/// </summary>
		public Flowable MatchPrefixEllipsis(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseBracketChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Immediate half of the closer test.
		/// </summary>
		public Flowable MatchPrefixDot(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseParenChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Opener test: OpenParenChar now, with OpenBracketChar deferred through label 10.
		/// </summary>
		public Flowable MatchNestedElement(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			ans = MatchNestedDot(exp, pframe, env, globals);
			return ans.interleave(new GenericPromise(
					this, 10, 
					new System.Object[] { exp, pframe_1, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 10, and it accepts only OpenBracketChar.
		/// </summary>
		public Flowable MatchNestedEllipsis(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenBracketChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Immediate half of the opener test.
		/// </summary>
		public Flowable MatchNestedDot(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenParenChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Binder for closureid 1. Exactly two arguments bind ClassHandle and EventName in that
		/// order; other lengths give theEmptyStream.
		/// </summary>
		public Flowable BindNestedPair(Compound exp, Environment env, Globals globals)
		{
			Frame tenv = PairFrame.nil;
			if (exp.Length() == 2)
			{
				tenv = tenv.addBinding(new Binding(SymbolTableAtoms.ClassHandleSymbol, exp.car));
				exp = exp.cdr;
				tenv = tenv.addBinding(new Binding(SymbolTableAtoms.EventNameSymbol, exp.car));
				exp = exp.cdr;
				return tenv;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same profiler bracket as RunEvaluation, using labels 3089 to 3096 and BuildThirdTemplate
		/// as the query.
		/// </summary>
		public Flowable RunThirdEvaluation(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(3090, 3089, this, env, globals)).flatmap(new ifinternalfunction(3092, 3091, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildThirdTemplate(env, globals))).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(3094, 3093, this, env, globals)).flatmap(new ifinternalfunction(3096, 3095, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		
		/// <summary>
		/// Query for closureid 1. The debug message joins GetEventOfClassQuery, ClassHandle as
		/// text, ShiftLeftSymbol, EventName and ShiftRightText; the return value is WriteDebug
		/// applied to EventOfClass of (ClassHandle EventName).
		/// </summary>
		public Flowable BuildThirdTemplate(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetEventOfClassQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, QueryAtoms.ShiftLeftSymbol.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.EventNameSymbol).cross(Compound.consFunc, QueryAtoms.ShiftRightText.cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EventOfClassSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.EventNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Profiler name for closureid 1, reached through label 3092. It formats quoted
		/// (GetEventOfClass ClassHandle EventName) and matches with the third family.
		/// </summary>
		public Flowable ExpandFourthTemplate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolTableAtoms.GetEventOfClassSymbol, new Compound(SymbolTableAtoms.ClassHandleSymbol, new Compound(SymbolTableAtoms.EventNameSymbol, Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable answer = null;
			Frame answer_1 = PairFrame.nil;
			if ((answer = MatchFourthString(expr, answer_1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)answer.getHead());
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((answer = AddFourthBinding(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)answer.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback binding of X to expr for ExpandFourthTemplate.
		/// </summary>
		public Flowable AddFourthBinding(Sexp expr, Frame pframe, Environment env, Globals globals)
		{
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return pframe;
		}
		
		/// <summary>
		/// Entry of the third matcher family (labels 5 to 9), which accepts only StringAtom values.
		/// </summary>
		public Flowable MatchFourthString(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchFourthChars(((StringAtom) exp).toCharList(), pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// QuoteChar, then an opener through MatchTailOptional, then label 9 continues into
		/// MatchTailSegment for each opener frame.
		/// </summary>
		public Flowable MatchFourthChars(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable ans = MatchTailOptional(exp.car, pframe, env, globals);
				return ans.flatmap(new GenericInternalFunction(this, 9, 
						new System.Object[] { exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the FunctorChars segment empty.
		/// </summary>
		public Flowable MatchTailSegment(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchTailItems(exp, exp, pframe, env, globals);
		}
		
		/// <summary>
		/// FunctorChars split search for the third family; later splits come back through label 8.
		/// </summary>
		public Flowable MatchTailItems(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			SegmentAtom pfx = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, pfx));
			for (; exp != Compound.nil; exp = exp.cdr, pfx.setEnd(exp))
				if ((ans = MatchTailHead(exp, pframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable aans = ans;
					return aans.interleave(new GenericPromise(
							this, 8, 
							new System.Object[] { exp, iseg, pframe_1, env, globals}));
				}
			return MatchTailHead(exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Consumes the SpaceChar after the name, or fails.
		/// </summary>
		public Flowable MatchTailHead(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			return MatchTailBody(exp, exp, pframe, env, globals);
		}
		
		/// <summary>
		/// FunctionParamsChars split search for the third family; later splits come back through
		/// label 7.
		/// </summary>
		public Flowable MatchTailBody(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			SegmentAtom pfx = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, pfx));
			for (; exp != Compound.nil; exp = exp.cdr, pfx.setEnd(exp))
				if ((ans = MatchTailLast(exp, pframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable aans = ans;
					return aans.interleave(new GenericPromise(
							this, 7, 
							new System.Object[] { exp, iseg, pframe_1, env, globals}));
				}
			return MatchTailLast(exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Exactly one char must remain for the closer test.
		/// </summary>
		public Flowable MatchTailLast(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchTailElement(exp.car, pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closer test: CloseParenChar now, with CloseBracketChar deferred through label 6.
		/// </summary>
		public Flowable MatchTailElement(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			ans = MatchTailDot(exp, pframe, env, globals);
			return ans.interleave(new GenericPromise(
					this, 6, 
					new System.Object[] { exp, pframe_1, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 6, and it accepts CloseBracketChar.
		/// </summary>
		public Flowable MatchTailEllipsis(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseBracketChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Immediate half of the closer test.
		/// </summary>
		public Flowable MatchTailDot(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseParenChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Opener test: OpenParenChar now, with OpenBracketChar deferred through label 5.
		/// </summary>
		public Flowable MatchTailOptional(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			ans = MatchTailPlus(exp, pframe, env, globals);
			return ans.interleave(new GenericPromise(
					this, 5, 
					new System.Object[] { exp, pframe_1, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 5, and it accepts OpenBracketChar.
		/// </summary>
		public Flowable MatchTailStar(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenBracketChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Immediate half of the opener test.
		/// </summary>
		public Flowable MatchTailPlus(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenParenChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Binder for closureid 0. Exactly two arguments bind ClassHandle and PropertyName; other
		/// lengths give theEmptyStream, which makes apply fall into its mismatch branch.
		/// </summary>
		public Flowable BindTailPair(Compound exp, Environment env, Globals globals)
		{
			Frame tenv = PairFrame.nil;
			if (exp.Length() == 2)
			{
				tenv = tenv.addBinding(new Binding(SymbolTableAtoms.ClassHandleSymbol, exp.car));
				exp = exp.cdr;
				tenv = tenv.addBinding(new Binding(SymbolTableAtoms.PropertyNameSymbol, exp.car));
				exp = exp.cdr;
				return tenv;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same profiler bracket as RunEvaluation, using labels 3081 to 3088 and BuildFifthTemplate
		/// as the query.
		/// </summary>
		public Flowable RunFifthEvaluation(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(3082, 3081, this, env, globals)).flatmap(new ifinternalfunction(3084, 3083, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildFifthTemplate(env, globals))).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(3086, 3085, this, env, globals)).flatmap(new ifinternalfunction(3088, 3087, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		
		/// <summary>
		/// Query for closureid 0. The debug message joins GetPropertyOfClassQuery, ClassHandle as
		/// text, ShiftLeftSymbol, PropertyName and ShiftRightText; the return value is WriteDebug
		/// applied to PropertyOfClass of (ClassHandle PropertyName).
		/// </summary>
		public Flowable BuildFifthTemplate(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetPropertyOfClassQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, QueryAtoms.ShiftLeftSymbol.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.PropertyNameSymbol).cross(Compound.consFunc, QueryAtoms.ShiftRightText.cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.PropertyOfClassSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.PropertyNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Profiler name for closureid 0, reached through label 3084. It formats quoted
		/// (GetPropertyOfClass ClassHandle PropertyName) and matches with the fourth family.
		/// </summary>
		public Flowable ExpandSixthTemplate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolTableAtoms.GetPropertyOfClassSymbol, new Compound(SymbolTableAtoms.ClassHandleSymbol, new Compound(SymbolTableAtoms.PropertyNameSymbol, Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable answer = null;
			Frame answer_1 = PairFrame.nil;
			if ((answer = MatchSixthString(expr, answer_1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)answer.getHead());
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((answer = AddSixthBinding(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)answer.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback binding of X to expr for ExpandSixthTemplate.
		/// </summary>
		public Flowable AddSixthBinding(Sexp expr, Frame pframe, Environment env, Globals globals)
		{
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return pframe;
		}
		
		/// <summary>
		/// Entry of the fourth matcher family (labels 0 to 4), which accepts only StringAtom
		/// values.
		/// </summary>
		public Flowable MatchSixthString(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchSixthChars(((StringAtom) exp).toCharList(), pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// QuoteChar, then an opener through MatchAlternativeOptional, then label 4 continues into
		/// MatchAlternative for each opener frame.
		/// </summary>
		public Flowable MatchSixthChars(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable ans = MatchAlternativeOptional(exp.car, pframe, env, globals);
				return ans.flatmap(new GenericInternalFunction(this, 4, 
						new System.Object[] { exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the FunctorChars segment empty.
		/// </summary>
		public Flowable MatchAlternative(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchAlternativeItems(exp, exp, pframe, env, globals);
		}
		
		/// <summary>
		/// FunctorChars split search for the fourth family; later splits come back through label 3.
		/// </summary>
		public Flowable MatchAlternativeItems(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			SegmentAtom pfx = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, pfx));
			for (; exp != Compound.nil; exp = exp.cdr, pfx.setEnd(exp))
				if ((ans = MatchAlternativeHead(exp, pframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable aans = ans;
					return aans.interleave(new GenericPromise(
							this, 3, 
							new System.Object[] { exp, iseg, pframe_1, env, globals}));
				}
			return MatchAlternativeHead(exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Consumes the SpaceChar after the name, or fails.
		/// </summary>
		public Flowable MatchAlternativeHead(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			return MatchAlternativeBody(exp, exp, pframe, env, globals);
		}
		
		/// <summary>
		/// FunctionParamsChars split search for the fourth family; later splits come back through
		/// label 2.
		/// </summary>
		public Flowable MatchAlternativeBody(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			SegmentAtom pfx = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, pfx));
			for (; exp != Compound.nil; exp = exp.cdr, pfx.setEnd(exp))
				if ((ans = MatchAlternativeLast(exp, pframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable aans = ans;
					return aans.interleave(new GenericPromise(
							this, 2, 
							new System.Object[] { exp, iseg, pframe_1, env, globals}));
				}
			return MatchAlternativeLast(exp, pframe, env, globals);
		}
		
		/// <summary>
		/// Exactly one char must remain for the closer test.
		/// </summary>
		public Flowable MatchAlternativeLast(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchAlternativeElement(exp.car, pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closer test: CloseParenChar now, with CloseBracketChar deferred through label 1.
		/// </summary>
		public Flowable MatchAlternativeElement(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			ans = MatchAlternativeDot(exp, pframe, env, globals);
			return ans.interleave(new GenericPromise(
					this, 1, 
					new System.Object[] { exp, pframe_1, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 1, and it accepts CloseBracketChar.
		/// </summary>
		public Flowable MatchAlternativeEllipsis(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseBracketChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Immediate half of the closer test.
		/// </summary>
		public Flowable MatchAlternativeDot(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseParenChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Opener test: OpenParenChar now, with OpenBracketChar deferred through label 0.
		/// </summary>
		public Flowable MatchAlternativeOptional(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			Frame pframe_1 = pframe;
			Flowable ans = null;
			ans = MatchAlternativeMarker(exp, pframe, env, globals);
			return ans.interleave(new GenericPromise(
					this, 0, 
					new System.Object[] { exp, pframe_1, env, globals}));
		}
		
		/// <summary>
		/// Reached through label 0, and it accepts OpenBracketChar.
		/// </summary>
		public Flowable MatchAlternativeStar(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenBracketChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Immediate half of the opener test.
		/// </summary>
		public Flowable MatchAlternativeMarker(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenParenChar)))
				return KStream.theEmptyStream;
			return pframe;
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects the
		/// matchers create. state holds the arguments captured when each object was built, in the
		/// order used at that site, so a change to a capture array must be matched by a change to
		/// its case here. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Labels 0, 1, 5, 6, 10, 11, 15 and 16 are the deferred halves of single-char
				// tests, each checking OpenBracketChar or CloseBracketChar with the frame saved
				// before the immediate half ran.
				case 0: 
					result = MatchAlternativeStar((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1: 
					result = MatchAlternativeEllipsis((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 2: 
					// Segment retries (2, 3, 7, 8, 12, 13, 17 and 18): state[0] is the position
					// where the last split succeeded, so its cdr resumes one char further, with
					// the pre-binding frame from state[2].
					result = MatchAlternativeBody(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3: 
					result = MatchAlternativeItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 4: 
					// Labels 4, 9, 14 and 19 come from flatmap: arg is the frame produced by the
					// opener test, and state holds the chars after the opener plus env and
					// globals.
					result = MatchAlternative((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5: 
					result = MatchTailStar((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 6: 
					result = MatchTailEllipsis((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 7: 
					result = MatchTailBody(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 8: 
					result = MatchTailItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 9: 
					result = MatchTailSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10: 
					result = MatchNestedEllipsis((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 11: 
					result = MatchPrefixEllipsis((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 12: 
					result = MatchPrefixItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 13: 
					result = MatchPrefixSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 14: 
					result = MatchPrefixSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 15: 
					result = MatchOptionalMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 16: 
					result = MatchEllipsisMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 17: 
					result = MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 18: 
					result = MatchSegmentItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 19: 
					result = MatchSegmentStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			// Remains null for a label with no case.
			return result;
		}
		
		/// <summary>
		/// Entry point when the closure is called. The binder chosen by closureid turns args into a
		/// frame; on success that frame is adjoined to the environment held by the base class, and
		/// the Run method's value becomes the result. exp is consulted only when the binder fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable flow = null;
			
			// Each case pairs one binder with one Run method; the binder's frame is always
			// adjoined before the Run method reads any argument variable.
			switch (closureid)
			{
				case 3: 
					flow = BindSingleArgument(args, env, globals);
					if (flow != KStream.theEmptyStream)
						result = RunEvaluation(env.adjoin((Frame)flow.getHead()), globals);
					break;
				
				case 2: 
					flow = BindPairVariables(args, env, globals);
					if (flow != KStream.theEmptyStream)
						result = RunSecondEvaluation(env.adjoin((Frame)flow.getHead()), globals);
					break;
				
				case 1: 
					flow = BindNestedPair(args, env, globals);
					if (flow != KStream.theEmptyStream)
						result = RunThirdEvaluation(env.adjoin((Frame)flow.getHead()), globals);
					break;
				
				case 0: 
					flow = BindTailPair(args, env, globals);
					if (flow != KStream.theEmptyStream)
						result = RunFifthEvaluation(env.adjoin((Frame)flow.getHead()), globals);
					break;
				}
			
			// Arity mismatch, meaning the binder returned theEmptyStream. If exp is
			// CallXOperatorSymbol the call yields the empty stream; any other SymbolAtom is
			// returned as the result; anything else, including null, throws UnknownErrorException
			// with exp's text or the fixed message.
			if (flow == KStream.theEmptyStream)
				if (exp == SymbolTableAtoms.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			// Null for a closureid outside 0 to 3, because flow stays null and the mismatch branch
			// is skipped.
			return result;
		}
	}
}
