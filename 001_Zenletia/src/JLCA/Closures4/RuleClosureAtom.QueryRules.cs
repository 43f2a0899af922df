/*
 * Implements part of a compiled rule closure. It matches a pair expression against alternative
 * matchers in a fixed order and turns the first successful match into a result stream. Each
 * matcher takes an expression and a frame. It returns KStream.theEmptyStream for no match, or a
 * stream of frames; the caller adjoins the head frame to the environment and evaluates the chosen
 * branch in it, falling back to Globals.FALSE when nothing matches. RunProgram seeds the rule's
 * working variables with nil, fills them in a fixed order while inhibit requests are enabled on
 * StatementsControl, and then hands off to QueryRules. Some matchers combine an eager first
 * alternative with a deferred one through interleave and GenericPromise, and each keyword matcher
 * at the end succeeds only on its own marker.
 */
namespace Zenletia.JLCA.Closures4
{
	using System;

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
    
    
	public partial class RuleClosureAtom
		: ClosureAtom
	{

        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the subject of the match by applying Epair to the list (AType Expression) and
			// keeping only the head of its result; every matcher below is tried against this same
			// value.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tocheck = env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.AType).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = null;
			// Each matcher starts from an empty frame, so any bindings come only from the match
			// itself.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fcf0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matchers signal failure by returning the shared KStream.theEmptyStream instance,
			// which is why the test compares references rather than contents. On success only the
			// first frame of the stream is adjoined and any further frames are ignored. The
			// branches are tried in order and the first success wins.
			if((object)(rs = EvaluateAlternative(tocheck, fcf0, env, globals)) != (object)KStream.theEmptyStream)
				return BindRuleVariables(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead()), globals);
			else if((object)(rs = MatchCallOperand(tocheck, fcf0, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead());
				// Builds the list (Arrow(DestType) Arrow(Expression)) from the bindings the match
				// just added and passes it to PercentCast; the MatchSequenceFunctor branch below
				// makes the same call.
				return env.lookupVariable(SymbolNames.PercentCast).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.DestType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if((object)(rs = MatchSequenceFunctor(tocheck, fcf0, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead());
				return env.lookupVariable(SymbolNames.PercentCast).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.DestType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if((object)(rs = MatchSequenceForm(tocheck, fcf0, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead());
				// Here the extended environment is passed on to EvaluateGoal instead of being
				// evaluated inline.
				return EvaluateGoal(env, globals);
			}
			else if((object)(rs = PassBindFrame(tocheck, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead());
				// The last matcher hands control to a new RuleClosureAtom created with the
				// argument 2 and the extended environment, applied to an empty argument list.
				return new RuleClosureAtom(2, env, globals).apply(Compound.nil, null, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
        
		/// <summary>
		/// Evaluates TryExecuteGuarded once and stores it in a newly defined Temp, forcing the
		/// definition so Temp exists before the next line reads it. It then applies IsNull to Temp,
		/// and an ifinternalfunction bound to this closure, env and globals continues from each
		/// result of that test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRuleAnswers(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.Temp, TryExecuteGuarded(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1916, 1915, this, env, globals));
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSimpleQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Sends GetHandle to the value of AType and passes that handle with
			// ComMsWfcCoreEnumHandle to StInherits. Each result is routed through an
			// ifinternalfunction, and the outcome is assigned to Temp with setVariable, forced so
			// Temp is set before the next line reads it.
			env.setVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.StInherits).apply(MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.AType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ComMsWfcCoreEnumHandle).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1912, 1911, this, env, globals))).forceAllSolutions();
			// Same null-test continuation shape as CollectRuleAnswers, with a different
			// ifinternalfunction.
			return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1914, 1913, this, env, globals));
		}
        
		/// <summary>
		/// Each working variable is first defined as nil in env, so the later setVariable calls and
		/// the lookups in QueryRules and RegisterFact find a binding; forcing every step makes it
		/// run immediately and in this order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProgram(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ATypeHandle, Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ExpressionHandle, Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.TrueAType, Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ExpressionType, Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.SpecialExpressionWithoutTrans, Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.TrueATypeWithoutTransCompleteName, Compound.nil)).forceAllSolutions();
			// DispatchQuery's result becomes SpecialExpressionWithoutTrans and is then passed to
			// Wd.
			env.setVariable(SymbolNames.SpecialExpressionWithoutTrans, DispatchQuery(env, globals)).forceAllSolutions();
			env.lookupVariable(SymbolNames.Wd).apply(env.lookupVariable(SymbolNames.SpecialExpressionWithoutTrans).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// EvaluateBindingsForm and EvaluateDefinitionForm run between the
			// EnableInhibitRequests and DisableInhibitRequests messages sent to StatementsControl,
			// so moving either call outside this bracket changes the state they run in.
			MUtils.theexecuting(new Compound(SymbolNames.EnableInhibitRequests, Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			env.setVariable(SymbolNames.TrueAType, EvaluateBindingsForm(env, globals)).forceAllSolutions();
			env.setVariable(SymbolNames.ExpressionType, EvaluateDefinitionForm(env, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound(SymbolNames.DisableInhibitRequests, Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			// Nothing in this method sets TrueATypeWithoutTransCompleteName after its nil
			// definition, so QueryRules sees nil there unless one of the called methods assigns
			// it.
			return QueryRules(env, globals);
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryRules(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Pairs SpecialExpressionWithoutTrans with TrueATypeWithoutTransCompleteName through
			// Epair and matches the head of the result.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tocheck = env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.SpecialExpressionWithoutTrans).cross(Compound.consFunc, env.lookupVariable(SymbolNames.TrueATypeWithoutTransCompleteName).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fcf0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match through InterleaveAlternatives records the expression via RegisterFact.
			// Otherwise ReturnFrame, which adds no bindings, leads to the PercentGeneratedCastCs
			// call.
			if((object)(rs = InterleaveAlternatives(tocheck, fcf0, env, globals)) != (object)KStream.theEmptyStream)
				return RegisterFact(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead()), globals);
			else if((object)(rs = ReturnFrame(tocheck, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs.getHead());
				// Builds (TrueAType ExpressionType Arrow(Expression)) from the values RunProgram
				// stored and applies PercentGeneratedCastCs to it.
				return env.lookupVariable(SymbolNames.PercentGeneratedCastCs).apply(env.lookupVariable(SymbolNames.TrueAType).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ExpressionType).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
        
		/// <summary>
		/// Ignores the expression and returns the given frame unchanged, so it binds nothing and
		/// its result depends only on that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
        
		/// <summary>
		/// ResExp must be defined before the warning is built, because the warning's last argument
		/// is TempPatchContract applied to ResExp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterFact(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ResExp, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			// Passes a PrintWarning built from LogmParameterNotCompatible1109,
			// SpecialExpressionWithoutTrans and the patched ResExp as the argument of the
			// AddPreStats message sent to StatementsControl; forcing runs the send now.
			MUtils.theexecuting(new Compound(SymbolNames.AddPreStats, Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PrintWarning).apply(env.lookupVariable(SymbolNames.LogmParameterNotCompatible1109).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SpecialExpressionWithoutTrans).cross(Compound.consFunc, env.lookupVariable(SymbolNames.TempPatchContract).apply(env.lookupVariable(SymbolNames.ResExp).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The caller receives ResExp itself, not the TempPatchContract result handed to the
			// warning.
			return env.lookupVariable(SymbolNames.ResExp);
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The input frame is saved so the deferred alternative starts from the same frame as
			// the eager one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframesave = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res = ApplyFunctorArguments(exp, cframe, env, globals);
			// ApplyFunctorArguments runs at once. The GenericPromise built with 44 carries exp,
			// the saved frame, env and globals for an alternative evaluated later, and interleave
			// merges both result streams.
			return res.interleave(new GenericPromise(this, 44, new object[] { exp, cframesave, env, globals }));
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFormCore(exp, cframe, env, globals);
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not an Epair form, which fails the
			// match. Otherwise the cdr of the returned compound, its argument list, goes to
			// MatchSingleBody.
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
				return MatchSingleBody(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBody(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list must start with SingleBodyTag and hold exactly one more element.
			// For example, (SingleBodyTag X) passes X to InterleaveBody, while (SingleBodyTag) or
			// (SingleBodyTag X Y) yields the empty stream.
			if((object)exp != (object)Compound.nil && exp.car.equalp(Markers.SingleBodyTag))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
				return InterleaveBody(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same eager-plus-deferred shape as InterleaveAlternatives: RequireKeywordTwelve runs
			// now, and the promise built with 43 supplies the later alternative from the saved
			// frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframesave = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res = RequireKeywordTwelve(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 43, new object[] { exp, cframesave, env, globals }));
		}
        
		/// <summary>
		/// Each MatchKeyword method succeeds only when exp is equalp to its own marker. On success
		/// it returns the incoming frame unchanged, a one-frame result with no new bindings;
		/// otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(Markers.KeywordFirst))
				return KStream.theEmptyStream;
			return cframe;
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(Markers.KeywordSecond))
				return KStream.theEmptyStream;
			return cframe;
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(Markers.KeywordThird))
				return KStream.theEmptyStream;
			return cframe;
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(Markers.KeywordFourth))
				return KStream.theEmptyStream;
			return cframe;
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(Markers.KeywordFifth))
				return KStream.theEmptyStream;
			return cframe;
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSixth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(Markers.KeywordSixth))
				return KStream.theEmptyStream;
			return cframe;
		}
        
		/// <summary>
		/// MatchKeywordSeventh follows the same rule with KeywordSeventh as its marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSeventh(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(Markers.KeywordSeventh))
				return KStream.theEmptyStream;
			return cframe;
		}
	}
}
