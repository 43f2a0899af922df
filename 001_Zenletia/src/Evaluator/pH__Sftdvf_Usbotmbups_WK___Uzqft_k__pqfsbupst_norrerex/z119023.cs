/*
 * Implements the three closures a record type constructor installs, chosen by the id given at
 * construction. Id 2 takes exactly one argument and applies BuildSymbol to the results of two
 * evaluate-and-dispatch steps. Id 1 pairs FirstSymbol and TailSymbol into ValueSymbol and then
 * resolves an assignment. Id 0 flat-maps FlatMapSymbol over ListSymbol. Each step calls values
 * looked up in the environment and inspects the first result with small matcher methods, which
 * return a binding frame on success or the empty stream on failure. A matching frame is adjoined
 * to the environment before the chosen branch runs.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	public class FormClosure:ClosureAtom
	{
		// Internal Methods
		public override  Flowable  ifmethod ( int label, Environment env, Globals globals)
		{
			// Runs the branch chosen by label. Label 2081 reads ListSymbol. Label 2082 replaces
			// ListSymbol with the result of calling ApplySymbol's value with no arguments. Any
			// other label returns null.
			Flowable funcvalue_2081 = null;
			switch(label)
			{
				
				case 2081:  funcvalue_2081 = env.lookupVariable(Symbols.ListSymbol); break; 
				case 2082:  funcvalue_2081 = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply((Compound)Compound.nil, (Flowable)null, globals)); break; 
			}
			return funcvalue_2081;
		}

		public Flowable MatchOneArgument ( Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			// Matches a list of exactly one element. (x) binds HeadSymbol to x, while () or (x y)
			// gives the empty stream.
			if ((object)(exp) != (object)Compound.nil && (object)(exp.cdr) == (object)Compound.nil)
			{
				newframe = newframe.addBinding(new Binding(Symbols.HeadSymbol, (Flowable)exp.car));
				return newframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ApplyWithArguments ( Environment env, Globals globals)
		{
			// Conses ResolveCaseClauses' result onto a list holding ResolveCondClauses' result,
			// forming (case-result cond-result), and applies BuildSymbol to that list.
			return env.lookupVariable(Symbols.BuildSymbol).apply(this.ResolveCaseClauses(env, globals).cross((InternalFunction)Compound.consFunc, this.ResolveCondClauses(env, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}

		public Flowable ResolveCondClauses ( Environment env, Globals globals)
		{
			// Evaluates TailSymbol's value through EvalSymbol and keeps only the first solution as
			// the consequence to dispatch on.
			Sexp consequence = env.lookupVariable(Symbols.EvalSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).getHead();
			Flowable funcvalue_2083 = null;
			Frame newframecl = PairFrame.nil;
			// A consequence that is a form headed by EmptyFunctorSymbol with no arguments calls
			// ResultSymbol on the tail. Anything else is bound to ValueSymbol and consed in front
			// of the tail with ConsSymbol.
			if ((object)(funcvalue_2083 = MatchFormHead(consequence, newframecl, env, globals)) != (object)KStream.theEmptyStream)
			{
				// The match frame is adjoined so the branch sees its bindings. Here it adds none,
				// because MatchEmptyTail returns the incoming frame unchanged.
				env = env.adjoin((Frame)funcvalue_2083.getHead());
				return env.lookupVariable(Symbols.ResultSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
			}
			else if ((object)(funcvalue_2083 = AddRestBinding(consequence, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)funcvalue_2083.getHead());
				return env.lookupVariable(Symbols.ConsSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Symbols.TailSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable AddRestBinding ( Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds the operand's type to ValueSymbol so the cons branch can read it, as $bit-and's
			// and $bit-or's rules bind it (TypeOperators ValueSymbol); it bound RestSymbol, the
			// $bit-or tag the loader registers, which as a tag is looked up as its constructor.
			cframe = cframe.addBinding(new Binding(Symbols.ValueSymbol, (Flowable)expr));
			return cframe;
		}

		public Flowable MatchFormHead ( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the functor check failed. Otherwise its
			// result is used as a compound whose cdr holds the form's arguments.
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.EmptyFunctorSymbol))) != null)
			{
				return MatchEmptyTail(((Compound)((Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEmptyTail ( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the form has no arguments, returning the incoming frame without
			// new bindings.
			if ((object)(exp) == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExecuteDefinition ( Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ValueSymbol, env.lookupVariable(Symbols.PairSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Symbols.TailSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			return ResolveAssignment(env, globals);
		}

		public Flowable ResolveCaseClauses ( Environment env, Globals globals)
		{
			// Uses the same dispatch as ResolveCondClauses, but on FirstSymbol's value instead of
			// TailSymbol's.
			Sexp consequence = env.lookupVariable(Symbols.EvalSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).getHead();
			Flowable funcvalue_2084 = null;
			Frame newframecl = PairFrame.nil;
			if ((object)(funcvalue_2084 = MatchAltFormHead(consequence, newframecl, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)funcvalue_2084.getHead());
				return env.lookupVariable(Symbols.ResultSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
			}
			else if ((object)(funcvalue_2084 = AddTailBinding(consequence, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)funcvalue_2084.getHead());
				return env.lookupVariable(Symbols.ConsSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Symbols.FirstSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable AddTailBinding ( Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds ValueSymbol, as AddRestBinding does, because the cons branch below reads it.
			cframe = cframe.addBinding(new Binding(Symbols.ValueSymbol, (Flowable)expr));
			return cframe;
		}

		public Flowable MatchAltFormHead ( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.EmptyFunctorSymbol))) != null)
			{
				return MatchAltEmptyTail(((Compound)((Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchAltEmptyTail ( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp) == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ResolveAssignment ( Environment env, Globals globals)
		{
			// Applies AssignSymbol to (value target). If the first result is an AssignSymbol form
			// whose arguments are a no-argument SingleFunctorSymbol form followed by
			// KeywordSymbol, DefaultSymbol is called with no arguments. Otherwise the stored
			// ValueSymbol is returned as it stands.
			Sexp consequence = env.lookupVariable(Symbols.AssignSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Symbols.TargetSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).getHead();
			Flowable funcvalue_2085 = null;
			Frame newframecl = PairFrame.nil;
			if ((object)(funcvalue_2085 = MatchVariableFormHead(consequence, newframecl, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)funcvalue_2085.getHead());
				return env.lookupVariable(Symbols.DefaultSymbol).apply((Compound)Compound.nil, (Flowable)null, globals);
			}
			else if ((object)(funcvalue_2085 = PassThroughFrame(consequence, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)funcvalue_2085.getHead());
				return env.lookupVariable(Symbols.ValueSymbol);
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable PassThroughFrame ( Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Matches any consequence and adds no bindings, so it serves as the fallback branch.
			return cframe;
		}

		public Flowable MatchVariableFormHead ( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.AssignSymbol))) != null)
			{
				return MapOverArguments(((Compound)((Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MapOverArguments ( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument must be a no-argument SingleFunctorSymbol form. Each frame that
			// match yields goes, with the remaining arguments, to call label 0, which checks them
			// with MatchKeywordArgument. An empty argument list fails.
			if ((object)(exp) != (object)Compound.nil)
			{
				Flowable body = MatchSingleFormHead(exp.car, cframe, env, globals);
				return body.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchKeywordArgument ( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one remaining argument equal to KeywordSymbol, either directly or
			// as the expression inside a typed expression. For example, (keyword) returns cframe,
			// while () or (keyword x) fails.
			if ((object)(exp) != (object)Compound.nil && (object)(exp.cdr) == (object)Compound.nil)
			{
				if (!(exp.car.equalp((Sexp)Symbols.KeywordSymbol)))
					if (!(exp.car.typedExpressionp() && exp.car.getExpression().equalp((Sexp)Symbols.KeywordSymbol)))
						return KStream.theEmptyStream;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSingleFormHead ( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.SingleFunctorSymbol))) != null)
			{
				return MatchSingleFormTail(((Compound)((Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSingleFormTail ( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp) == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExecuteDeferredFlatmap ( Environment env, Globals globals)
		{
			// Applies FlatMapSymbol to (list) and flat-maps each solution through an
			// ifinternalfunction carrying labels 2082 and 2081. ifmethod runs those labels against
			// this closure's environment.
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).flatmap((InternalFunction)new ifinternalfunction(2082, 2081, this, env, globals));
		}

		// Closure Methods
		int closureid = 0;

		/// <summary>
		/// Resumes a deferred step. Label 0 is the continuation MapOverArguments registers: state
		/// holds the remaining arguments, environment and globals, and arg is the frame matched so
		/// far. Other labels return null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 0:
				{
					result = MatchKeywordArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				}
			}
			return result;
		}

		public FormClosure
		(int cid, Environment env, Globals globals):base(env)
		{
			// closureid picks the body apply runs: 0 for the flat-map step, 1 for the definition
			// step and 2 for the one-argument build step.
			this.closureid = cid;
		}

		public override Flowable apply ( Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable aux = null;
			switch(this.closureid)
			{
				
				// Id 2 needs exactly one argument, while ids 1 and 0 need none and run with an
				// empty frame adjoined. A failed match leaves aux as the empty stream.
				case 2: aux = MatchOneArgument(args, env, globals); if((object)aux != (object)KStream.theEmptyStream) {result = ApplyWithArguments(env.adjoin((Frame)aux.getHead()), globals);} break; 
				case 1: if((args == Compound.nil)) {aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; result = ExecuteDefinition(env.adjoin((Frame)aux.getHead()), globals);} else {aux = KStream.theEmptyStream;} break; 
				case 0: if((args == Compound.nil)) {aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; result = ExecuteDeferredFlatmap(env.adjoin((Frame)aux.getHead()), globals);} else {aux = KStream.theEmptyStream;} break; 
			}
			// On a failed match, an EmptyMarkSymbol exp yields the empty stream and any other
			// symbol is returned as the result. Anything else throws, with "Out of the language"
			// as the message when exp is null.
			if ((object)aux == (object)KStream.theEmptyStream)
			{
				if(((object)exp == (object)Symbols.EmptyMarkSymbol))
				{
					result = KStream.theEmptyStream;
				}
				else if((exp is SymbolAtom))
				{
					result = exp;
				}
				else
				{
					throw (Zenletia.Kablok.Runtime.exceptions.UnknownErrorException) (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null ? "Out of the language" : exp.ToString())));
				}
			}
			return result;
		}

	}
}
