/*
 * Implements four rule closures, chosen by closureid, that match an argument list against a
 * pattern and, on a match, evaluate a body in the closure's environment extended with the bindings
 * found. Pattern helpers return a Frame of bindings on success or KStream.theEmptyStream on
 * failure. Multi-step matches chain through flatmap with GenericInternalFunction objects whose
 * numeric labels are dispatched back into call. Rules 3 and 2 run a guard on a gethash lookup
 * keyed by the first argument before rebuilding a % method form. Rule 0 assigns AwtEventsInfo and
 * GlobalSender, which the bodies and guards of rules 2 and 3 read, so their results depend on what
 * rule 0 last stored.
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
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_bxu_dpogmjdut_norrerex
{
	
	/// <summary>
	/// Closure atom whose behaviour is picked by closureid. Its helpers come in two parallel
	/// groups, one for rule 3 and one for rule 2, that differ only in guard, body and continuation
	/// labels.
	/// </summary>
	public class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Resolves the branch labels handed to ifinternalfunction by EvaluateCondition: 3503
		/// yields Globals.TRUE, 3504 yields Globals.FALSE, and any other label yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 3503: result = Globals.TRUE; break;
				
				case 3504: result = Globals.FALSE; break;

				default:  break;
				
			}
			return result;
		}
		/// <summary>
		/// Entry matcher for rule 3: binds the first argument to TuplaSymbol in a fresh frame and
		/// filters that frame through the BuildRuleResult guard. Each frame that survives goes to
		/// label 6, which matches the remaining arguments. An empty argument list fails at once
		/// with the empty stream.
		/// </summary>
		public Flowable MatchAllElements(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchAndContinue(BindHead(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the remaining arguments to be exactly one element; none, or two or more, fail.
		/// For (t (% m r (Args (Variable v T)) a b)), the head t is already bound and the single %
		/// form is checked here.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorForm(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts the element only when WfeHelper recognises it as a functor form headed by
		/// PercentMethodSymbol; the returned expression is then treated as a Compound whose cdr
		/// holds the operands.
		/// </summary>
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Sexp ) KnownSymbols.PercentMethodSymbol)) != null)
				return BindTwoAndRest(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first two operands to MethodNameSymbol and ReturnTypeSymbol, failing if either
		/// is absent. It then requires a third operand that matches the Args form and passes each
		/// resulting frame, with the operands after it, to label 5. With (m r (Args (Variable v T))
		/// a b), MethodName=m, ReturnType=r and (a b) becomes the rest.
		/// </summary>
		public Flowable BindTwoAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.MethodNameSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.ReturnTypeSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				return MatchWrappedFunctorForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches whatever is left, including nothing, so this step cannot fail.
		/// </summary>
		public Flowable MatchWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the frame extended with RestSymbol bound to a segment running from exp to the
		/// end of the list; an empty tail gives an empty segment.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KnownSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a functor form headed by ArgsSymbol, whose operands must then be exactly
		/// one element.
		/// </summary>
		public Flowable MatchWrappedFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Sexp ) KnownSymbols.ArgsSymbol)) != null)
				return MatchSingleWrapped(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSingleWrapped(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorOnce(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The single Args operand must itself be a functor form headed by VariableSymbol.
		/// </summary>
		public Flowable MatchFunctorOnce(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Sexp ) KnownSymbols.VariableSymbol)) != null)
				return BindTwoVariables(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands and binds them in order to VarNameSymbol and
		/// VarTypeSymbol: (v T) gives VarName=v and VarType=T, while (v) or (v T x) fail. The
		/// returned frame carries every binding made since the head was bound.
		/// </summary>
		public Flowable BindTwoVariables(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.VarNameSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.VarTypeSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the rule 3 guard to one candidate frame, evaluated in env adjoined with that
		/// frame so TuplaSymbol is visible. An empty guard result fails, and a single result keeps
		/// the frame unless it is Globals.FALSE. A multi-valued result is flatmapped through label
		/// 4, which yields the frame once for each non-FALSE value, so one frame can appear several
		/// times.
		/// </summary>
		public Flowable MatchAndContinue(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
					Flowable cdr = null;
				cdr = BuildRuleResult(env.adjoin((Frame) matchresult), globals);
				if (cdr == KStream.theEmptyStream)
					cdr = KStream.theEmptyStream;
				else
					if (cdr.isSingletonStream())
						if (cdr != Globals.FALSE)
							cdr = matchresult;
						else
							cdr = KStream.theEmptyStream;
					else
						cdr = cdr.flatmap(new GenericInternalFunction(this, 4, new object[]{matchresult}));
				return cdr;
			}
		}
		/// <summary>
		/// Guard for rule 3: applies the function bound to EqualSymbol to two values. The first is
		/// the GethashSymbol function applied to Tupla and AwtEventsInfo; the second is the
		/// IdSymbol function applied to KnownStrings.KeyEventArgsTypeName. Each apply gets null as
		/// its expression argument.
		/// </summary>
		public Flowable BuildRuleResult(Environment env, Globals globals)
		{

			return env.lookupVariable(KnownSymbols.EqualSymbol).apply(env.lookupVariable(KnownSymbols.GethashSymbol).apply(env.lookupVariable(KnownSymbols.TuplaSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.AwtEventsInfoSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.IdSymbol).apply(((Sexp) KnownStrings.KeyEventArgsTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the whole first argument to TuplaSymbol; this step never fails.
		/// </summary>
		public Flowable BindHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.TuplaSymbol, ( Flowable ) exp));
			return cframe;
		}
		/// <summary>
		/// Body of rule 3. It first defines ItemsSymbol as the gethash lookup of Tupla in
		/// AwtEventsInfo and forces all its solutions, so Items is settled before the return
		/// expression reads it.
		/// </summary>
		public Flowable DefineAndRewriteAll(Environment env, Globals globals)
		{
			( ( Sexp ) env.defineVariable(KnownSymbols.ItemsSymbol, env.lookupVariable(KnownSymbols.GethashSymbol).apply(env.lookupVariable(KnownSymbols.TuplaSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.AwtEventsInfoSymbol).cross(Compound.consFunc, Compound.nil)), null, globals)) ).forceAllSolutions();
			// Calls TempBlock with PrintWarning applied to EventOverride and MethodName, and with
			// the % function applied to MethodName, ReturnType, a new Args form and Rest. The Args
			// form holds two Variable forms: Var of GlobalSender with the Id of
			// KnownStrings.ObjectTypeName, then VarName with Items. Rest is joined with
			// appendFunc, so its elements follow Args as separate items rather than as one nested
			// list.
			return env.lookupVariable(KnownSymbols.TempBlockSymbol).apply(env.lookupVariable(KnownSymbols.PrintWarningSymbol).apply(env.lookupVariable(KnownSymbols.EventOverrideSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.MethodNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.PercentMethodSymbol).apply(env.lookupVariable(KnownSymbols.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.ReturnTypeSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.ArgsSymbol).apply(env.lookupVariable(KnownSymbols.VariableSymbol).apply(env.lookupVariable(KnownSymbols.VarSymbol).apply(env.lookupVariable(KnownSymbols.GlobalSenderSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.IdSymbol).apply(((Sexp) KnownStrings.ObjectTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.VariableSymbol).apply(env.lookupVariable(KnownSymbols.VarNameSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.ItemsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.RestSymbol).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule 2, the same shape as MatchAllElements but guarded by
		/// EvaluateCondition and continued through labels 2, 1 and 0.
		/// </summary>
		public Flowable MatchAllAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return ContinueIfMatched(BindInput(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same rule as MatchSingleElement: exactly one remaining argument.
		/// </summary>
		public Flowable MatchSingleAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchAlternativeItem(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a functor form headed by PercentMethodSymbol.
		/// </summary>
		public Flowable MatchAlternativeItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Sexp ) KnownSymbols.PercentMethodSymbol)) != null)
				return BindAlternativePair(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds MethodName and ReturnType from the first two operands, then matches the third as
		/// an Args form and sends each frame, with the trailing operands, to label 1 for the rest
		/// segment.
		/// </summary>
		public Flowable BindAlternativePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.MethodNameSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.ReturnTypeSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				return MatchWrappedAlternative(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Cannot fail; delegates so that the trailing operands become the rest segment.
		/// </summary>
		public Flowable MatchSegmentAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds RestSymbol to the segment from exp to the end; an empty tail still succeeds with
		/// an empty segment.
		/// </summary>
		public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KnownSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a functor form headed by ArgsSymbol with exactly one operand.
		/// </summary>
		public Flowable MatchWrappedAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Sexp ) KnownSymbols.ArgsSymbol)) != null)
				return MatchSingleAlternativeForm(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSingleAlternativeForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchAlternativeFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The single Args operand must be a functor form headed by VariableSymbol.
		/// </summary>
		public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Sexp ) KnownSymbols.VariableSymbol)) != null)
				return BindAlternativeTwo(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two operands, bound to VarNameSymbol and VarTypeSymbol; any other count fails.
		/// </summary>
		public Flowable BindAlternativeTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.VarNameSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.VarTypeSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for rule 2, with the same logic as MatchAndContinue but calling
		/// EvaluateCondition and using label 0 for multi-valued results.
		/// </summary>
		public Flowable ContinueIfMatched(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
					Flowable cdr = null;
				cdr = EvaluateCondition(env.adjoin((Frame) matchresult), globals);
				if (cdr == KStream.theEmptyStream)
					cdr = KStream.theEmptyStream;
				else
					if (cdr.isSingletonStream())
						if (cdr != Globals.FALSE)
							cdr = matchresult;
						else
							cdr = KStream.theEmptyStream;
					else
						cdr = cdr.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
				return cdr;
			}
		}
		/// <summary>
		/// Guard for rule 2: applies Equal to the gethash lookup of Tupla in AwtEventsInfo and to
		/// nil. The outcome is flatmapped through ifinternalfunction, whose labels 3504 and 3503
		/// come back through ifmethod as Globals.FALSE and Globals.TRUE.
		/// </summary>
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.EqualSymbol).apply(env.lookupVariable(KnownSymbols.GethashSymbol).apply(env.lookupVariable(KnownSymbols.TuplaSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.AwtEventsInfoSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Compound.nil).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3504, 3503, this, env, globals));
		}
		/// <summary>
		/// Binds the whole first argument to TuplaSymbol; this step never fails.
		/// </summary>
		public Flowable BindInput(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.TuplaSymbol, ( Flowable ) exp));
			return cframe;
		}
		/// <summary>
		/// Body of rule 2: defines and forces Items as DefineAndRewriteAll does, then returns only
		/// the rebuilt % method form, without the TempBlock and PrintWarning wrapper that rule 3
		/// adds.
		/// </summary>
		public Flowable RewriteToTemplate(Environment env, Globals globals)
		{
			( ( Sexp ) env.defineVariable(KnownSymbols.ItemsSymbol, env.lookupVariable(KnownSymbols.GethashSymbol).apply(env.lookupVariable(KnownSymbols.TuplaSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.AwtEventsInfoSymbol).cross(Compound.consFunc, Compound.nil)), null, globals)) ).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.PercentMethodSymbol).apply(env.lookupVariable(KnownSymbols.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.ReturnTypeSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.ArgsSymbol).apply(env.lookupVariable(KnownSymbols.VariableSymbol).apply(env.lookupVariable(KnownSymbols.VarSymbol).apply(env.lookupVariable(KnownSymbols.GlobalSenderSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.IdSymbol).apply(((Sexp) KnownStrings.ObjectTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.VariableSymbol).apply(env.lookupVariable(KnownSymbols.VarNameSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.ItemsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.RestSymbol).cross(Compound.appendFunc, Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Rule 1 pattern: exactly two arguments, bound to TuplaSymbol and MethodSymbol; any other
		/// count fails.
		/// </summary>
		public Flowable BindTwoPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.TuplaSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.MethodSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 1: returns the value bound to MethodSymbol, that is, the second argument.
		/// </summary>
		public Flowable LookupSecondVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.MethodSymbol);
		}
		/// <summary>
		/// Rule 0 pattern: exactly two arguments, bound to TheHashTableSymbol and SenderSymbol.
		/// </summary>
		public Flowable BindPairPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.TheHashTableSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.SenderSymbol, ( Flowable ) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 0: assigns the first argument to AwtEventsInfo and the second to
		/// GlobalSender. The first assignment is forced before the second runs, and the result is
		/// whatever the second setVariable returns.
		/// </summary>
		public Flowable DefineAndSetBindings(Environment env, Globals globals)
		{
			env.setVariable(KnownSymbols.AwtEventsInfoSymbol, env.lookupVariable(KnownSymbols.TheHashTableSymbol)).forceAllSolutions();
			return env.setVariable(KnownSymbols.GlobalSenderSymbol, env.lookupVariable(KnownSymbols.SenderSymbol));
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. Each label selects one step, state
		/// holds the values captured when the function was built, and arg is the element flatmap is
		/// currently passing.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				// Labels 0 and 4 filter a multi-valued guard: each non-FALSE value yields the
				// captured frame, and FALSE yields the empty stream.
				case 0:  
					if (arg != Globals.FALSE)
						result = ( Flowable ) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Labels 1, 2, 5 and 6 resume a match with the captured remaining list,
				// environment and globals, using arg as the frame built so far.
				case 1:  result = MatchSegmentAlternative(( Compound ) state[0], ( Frame ) arg, ( Environment ) state[1], ( Globals ) state[2]); break;
				
				case 2:  result = MatchSingleAlternative(( Compound ) state[0], ( Frame ) arg, ( Environment ) state[1], ( Globals ) state[2]); break;
				
				case 3:  
					// Labels 3 and 7 run a rule body for one matching frame. The frame taken from
					// arg's head is adjoined to the closure environment, stored in the static
					// InternalFunction.addjoinresult and passed to the body with the captured
					// globals.
					InternalFunction.addjoinresult = env.adjoin(( Frame ) arg.getHead());
					result = RewriteToTemplate(InternalFunction.addjoinresult, ( Globals ) state[0]);
					break;
				
				case 4:  
					if (arg != Globals.FALSE)
						result = ( Flowable ) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 5:  result = MatchWholeSegment(( Compound ) state[0], ( Frame ) arg, ( Environment ) state[1], ( Globals ) state[2]); break;
				
				case 6:  result = MatchSingleElement(( Compound ) state[0], ( Frame ) arg, ( Environment ) state[1], ( Globals ) state[2]); break;
				
				// Same as label 3 but runs the rule 3 body.
				case 7:  
					InternalFunction.addjoinresult = env.adjoin(( Frame ) arg.getHead());
					result = DefineAndRewriteAll(InternalFunction.addjoinresult, ( Globals ) state[0]);
					break;
				
				default:  break;
				
			}
			return result;
		}
		/// <summary>
		/// Selects which of the four rules apply runs; only the constructor sets it.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Stores cid and hands env to the base class; globals is not kept.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule selected by closureid on args. When exp is CallXOperatorSymbol, rules 3
		/// and 2 return every solution and a failed match returns the empty stream. Otherwise only
		/// the first matching frame is used, and a failed match is handled at the end of the
		/// method.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable stream = null;
			switch (closureid)
			{
				
				case 3:  
					stream = MatchAllElements(args, env, globals);
					// In normal mode only the head frame of the match stream is used; in CallX
					// mode label 7 runs the body for every frame.
					if (stream != KStream.theEmptyStream)
						if (exp != KnownSymbols.CallXOperatorSymbol)
							result = DefineAndRewriteAll(env.adjoin(( Frame ) stream.getHead()), globals);
						else
							result = stream.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
					break;
				
				case 2:  
					stream = MatchAllAlternatives(args, env, globals);
					// Same split as rule 3, with label 3 running RewriteToTemplate for each frame
					// in CallX mode.
					if (stream != KStream.theEmptyStream)
						if (exp != KnownSymbols.CallXOperatorSymbol)
							result = RewriteToTemplate(env.adjoin(( Frame ) stream.getHead()), globals);
						else
							result = stream.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
					break;
				
				case 1:  
					stream = BindTwoPattern(args, env, globals);
					// Rule 1 has no guard, so a successful match is one frame and its body runs
					// once.
					if (stream != KStream.theEmptyStream)
						result = LookupSecondVariable(env.adjoin(( Frame ) stream.getHead()), globals);
					break;
				
				case 0:  
					stream = BindPairPattern(args, env, globals);
					if (stream != KStream.theEmptyStream)
						result = DefineAndSetBindings(env.adjoin(( Frame ) stream.getHead()), globals);
					break;
				// An unknown closureid leaves stream null, so the failure branch below is skipped
				// and null is returned.
				default:  break;
				
			}
			
			// On a failed match, CallX mode returns the empty stream and a symbol exp is returned
			// unchanged. Anything else raises UnknownErrorException with exp's text, or "Out of
			// the language" when exp is null.
			if (stream == KStream.theEmptyStream)
				if (exp == KnownSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
						result = exp;
					else
						throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			return result;
		}
	}
}
