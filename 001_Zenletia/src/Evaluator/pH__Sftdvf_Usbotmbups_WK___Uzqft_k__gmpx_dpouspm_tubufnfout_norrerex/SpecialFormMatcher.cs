/*
 * Registers a matcher object in an environment and sets up a few rule variables around it. Create
 * declares a type symbol and binds a new instance, and the constructor also binds that instance
 * under the type symbol. execbody then builds the embedded-comments rule from MatchClauses, and
 * defines the setter, getter and two trans closures. MatchClauses tests one head expression
 * against fourteen keyword matchers and a catch-all, in a fixed order, and builds a nested Segment
 * list whose shape depends on which matcher accepts first. Separately, match accepts a compound
 * whose head passes a functor check and whose tail has exactly one element, and binds that element
 * under Expression through the call dispatcher.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
	
	
	/// <summary>
	/// Serves both as a value bound in the environment and as the receiver of its own internal
	/// callbacks. The inherited env, globals and type fields are filled in by the constructor.
	/// </summary>
	public class SpecialFormMatcher:TypeConstructor
	{
		
		/// <summary>
		/// The switch-label type is declared before the instance is built, because the constructor
		/// binds the instance under that same symbol. The functor is then bound to the instance as
		/// well, so one object is reachable under two names. The stream returned is the one from
		/// the functor definition.
		/// </summary>
		public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(StatementSymbols.VjSwitchLabel);
			return env.defineVariable(functor, new SpecialFormMatcher(env, globals));
		}
		
		public override void  execbody(Environment env, Globals globals)
		{
			// InitializeRules returns the GetEmbeddedComments definition unforced. Forcing it here
			// is what actually performs that definition, and it happens before the trans closures
			// are added.
			InitializeRules(env, globals).forceAllSolutions();
			
			// Both trans definitions use the same symbol and differ only in SearchClosure label, 2
			// and then 3. Unlike the definitions inside InitializeRules, neither result is forced
			// here.
			env.defineVariable(StatementSymbols.TransAtom, new SearchClosure(2, env, globals));
			// A second trans clause, for vb7 (SearchClosure 3).
			env.defineVariable(StatementSymbols.TransAtom, new SearchClosure(3, env, globals));
		}
		
		/// <summary>
		/// Defines three variables in order: EmbeddedComments, then the setter closure (label 0),
		/// then the getter closure (label 1). The first two are forced inside this method, and the
		/// third is handed back to the caller to force.
		/// </summary>
		public Flowable InitializeRules(Environment env, Globals globals)
		{
			
			// The stream from MatchClauses is folded into one list with appendFunc, starting from
			// the empty list. The function bound to DollarEmbeddedComments is applied to that
			// list, and its result becomes the value of EmbeddedComments.
			env.defineVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.DollarEmbeddedComments).apply(MatchClauses(env, globals).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
			
			env.defineVariable(StatementSymbols.SetEmbeddedComments, new SearchClosure(0, env, globals)).forceAllSolutions();
			
			return env.defineVariable(StatementSymbols.GetEmbeddedComments, new SearchClosure(1, env, globals));
		}
		
		/// <summary>
		/// Picks exactly one result shape. The matchers are tried from MatchKeyword14 down to
		/// MatchKeyword01 and then MatchAnything, and the first that does not return the empty
		/// stream wins. So if several would accept, the earlier one takes priority. Each branch
		/// adjoins the matched frame to env before looking up Segment, so that lookup sees the
		/// frame's bindings.
		/// </summary>
		public Flowable MatchClauses(Environment env, Globals globals)
		{
			Sexp myNocons; Flowable nocons;
			// The head of CaseMarker is computed once and reused through myNocons for every later
			// test. Each matcher starts from the empty frame PairFrame.nil.
			if ((nocons = MatchKeyword14(myNocons = ((Sexp) StatementSymbols.CaseMarker).getHead(), PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				// While form: Segment applied to a two-element list, where each element is Segment
				// applied to the empty list. The nested cross calls with consFunc build the list
				// from its last element back to the first.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((nocons = MatchKeyword13(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				// Try form: the outer Segment receives a one-element list.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((nocons = MatchKeyword12(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				// Catch form: three inner Segment results, so the outer list has length 3.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((nocons = MatchKeyword11(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				// Finally form: two-element list, the same shape as the while form.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((nocons = MatchKeyword10(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((nocons = MatchKeyword09(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				// If form: three-element list, like the catch and do forms.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((nocons = MatchKeyword08(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((nocons = MatchKeyword07(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((nocons = MatchKeyword06(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((nocons = MatchKeyword05(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				// Case form: no nesting at all, just Segment applied to the empty list.
				return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
			}
			else if ((nocons = MatchKeyword04(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				// The class, interface, method and label forms below all share this one-element
				// shape.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((nocons = MatchKeyword03(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((nocons = MatchKeyword02(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((nocons = MatchKeyword01(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((nocons = MatchAnything(myNocons, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) nocons.getHead());
				// The fallback gives the same flat result as the case form.
				return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
			}
			else return Globals.FALSE;
		}

        /// <summary>
        /// Ignores the expression and returns the frame it was given, which makes it the
        /// last-resort branch of MatchClauses.
        /// </summary>
        public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// All keyword matchers share this form. Each succeeds, returning cframe unchanged, when
        /// expr equals its marker or when expr is a typed expression whose inner expression equals
        /// it; otherwise it returns the empty stream. None of them adds bindings. This one tests
        /// LabelStatementMarker.
        /// </summary>
        public Flowable MatchKeyword01(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.LabelStatementMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.LabelStatementMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword02(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.MethodDeclMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.MethodDeclMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword03(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.InterfaceDeclMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.InterfaceDeclMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword04(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.ClassDeclMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.ClassDeclMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword05(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Tests CaseMarker, the same symbol whose head MatchClauses passes to every matcher.
            if (!expr.equalp(StatementSymbols.CaseMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.CaseMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword06(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.SwitchMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.SwitchMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword07(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.ForMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.ForMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword08(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.DoMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.DoMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword09(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.IfMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.IfMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword10(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.SynchronizedBlockMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.SynchronizedBlockMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword11(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.FinallyMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.FinallyMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword12(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.CatchMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.CatchMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword13(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(StatementSymbols.TryMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.TryMarker))) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchKeyword14(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Tests WhileMarker. It is the first matcher tried in MatchClauses even though it is
            // numbered last.
            if (!expr.equalp(StatementSymbols.WhileMarker)) if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.WhileMarker))) return KStream.theEmptyStream;
            return cframe;
        }

		/// <summary>
		/// Empty input yields the empty stream. Otherwise the head must pass MatchFunctor, and each
		/// frame it yields goes through flatmap and callback label 0 to BindSingle with the tail.
		/// For (f x), where f passes the check, the result is one frame binding Expression to x;
		/// (f) and (f x y) yield nothing.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when the list has exactly one element. It extends the incoming frame with
		/// a binding of Expression to that element and returns the extended frame. An empty list or
		/// a longer one gives the empty stream.
		/// </summary>
		public Flowable BindSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
                cframe = cframe.addBinding(new Binding(StatementSymbols.Expression, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the check against DefaultMarker rejects the head. A non-null
			// result is treated as a compound, and its tail must be empty for MatchEnd to succeed.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.DefaultMarker)) != null)
				return MatchEnd(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only the end of a list, returning the frame unchanged.
			if (exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Dispatcher for the GenericInternalFunction callbacks created in match. state holds the
		/// tail, env and globals in that order, and arg is a frame produced by MatchFunctor. Any
		/// label other than 0 falls through and returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp_return = null;
			switch (label)
			{
				
				case 0: 
					temp_return = BindSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
			}
			return temp_return;
		}
		/// <summary>
		/// The base type receives CaseMarker. The type field is set to VjSwitchLabel, the symbol
		/// Create declares, and the instance binds itself under that symbol in the given
		/// environment.
		/// </summary>
		public SpecialFormMatcher(Environment e, Globals g):base(StatementSymbols.CaseMarker)
		{
			env = e;
			globals = g;
			type = StatementSymbols.VjSwitchLabel;
			e.defineVariable(StatementSymbols.VjSwitchLabel, this);
		}
	}
}
