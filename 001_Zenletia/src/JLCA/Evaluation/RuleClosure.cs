/*
 * Implements a set of translation rules as one closure whose apply picks a rule by closureid. Rule
 * 0 works out the owning type and member for a name. Rule 1 returns the current type's name. Rule
 * 2 maps a name through GetMap, and rule 3 tests whether a name's left side maps to NotMap. Rule
 * arguments are bound into a frame that is adjoined to the environment. Conditionals are chained
 * ifinternalfunction objects that call back into ifmethod with a label. Pattern matching on the
 * current method's head goes through call() via GenericInternalFunction and GenericPromise labels.
 * Steps share state through environment variables, so CurrentType and GetTypeName must be defined
 * before anything reads them.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Evaluation
{
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the ifinternalfunction chains. Each chain is built as
		/// ifinternalfunction(trueLabel, falseLabel), so the first label runs when the test is
		/// not FALSE.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			{
				// Labels come in true/false pairs for one ifinternalfunction, such as 3130/3129 or
				// 3148/3147. A label not listed here leaves the result null.
				switch (label)
				{
					case 3147:  result = Globals.TRUE; break;
					// Runs only when LeftSideMapFunction is not null. It applies that map to
					// ClassTypeExpression and compares the result with NotMap. A match goes to
					// 3144 (MarkSolved), and a mismatch goes to 3143 and leaves IsNotMap FALSE.
					case 3148:  result = env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.LeftSideMapFunction).apply(env.lookupVariable(Symbols.ClassTypeExpression).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.NotMap).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3144, 3143, this, env, globals)); break;
					case 3145:  result = Globals.TRUE; break;
					case 3146:  result = Globals.FALSE; break;
					case 3143:  result = Globals.TRUE; break;
					case 3144:  result = MarkSolved(env, globals); break;
					// Taken when there is no current method, or InsideFunction is FALSE. The value
					// returned by GetTypeName is itself applied to (FieldsName CompleteName), so
					// the name is treated as a field.
					case 3141:  result = env.lookupVariable(Symbols.GetTypeName).apply(Compound.nil, null, globals).apply(TranslationConstants.FieldsName.cross(Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Compound.consFunc, Compound.nil)), null, globals); break;
					case 3142:  result = ResolveGoal(env, globals); break;
					case 3139:  result = Globals.FALSE; break;
					case 3140:  result = env.lookupVariable(Symbols.InsideFunction); break;
					case 3137:  result = Globals.TRUE; break;
					case 3138:  result = Globals.FALSE; break;
					// CurrentType is not null here, so the result is the value of its Name member.
					case 3135:  result = MUtils.theexecuting(new Compound(Symbols.Name, Compound.nil), env.lookupVariable(Symbols.CurrentType)); break;
					case 3136:  result = TranslationConstants.EmptyString; break;
					// Falls back to CurrentClass whenever the interface test chain in ResolveRules
					// ended in FALSE.
					case 3133:  result = env.lookupVariable(Symbols.CurrentClass); break;
					case 3134:  result = env.lookupVariable(Symbols.CurrentInterface); break;
					case 3131:  result = Globals.FALSE; break;
					case 3132:  result = env.lookupVariable(Symbols.InsideInterface); break;
					case 3129:  result = Globals.TRUE; break;
					case 3130:  result = Globals.FALSE; break;
				}
			}
			return result;
		}
		/// <summary>
		/// Selects the rule that apply runs. Only 0 to 3 are handled; any other id leaves frame and
		/// result null, so apply returns null.
		/// </summary>
		private int closureid = 0;
		public RuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			switch (closureid)
			{
				// Rule 1 takes no arguments, so any non-empty argument list counts as a failed
				// match.
				case 1: 
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = QueryBodyGoals(env.adjoin((Frame) frame.getHead()), globals);
					}
					else
					{
						frame = KStream.theEmptyStream;
					}
					 break;
				// Rule 3 needs exactly one argument, bound as CompleteName, and yields IsNotMap.
				case 3: 
					frame = BindSingleArgument(args, env, globals);
					if (frame != KStream.theEmptyStream)
						result = SolveGoal(env.adjoin((Frame) frame.getHead()), globals);
					 break;
				case 2: 
					frame = BindSingleArgumentOnce(args, env, globals);
					if (frame != KStream.theEmptyStream)
						result = QueryChildren(env.adjoin((Frame) frame.getHead()), globals);
					 break;
				// Rule 0 needs exactly one argument, bound as CompleteName, and returns the result
				// of ResolveRules.
				case 0: 
					frame = BindHeadArgument(args, env, globals);
					if (frame != KStream.theEmptyStream)
						result = ResolveRules(env.adjoin((Frame) frame.getHead()), globals);
					 break;
			}
			
			// Handles argument-count mismatches. With exp as CallXOperator the call yields no
			// solutions, a symbol is returned unevaluated, and anything else raises
			// UnknownErrorException. A null exp gives the message "Out of the language".
			if (frame == KStream.theEmptyStream)
				if (exp == Symbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(((object) exp) == null ? "Out of the language" : exp.ToString());
			return result;
		}
		/// <summary>
		/// Succeeds only for a one-element list. For example, (x) binds CompleteName to x and
		/// returns the frame, while nil or (x y) returns the empty stream as the failure marker.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.CompleteName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns IsNotMap, which starts as FALSE and is set to TRUE by MarkSolved only when the
		/// left side's map turns ClassTypeExpression into NotMap.
		/// </summary>
		public Flowable SolveGoal(Environment env, Globals globals)
		{
			env.defineVariable(Symbols.IsNotMap, Globals.FALSE).forceAllSolutions();
			// Inhibit requests are enabled here and disabled again before returning. Both calls
			// are forced so the pair always brackets the derivations below.
			MUtils.theexecuting(new Compound(Symbols.EnableInhibitRequests, Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			// The next definitions depend on each other in order. The left side of CompleteName
			// feeds both the single-map lookup and the id token.
			env.defineVariable(Symbols.CompleteNameLeftSide, env.lookupVariable(Symbols.GetLeftSide).apply(env.lookupVariable(Symbols.CompleteName).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.LeftSideMapFunction, env.lookupVariable(Symbols.GetSingleMap).apply(env.lookupVariable(Symbols.CompleteNameLeftSide).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ClassTypeExpression, env.lookupVariable(Symbols.IdToken).apply(env.lookupVariable(Symbols.CompleteNameLeftSide).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// The first test maps a null LeftSideMapFunction to FALSE and a non-null one to TRUE.
			// The second test then either runs the NotMap comparison (3148) or yields TRUE (3147).
			env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.LeftSideMapFunction).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3146, 3145, this, env, globals)).flatmap(new ifinternalfunction(3148, 3147, this, env, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound(Symbols.DisableInhibitRequests, Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.IsNotMap);
		}
		/// <summary>
		/// Uses setVariable rather than defineVariable, so it updates the IsNotMap and
		/// CompleteNameLeftSide-derived bindings that SolveGoal defined in this same environment.
		/// </summary>
		public Flowable MarkSolved(Environment env, Globals globals)
		{
			env.setVariable(Symbols.IsNotMap, Globals.TRUE).forceAllSolutions();
			return env.setVariable(Symbols.CurrentMapCompleteNameWithAllInfo, env.lookupVariable(Symbols.CompleteNameLeftSide));
		}
		/// <summary>
		/// Has the same single-argument rule as BindSingleArgument; a one-element list binds
		/// CompleteName.
		/// </summary>
		public Flowable BindSingleArgumentOnce(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.CompleteName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 2 is a plain lookup: GetMap applied to the single CompleteName argument.
		/// </summary>
		public Flowable QueryChildren(Environment env, Globals globals) => env.lookupVariable(Symbols.GetMap).apply(env.lookupVariable(Symbols.CompleteName).cross(Compound.consFunc, Compound.nil), null, globals);
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.CompleteName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines CurrentType and GetTypeName first, because every later branch, including
		/// ResolveGoal, reads GetTypeName from this environment.
		/// </summary>
		public Flowable ResolveRules(Environment env, Globals globals)
		{
			// CurrentType is CurrentInterface only when CurrentInterface is non-null and
			// InsideInterface is not FALSE; otherwise it is CurrentClass. For example, a null
			// CurrentInterface gives 3130 FALSE, then 3131 FALSE, then 3133 CurrentClass.
			env.defineVariable(Symbols.CurrentType, env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.CurrentInterface).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3130, 3129, this, env, globals)).flatmap(new ifinternalfunction(3132, 3131, this, env, globals)).flatmap(new ifinternalfunction(3134, 3133, this, env, globals))).forceAllSolutions();
			// A new rule-1 closure over this environment, so calling it later reads this
			// CurrentType.
			env.defineVariable(Symbols.GetTypeName, new RuleClosure(1, env, globals)).forceAllSolutions();
			// ResolveGoal (3142) runs only when CurrentMethod is non-null and InsideFunction is
			// not FALSE; otherwise the name is resolved as a field (3141).
			return env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.CurrentMethod).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3138, 3137, this, env, globals)).flatmap(new ifinternalfunction(3140, 3139, this, env, globals)).flatmap(new ifinternalfunction(3142, 3141, this, env, globals));
		}
		/// <summary>
		/// Classifies the head of CurrentMethod, and the first match wins. A method declaration
		/// gets a signature key, an instance block gets InstanceBlockName, and a static block gets
		/// StaticBlockName. Anything else binds ElseBranch and uses DevelopmentContactMessage.
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			// Only the first solution of CurrentMethod is examined.
			Sexp expr = env.lookupVariable(Symbols.CurrentMethod).getHead();
			Flowable sol = null;
			Frame cframe = PairFrame.nil;
			if ((sol = MatchWrappedFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) sol.getHead());
				return ExpandClauses(env, globals);
			}
			else if ((sol = MatchFunctorAlt(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) sol.getHead());
				return env.lookupVariable(Symbols.GetTypeName).apply(Compound.nil, null, globals).apply(TranslationConstants.InstanceBlockName.cross(Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((sol = MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) sol.getHead());
				return env.lookupVariable(Symbols.GetTypeName).apply(Compound.nil, null, globals).apply(TranslationConstants.StaticBlockName.cross(Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((sol = BindExpressionFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) sol.getHead());
				return env.lookupVariable(Symbols.GetTypeName).apply(Compound.nil, null, globals).apply(TranslationConstants.DevelopmentContactMessage.cross(Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else			
				return Globals.FALSE;
		}
		/// <summary>
		/// Always succeeds, so it acts as the catch-all after the functor matches.
		/// </summary>
		public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.ElseBranch, expr));
			return cframe;
		}
		/// <summary>
		/// Succeeds when exp has the StaticBlockToken functor, and binds BlockKeyword to a segment
		/// over that functor's arguments.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.StaticBlockToken)) != null)
				return ExpandSegmentTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) => WrapSegment(exp, exp, cframe, env, globals);
		public Flowable WrapSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(Symbols.BlockKeyword, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Works like MatchFunctor but for the InstanceBlock functor; it also binds BlockKeyword.
		/// </summary>
		public Flowable MatchFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.InstanceBlock)) != null)
				return ExpandSegmentTailAlt(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandSegmentTailAlt(Compound exp, Frame cframe, Environment env, Globals globals) => WrapSegmentAlt(exp, exp, cframe, env, globals);
		public Flowable WrapSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(Symbols.BlockKeyword, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Builds a method key from the method's name and its parameter types, then resolves
		/// CompleteName under that key. If ParamListToString gives "int,int" for a method f, the
		/// key is "f(int,int)".
		/// </summary>
		public Flowable ExpandClauses(Environment env, Globals globals)
		{
			// Params must already be bound by InterleaveSegments through the MatchWrappedFunctor
			// branch. The empty string is the accumulator that ParamListToString starts from.
			env.defineVariable(Symbols.ParamsTypesString, env.lookupVariable(Symbols.ParamListToString).apply(env.lookupVariable(Symbols.Params).cross(Compound.consFunc, TranslationConstants.EmptyString.cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.MethodKeyString, env.lookupVariable(Symbols.StringAppend).apply(MUtils.theexecuting(new Compound(Symbols.Name, Compound.nil), env.lookupVariable(Symbols.CurrentMethod)).cross(Compound.consFunc, TranslationConstants.OpenParenString.cross(Compound.consFunc, env.lookupVariable(Symbols.ParamsTypesString).cross(Compound.consFunc, TranslationConstants.CloseParenString.cross(Compound.consFunc, Compound.nil)))), null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.GetTypeName).apply(Compound.nil, null, globals).apply(env.lookupVariable(Symbols.MethodKeyString).cross(Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matches a MethodDeclToken form and splits its arguments around a parameter-list element.
		/// </summary>
		public Flowable MatchWrappedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.MethodDeclToken)) != null)
				return ExpandWrapped(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandWrapped(Compound exp, Frame cframe, Environment env, Globals globals) => InterleaveSegments(exp, exp, cframe, env, globals);
		/// <summary>
		/// Searches the argument list for an element headed by ParamListToken. Pre covers
		/// everything before it, Params holds that element's arguments, and Post holds what
		/// follows. For (public void f (paramlist a b) body), Pre is (public void f), Params is (a
		/// b) and Post is (body).
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame nframe = cframe;
			Flowable result = null;
			// The same segment object is bound as Pre and widened in place by setEnd as the scan
			// advances, so the binding always ends at the current position.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.Pre, segment));
			// On the first match, the result is interleaved with a lazy promise (call label 1)
			// that restarts the scan one element later from the original frame nframe. This yields
			// later parameter-list positions as further solutions.
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = EvaluateFirstSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, nframe, env, globals }));
			// The list is exhausted here, so this returns the empty stream, meaning no parameter
			// list was found.
			return EvaluateFirstSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Continues through call label 0 with exp.cdr, so the elements after the matched head
		/// become Post.
		/// </summary>
		public Flowable EvaluateFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) => WrapSegmentFrame(exp, exp, cframe, env, globals);
		/// <summary>
		/// Post runs to the end of the list, because a nil end is given to the segment.
		/// </summary>
		public Flowable WrapSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(Symbols.Post, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Succeeds only when the element's functor is ParamListToken, and binds Params to its
		/// arguments.
		/// </summary>
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListToken)) != null)
				return ExpandHeadSegment(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals) => WrapHeadSegment(exp, exp, cframe, env, globals);
		public Flowable WrapHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Rule 1 body: an empty string when CurrentType is null, otherwise CurrentType's Name.
		/// </summary>
		public Flowable QueryBodyGoals(Environment env, Globals globals) => env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.CurrentType).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3136, 3135, this, env, globals));
		/// <summary>
		/// Continuation entry point. Label 0 comes from GenericInternalFunction with state {rest,
		/// env, globals} and the matched frame as arg. Label 1 comes from GenericPromise with state
		/// {position, list start, original frame, env, globals} and resumes the segment search past
		/// position.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			{
				switch (label)
				{
					case 0: result = BindSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
					case 1: result = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				}
			}
			return result;
		}
	}
}
