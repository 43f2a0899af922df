/*
 * Rewrites one expression into a public method declaration, using one of four rule sets chosen by
 * the integer id passed to the constructor. apply first checks that the argument list holds
 * exactly one element. It binds that element to ExpressionSymbol in a frame adjoined to the
 * closure's environment. The matching expansion reads that value back, requires it to pass the
 * functor check against OldParamsSymbol with a single argument bound to PSymbol, and builds the
 * declaration from procedures looked up in the environment. The four rule sets differ only in the
 * event name constant and the event-args type they place in the declaration. When the argument
 * list does not match, apply falls back on its exp argument: CallXOperatorSymbol gives the empty
 * stream, any other SymbolAtom is returned as is, and anything else raises UnknownErrorException.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher; 
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures6
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Extends ClosureAtom, whose env holds the environment captured at construction; every
	/// expansion adjoins its frames to that environment.
	/// </summary>
	public class SyntaxRuleClosure:ClosureAtom
	{
		/// <summary>
		/// Entry matcher for rule set id 3. It succeeds only for a one-element argument list and
		/// returns a frame that binds ExpressionSymbol to that element. An empty list, or a list of
		/// two or more, yields the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchOneElement(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty frame, so a successful result holds exactly one binding.
			Frame bindings = PairFrame.nil;
			// Both tests are needed: nil has no car to bind, and a non-nil cdr means extra
			// arguments. For (x) the frame binds ExpressionSymbol to x; for (x y) the match fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		
		/// <summary>
		/// Wrapper that apply calls for the first rule set, with an environment that already holds
		/// the ExpressionSymbol binding.
		/// </summary>
		public Flowable ExpandFromEnvironment(Environment env, Globals globals)
		{
			return Expand(env, globals);
		}
		
		/// <summary>
		/// Expansion for rule set id 3. It tries the OldParamsSymbol pattern first and, on success,
		/// returns the built declaration. Otherwise it tries ReturnFrameFirst and returns
		/// Compound.nil, and it returns Globals.FALSE only if both attempts give the empty stream.
		/// </summary>
		public Flowable Expand(Environment env, Globals globals)
		{
			// Reads the value bound by MatchOneElement, so this relies on being entered after that
			// matcher's frame has been adjoined; the cast assumes the value is an Sexp.
			Sexp expression = (Sexp) env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// The assignment inside the condition keeps the match result for the branch body; the
			// test compares against the shared empty-stream instance by reference.
			if ((result = MatchPatternFirst(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the match frame makes the PSymbol binding visible to the lookup inside
				// the declaration below.
				env = env.adjoin((Frame) result.getHead());
				// Applies NewDeclSymbol to a list of five parts: Globals.FALSE; a modifiers node
				// wrapping PublicSymbol; the name ComponentRemovedName; a params node with two
				// by-value variables; and an IdSymbol node for SystemVoidPascal. The first
				// variable is EventSenderName typed SystemObjectType. The second takes its name
				// from MUtils.theexecuting over NameSymbol and the PSymbol binding, and is typed
				// ControlEventArgsType. Each node procedure is looked up in the environment, so
				// rebinding those symbols changes the output.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) EventNameMappings.ComponentRemovedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.ControlEventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidPascal).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((result = ReturnFrameFirst(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback branch for an expression that fails the OldParamsSymbol pattern; the
				// expansion yields Compound.nil.
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else
			{
				// Reached only when the fallback also returns the empty stream.
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Returns the frame passed in without inspecting the expression, so the fallback never
		/// adds bindings; Expand passes PairFrame.nil.
		/// </summary>
		public Flowable ReturnFrameFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Runs WfeHelper.wfeFunctorCheckExpression against OldParamsSymbol. A null result means no
		/// match and gives the empty stream; otherwise the cdr of the checked compound goes to
		/// BindFirstPattern.
		/// </summary>
		public Flowable MatchPatternFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is reassigned to the checked expression, and the cast to Compound assumes that
			// any non-null result is a compound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
				return BindFirstPattern(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds PSymbol to the only element of the list; zero or several elements give the empty
		/// stream. For a cdr of (p), the frame binds PSymbol to p.
		/// </summary>
		public Flowable BindFirstPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		
		/// <summary>
		/// Entry matcher for rule set id 2, with the same one-element rule and ExpressionSymbol
		/// binding as MatchOneElement.
		/// </summary>
		public Flowable MatchOneElementTwo(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		
		/// <summary>
		/// Wrapper that apply calls for rule set id 2.
		/// </summary>
		public Flowable ExpandSecond(Environment env, Globals globals)
		{
			return ExpandSecondBody(env, globals);
		}
		
		/// <summary>
		/// Same flow as Expand, but uses ComponentAddedName as the declaration name and keeps
		/// ControlEventArgsType for the second parameter.
		/// </summary>
		public Flowable ExpandSecondBody(Environment env, Globals globals)
		{
			Sexp expression = (Sexp) env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Matches the OldParamsSymbol pattern, binding PSymbol through BindSecondPattern.
			if ((result = MatchPatternSecond(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Same declaration shape as in Expand; only the ComponentAddedName constant
				// differs.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) EventNameMappings.ComponentAddedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.ControlEventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidPascal).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((result = ReturnFrameSecond(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback for ExpandSecondBody; it hands back the given frame unchanged.
		/// </summary>
		public Flowable ReturnFrameSecond(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Same functor check as MatchPatternFirst, continuing into BindSecondPattern.
		/// </summary>
		public Flowable MatchPatternSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
				return BindSecondPattern(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds PSymbol to a single remaining element and gives the empty stream otherwise.
		/// </summary>
		public Flowable BindSecondPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		
		/// <summary>
		/// Entry matcher for rule set id 1, with the same one-element rule.
		/// </summary>
		public Flowable MatchOneElementThird(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		
		/// <summary>
		/// Wrapper that apply calls for rule set id 1.
		/// </summary>
		public Flowable ExpandThird(Environment env, Globals globals)
		{
			return ExpandThirdBody(env, globals);
		}
		
		/// <summary>
		/// Same flow as Expand, but uses ComponentShownName and the plain EventArgsType.
		/// </summary>
		public Flowable ExpandThirdBody(Environment env, Globals globals)
		{
			Sexp expression = (Sexp) env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = MatchPatternThird(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// The declaration name is ComponentShownName, and the second parameter is typed
				// EventArgsType rather than ControlEventArgsType.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) EventNameMappings.ComponentShownName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidPascal).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((result = ReturnFrameThird(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback for ExpandThirdBody; it returns the given frame.
		/// </summary>
		public Flowable ReturnFrameThird(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Functor check against OldParamsSymbol, continuing into BindThirdPattern.
		/// </summary>
		public Flowable MatchPatternThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
				return BindThirdPattern(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Single-element binding of PSymbol for rule set id 1.
		/// </summary>
		public Flowable BindThirdPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		
		/// <summary>
		/// Entry matcher for rule set id 0, with the same one-element rule.
		/// </summary>
		public Flowable MatchOneElementFourth(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		
		/// <summary>
		/// Wrapper that apply calls for rule set id 0.
		/// </summary>
		public Flowable ExpandFourth(Environment env, Globals globals)
		{
			return ExpandFourthBody(env, globals);
		}
		
		/// <summary>
		/// Same flow as Expand, but uses ComponentResizedName and EventArgsType.
		/// </summary>
		public Flowable ExpandFourthBody(Environment env, Globals globals)
		{
			Sexp expression = (Sexp) env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = MatchPatternFourth(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// The declaration name is ComponentResizedName and the second parameter is typed
				// EventArgsType; the rest of the list matches Expand.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) EventNameMappings.ComponentResizedName).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidPascal).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((result = ReturnFrameFourth(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Fallback for ExpandFourthBody; it returns the given frame.
		/// </summary>
		public Flowable ReturnFrameFourth(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Functor check against OldParamsSymbol, continuing into BindFourthPattern.
		/// </summary>
		public Flowable MatchPatternFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
				return BindFourthPattern(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Single-element binding of PSymbol for rule set id 0.
		/// </summary>
		public Flowable BindFourthPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Selects the rule set in apply: 3, 2, 1 and 0 pick the first, second, third and fourth
		/// set. Only the constructor sets it.
		/// </summary>
		private int closureid = 0;
        
		/// <summary>
		/// Only env reaches the base class; the globals argument is not kept, since apply receives
		/// its own globals on each call.
		/// </summary>
		public SyntaxRuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher for the selected rule set against args. On a match, it runs the
		/// expansion in the closure's environment extended by the match frame. The exp argument
		/// matters only when matching fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
            Flowable returnValue = null;
            Flowable passFrame = null;
            // An id outside 0 to 3 matches no case and leaves both passFrame and returnValue null.
            switch (closureid) {
                // Id 3 uses the first set, which declares ComponentRemovedName.
                case 3:
                    passFrame = MatchOneElement(args, this.env, globals);
                    if (passFrame != KStream.theEmptyStream) returnValue = ExpandFromEnvironment(this.env.adjoin((Frame) passFrame.getHead()), globals);
                    break;
                // Id 2 uses the second set, which declares ComponentAddedName.
                case 2:
                    passFrame = MatchOneElementTwo(args, this.env, globals);
                    if (passFrame != KStream.theEmptyStream) returnValue = ExpandSecond(this.env.adjoin((Frame) passFrame.getHead()), globals);
                    break;
                // Id 1 uses the third set, which declares ComponentShownName.
                case 1:
                    passFrame = MatchOneElementThird(args, this.env, globals);
                    if (passFrame != KStream.theEmptyStream) returnValue = ExpandThird(this.env.adjoin((Frame) passFrame.getHead()), globals);
                    break;
                // Id 0 uses the fourth set, which declares ComponentResizedName.
                case 0:
                    passFrame = MatchOneElementFourth(args, this.env, globals);
                    if (passFrame != KStream.theEmptyStream) returnValue = ExpandFourth(this.env.adjoin((Frame) passFrame.getHead()), globals);
                    break;
            }
            // On a failed match, CallXOperatorSymbol (compared by reference) gives the empty
            // stream and any other SymbolAtom is returned unchanged. Anything else throws
            // UnknownErrorException carrying the expression text, or "Out of the language" when
            // exp is null.
            if (passFrame == KStream.theEmptyStream)
            if (exp == WellKnownSymbols.CallXOperatorSymbol)
            returnValue = KStream.theEmptyStream;
            else
            if (exp is SymbolAtom)
            returnValue = exp; else throw new UnknownErrorException((exp)==null?"Out of the language":exp.ToString());
            // On a match, this is the expansion's result, which may itself be Globals.FALSE or
            // Compound.nil when the OldParamsSymbol pattern failed.
            return returnValue;
		}
	}
}
