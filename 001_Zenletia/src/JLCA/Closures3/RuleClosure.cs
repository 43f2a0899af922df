/*
 * Implements a closure whose apply runs one of two rule bodies, chosen by the integer id given at
 * construction. Id 1 binds a single argument as a suggested method name. It then builds a
 * method-definition term from constructors looked up in the environment, runs it as a query
 * against the current class and returns that name. Id 0 binds a single argument as a name and maps
 * the head of its value to a fixed atom when it equals one of two keywords, or otherwise to the
 * head itself. When the argument list is not exactly one element, apply falls back to the
 * caller-supplied expression or throws.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Closures3
{
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list: for (foo) it returns a frame binding
		/// SuggestedMethodNameSymbol to foo. For nil or (foo bar) it returns the empty stream,
		/// which apply treats as a failed match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{ 
				frame = frame.addBinding(new Binding(SymbolNames.SuggestedMethodNameSymbol, (Flowable)exp.car));
				return frame;
			} 
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExecuteQuery(Environment env, Globals globals)
		{
			// Each constructor (method, args, variable, seq, assign, dot and the rest) is fetched
			// from env and applied to a cons list built with cross and consFunc. The nested result
			// describes a private void method named by the bound name, with two by-value
			// parameters typed by ObjectTypeName and DragEventArgsName. Its body assigns the
			// AllowedEffectAtom member of the event argument to its EffectAtom member. That term
			// is paired with AddClassExtraMethodSymbol and the current class, and
			// forceAllSolutions drives the whole stream before returning.
			MUtils.theexecuting(new Compound((Sexp)SymbolNames.AddClassExtraMethodSymbol, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassSymbol)).apply(env.lookupVariable(SymbolNames.MethodSymbol).apply(env.lookupVariable(SymbolNames.SuggestedMethodNameSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.VoidSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.ArgsSymbol).apply(env.lookupVariable(SymbolNames.VariableSymbol).apply(env.lookupVariable(SymbolNames.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.VarSymbol).apply(((Sexp)LiteralAtoms.SenderAtom).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.IdSymbol).apply(((Sexp)LiteralAtoms.ObjectTypeName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.VariableSymbol).apply(env.lookupVariable(SymbolNames.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.VarSymbol).apply(((Sexp)LiteralAtoms.EventArgName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.IdSymbol).apply(((Sexp)LiteralAtoms.DragEventArgsName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(((Sexp)LiteralAtoms.EventArgName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)LiteralAtoms.EffectAtom).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(((Sexp)LiteralAtoms.EventArgName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)LiteralAtoms.AllowedEffectAtom).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolNames.PrivateSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))))), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns the name bound by BindSingleArgument, not the result of the query.
			return env.lookupVariable(SymbolNames.SuggestedMethodNameSymbol);
		}
		/// <summary>
		/// Same one-element rule as BindSingleArgument, but the value is bound to NameSymbol for
		/// SolveDispatch to read.
		/// </summary>
		public Flowable BindGoalArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{ 
				frame = frame.addBinding(new Binding(SymbolNames.NameSymbol, (Flowable)exp.car));
				return frame;
			} 
			else
				return KStream.theEmptyStream;
		}
		public Flowable SolveGoal(Environment env, Globals globals)
		{
			return SolveDispatch(env, globals);
		}
		public Flowable SolveDispatch(Environment env, Globals globals)
		{
			// Only the head of the bound value is inspected; the rest is ignored.
			Sexp head = env.lookupVariable(SymbolNames.NameSymbol).getHead();
			Flowable match = null;
			// Order matters: DollarAtom is tested first, then CloneAtom, and only a head matching
			// neither reaches AddResultBinding. Reassigning env affects only this call.
			if((match = MatchRightKeyword(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{ 
				env = env.adjoin((Frame)match.getHead());
				return LiteralAtoms.UnderscoreAtom;
			} 
			else if((match = MatchLeftKeyword(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{ 
				env = env.adjoin((Frame)match.getHead());
				return LiteralAtoms.CloneMethodName;
			} 
			else if((match = AddResultBinding(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{ 
				env = env.adjoin((Frame)match.getHead());
				// The fallback returns the head itself through XSymbol, so an unrecognized head
				// maps to itself.
				return env.lookupVariable(SymbolNames.XSymbol);
			} 
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Unlike the two keyword matchers, this has no test: it extends the given frame with
		/// XSymbol bound to expr.
		/// </summary>
		public Flowable AddResultBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// The keyword matchers return the unchanged frame on an equalp match and the empty stream
		/// otherwise, so callers compare against theEmptyStream to detect failure.
		/// </summary>
		public Flowable MatchLeftKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp((Sexp)LiteralAtoms.CloneAtom)) 
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable MatchRightKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp((Sexp)LiteralAtoms.DollarAtom)) 
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Selects the rule body that apply runs: 0 for the name dispatch, 1 for the
		/// method-generation query.
		/// </summary>
		private int closureid = 0;
		
		public RuleClosure(int cid, Environment env, Globals globals) : base(env) 
		{ 
			closureid=cid; 
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retVal = null;
			Flowable PM = null;

			// Each case binds the arguments first and runs its body only in the environment
			// extended with that frame.
			switch(closureid) 
			{
				case 1: 
					PM = BindSingleArgument(args, env, globals);
					if(PM != KStream.theEmptyStream) 
						retVal = ExecuteQuery(env.adjoin((Frame)PM.getHead()), globals);
					break;
				case 0: 
					PM = BindGoalArgument(args, env, globals);
					if(PM != KStream.theEmptyStream) 
						retVal = SolveGoal(env.adjoin((Frame)PM.getHead()), globals);
					break;
			}
			// On a failed binding, CallXOperatorSymbol yields the empty stream and any other
			// symbol is returned as is. Anything else, including null, raises
			// UnknownErrorException.
			if(PM == KStream.theEmptyStream) 
				if(exp == SymbolNames.CallXOperatorSymbol) 
					retVal = KStream.theEmptyStream;
				else if(exp is SymbolAtom) 
					retVal = exp; 
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString()); 
			return retVal;
		}
	}
}
