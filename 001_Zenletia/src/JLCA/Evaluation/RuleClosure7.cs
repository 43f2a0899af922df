/*
 * Matches an argument list against one of four rule shapes and rewrites each match into a call on
 * a support class, either to set a property or to invoke a method as virtual. apply picks the rule
 * from closureid and runs a chain of matcher methods. Each matcher checks one operator form and
 * adds bindings to a frame. The steps are linked through flatmap with GenericInternalFunction
 * continuations, which call re-dispatches by label. A matched frame is adjoined to the closure's
 * environment and passed to an Execute method. That method first forces side effects (registering
 * support, queuing a warning and, for two rules, defining TheLeftSide) and then builds the result
 * expression from the bound variables.
 */
namespace Zenletia.JLCA.Evaluation
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	
	#region DelayingClosures
	
	/// <summary>
	/// The rule number chosen at construction decides which of the four patterns apply tries; the
	/// matching and execution methods are shared through the label-based call dispatcher.
	/// </summary>
	public class RuleClosure7 : ClosureAtom
	{
		/// <summary>
		/// Rule selector read by apply: 0 is an Assign whose target is an Id form, 1 an Assign
		/// whose target is a Dot form, 2 a Call whose callee is an Id form, 3 a Call whose callee
		/// is a Dot form; any other value matches nothing and apply returns null.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// cid becomes closureid; env goes to the base ClosureAtom and is later read back as
		/// this.env by apply and call.
		/// </summary>
		public RuleClosure7(int cid, Environment env, Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation entry point for GenericInternalFunction: label says which step to resume,
		/// state holds what was captured when the continuation was built, and arg is the frame
		/// produced by the previous step. Match labels expect state = {remaining list, env,
		/// globals}; execute labels 2, 5, 8 and 11 expect state = {globals} and take the frame from
		/// arg.getHead().
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Labels 0 and 1 continue rule 0: 0 checks what is left of the Assign form after
				// its Id target, 1 checks what follows the Assign form in the argument list.
				case 0:  result = this.BindFirstOne(((Compound) (state[0])), ((Frame) arg), ((Environment) (state[1])), ((Globals) (state[2]))); break;
				
				case 1:  result = this.BindFirstSingle(((Compound) (state[0])), ((Frame) arg), ((Environment) (state[1])), ((Globals) (state[2]))); break;
				
				// Execute labels adjoin the head frame onto this closure's env, keep the result in
				// the shared static InternalFunction.addjoinresult and run the rule body on it; 5,
				// 8 and 11 do the same for rules 1, 2 and 3.
				case 2:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead())); result = this.ExecuteFirstQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) (state[0]))); break;
				
				// Labels 3 and 4 continue rule 1 the way 0 and 1 continue rule 0.
				case 3:  result = this.BindTermOne(((Compound) (state[0])), ((Frame) arg), ((Environment) (state[1])), ((Globals) (state[2]))); break;
				
				case 4:  result = this.BindTermSingle(((Compound) (state[0])), ((Frame) arg), ((Environment) (state[1])), ((Globals) (state[2]))); break;
				
				case 5:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead())); result = this.ExecuteTermQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) (state[0]))); break;
				
				// Labels 6 and 7 continue rule 2: 6 expects exactly the Param form after the Id
				// callee, 7 the trailing type element.
				case 6:  result = this.ExtractAltLone(((Compound) (state[0])), ((Frame) arg), ((Environment) (state[1])), ((Globals) (state[2]))); break;
				
				case 7:  result = this.BindAltSingle(((Compound) (state[0])), ((Frame) arg), ((Environment) (state[1])), ((Globals) (state[2]))); break;
				
				case 8:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead())); result = this.ExecuteAltQueryBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) (state[0]))); break;
				
				// Labels 9 and 10 continue rule 3 in the same way as 6 and 7.
				case 9:  result = this.ExtractLoneArgument(((Compound) (state[0])), ((Frame) arg), ((Environment) (state[1])), ((Globals) (state[2]))); break;
				
				case 10:  result = this.BindSingleArgument(((Compound) (state[0])), ((Frame) arg), ((Environment) (state[1])), ((Globals) (state[2]))); break;
				
				case 11:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead())); result = this.ExecuteQueryBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) (state[0]))); break;
				
				// Unknown labels yield null rather than an empty stream.
				default:  break;
			}
			return result;
		}
		#endregion
		
		#region 'Applyers'
		
		/// <summary>
		/// Runs the rule picked by closureid against args, with exp acting as a mode switch. When
		/// exp is Symbols.CallXOperator, every matching frame is executed and flatmap merges the
		/// results. Otherwise only the first frame is executed and its result is returned directly.
		/// On no match, CallXOperator gives the empty stream, a SymbolAtom exp is returned as is,
		/// and anything else raises UnknownErrorException.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmpflow = null;
			// tmpflow stays null for an unrecognised closureid, so neither the match branches nor
			// the empty-stream handling below fire, and null is returned.
			switch (closureid)
			{
				// Rule 3, e.g. args ((Call (Dot obj m) (Param a b)) T) binds NewLeftSide=obj,
				// NewName=m, NewParams over (a b) and ResultantType=T.
				case 3: 
					tmpflow = this.ComposeHeadCall(args, this.env, globals);
					// Comparing by identity against the shared empty-stream instance is how a
					// failed match is detected throughout this class.
					if (tmpflow != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							// Only the head frame is used in this mode, so any further matching
							// frame is not executed.
							result = this.ExecuteQueryBody(this.env.adjoin(((Frame) tmpflow.getHead())), globals);
						}
						else
						{
							// Label 11 makes call adjoin each frame to env and run
							// ExecuteQueryBody once per frame.
							result = tmpflow.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));                             
						}
					}
					break;
				
				// Rule 2 is like rule 3, but the callee is (Id name), so no left side is bound and
				// ExecuteAltQueryBody derives TheLeftSide itself.
				case 2: 
					tmpflow = this.ComposeAltHead(args, this.env, globals);
					if (tmpflow != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = this.ExecuteAltQueryBody(this.env.adjoin(((Frame) tmpflow.getHead())), globals);
						}
						else
						{
							result = tmpflow.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));                             
						}
					}
					break;
				
				// Rule 1: ((Assign (Dot obj p) v) T) binds NewLeftSide=obj, NewName=p, Value=v and
				// ResultantType=T.
				case 1: 
					tmpflow = this.ComposeTermHead(args, this.env, globals);
					if (tmpflow != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = this.ExecuteTermQuery(this.env.adjoin(((Frame) tmpflow.getHead())), globals);
						}
						else
						{
							result = tmpflow.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));                             
						}
					}
					break;
				
				// Rule 0: ((Assign (Id p) v) T) binds NewName=p, Value=v and ResultantType=T; the
				// target object then comes from TheLeftSide inside ExecuteFirstQuery.
				case 0: 
					tmpflow = this.ComposeFirstTerm(args, this.env, globals);
					if (tmpflow != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = this.ExecuteFirstQuery(this.env.adjoin(((Frame) tmpflow.getHead())), globals);
						}
						else
						{
							result = tmpflow.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));                             
						}
					}
					break;
				
				default:  break;
			}
			// Reached for a failed match of any rule; result is still null at this point, because
			// each case assigns it only on success.
			if (tmpflow == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			}
			// Null here means an unrecognised closureid; otherwise it is an execution result, the
			// merged stream, the empty stream or the symbol fallback.
			return result;
		}
		#endregion
		
		
		#region Methods
		
		/// <summary>
		/// Label 0 step of rule 0: the Assign operands left after the target must be exactly one
		/// element, which becomes Value; e.g. rest (v) binds Value=v, while () or (v w) fail with
		/// the empty stream. The extended frame itself is returned as the step's result.
		/// </summary>
		public Flowable BindFirstOne(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				if ((exp.cdr == Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(Symbols.Value, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 1's counterpart of BindFirstOne, written as one combined condition; it gives the
		/// same outcomes for (), (v) and (v w).
		/// </summary>
		public Flowable BindTermOne(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Value, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		#endregion
		
		
		#region 'LambdaMethods'
		
		/// <summary>
		/// Starts rule 0 from an empty PairFrame. The first argument must be an Assign form, and
		/// each frame that matches goes to label 1 with the remaining arguments. There,
		/// BindFirstSingle requires exactly one more element. An empty args list fails at once.
		/// </summary>
		public Flowable ComposeFirstTerm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				return this.MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final rule-0 step: binds the single trailing argument as ResultantType; zero or several
		/// trailing elements fail.
		/// </summary>
		public Flowable BindFirstSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ResultantType, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the Assign functor; its operand list, target first and then value, goes to
		/// ComposeFirstTail.
		/// </summary>
		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignOperator) != null))
			{
				return ((Flowable) (this.ComposeFirstTail(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The rule-0 target must be an Id form; its operands go to BindFirstSingleTail.
		/// </summary>
		public Flowable MatchFirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdOperator) != null))
			{
				return ((Flowable) (this.BindFirstSingleTail(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Id form must hold exactly one operand, which is bound as NewName.
		/// </summary>
		public Flowable BindFirstSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.NewName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 0, run on an env that already holds NewName, Value and ResultantType. Each
		/// statement is forced with forceAllSolutions, so its side effects happen at once and in
		/// this order: register SuppSetPropertyAsVirtual support, queue a warning, define
		/// TheLeftSide from the current class name, and classify it with TypeName. Only then is the
		/// result built, because it reads TheLeftSide.
		/// </summary>
		public Flowable ExecuteFirstQuery(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.AddSupport).apply(env.lookupVariable(Symbols.SuppSetPropertyAsVirtual).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The PrintWarning result is passed to the AddPreStats operation executed on
			// StatementsControl, rather than being returned with the result.
			MUtils.theexecuting(new Compound(Symbols.AddPreStats, Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogChangedModifierForNonVirtualMethod).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			((Sexp) (env.defineVariable(Symbols.TheLeftSide, env.lookupVariable(Symbols.IdToken).apply(env.lookupVariable(Symbols.GetRightSide).apply(env.lookupVariable(Symbols.CurrentClassNameText).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();
			// The defineVariable on the line above must run before this line, which reads
			// TheLeftSide back from env.
			MUtils.theexecuting(new Compound(Symbols.SetContextClassification, Compound.nil), env.lookupVariable(Symbols.TheLeftSide)).apply(env.lookupVariable(Symbols.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Result shape: Call(Dot(Id(support class name), SetPropertyAsVirtualName),
			// Param(Arrow(TheLeftSide), NewName, Value)).
			return env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(env.lookupVariable(Symbols.GetSupportClassname).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (TranslationConstants.SetPropertyAsVirtualName)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply(env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.TheLeftSide).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.NewName).cross(Compound.consFunc, env.lookupVariable(Symbols.Value).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// The rule-2 callee must be an Id form.
		/// </summary>
		public Flowable MatchAltSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdOperator) != null))
			{
				return ((Flowable) (this.BindAltSingleTail(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The callee Id form needs exactly one operand, which is bound as NewName.
		/// </summary>
		public Flowable BindAltSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.NewName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The argument part of the rule-2 call must be a Param form; its operands become a
		/// segment.
		/// </summary>
		public Flowable MatchAltArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamOperator) != null))
			{
				return ((Flowable) (this.ComposeAltSegment(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp as both list arguments; the segment binding is built from the first one.
		/// </summary>
		public Flowable ComposeAltSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindAltSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds NewParams to a SegmentAtom over the whole Param operand list with no length check,
		/// so (Param) and (Param a b c) both match.
		/// </summary>
		public Flowable BindAltSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.NewParams, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Label 6 step: after the callee, exactly one element must remain in the Call form, and it
		/// must be a Param form.
		/// </summary>
		public Flowable ExtractAltLone(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return this.MatchAltArgFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The rule-2 head must be a Call form; its operands go to ComposeAltTail.
		/// </summary>
		public Flowable MatchAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallOperator) != null))
			{
				return ((Flowable) (this.ComposeAltTail(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the callee, then hands each frame to label 6 with the Call form's remaining
		/// operands.
		/// </summary>
		public Flowable ComposeAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return this.MatchAltSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 1: the assignment target must match MatchTermArg, and each frame then goes to label
		/// 3, which binds Value from the rest.
		/// </summary>
		public Flowable ComposeTermTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return this.MatchTermArg(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first rule-1 argument must be an Assign form.
		/// </summary>
		public Flowable MatchTermFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignOperator) != null))
			{
				return ((Flowable) (this.ComposeTermTail(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The rule-1 target must be a Dot form.
		/// </summary>
		public Flowable MatchTermArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotOperator) != null))
			{
				return ((Flowable) (this.BindTermPair(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Dot form must have exactly two operands, bound in order as NewLeftSide and then
		/// NewName; e.g. (obj p) gives NewLeftSide=obj and NewName=p, while (obj) fails.
		/// </summary>
		public Flowable BindTermPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.NewLeftSide, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.NewName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final rule-1 step: the single trailing argument becomes ResultantType.
		/// </summary>
		public Flowable BindTermSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ResultantType, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 2: runs the same forced sequence as ExecuteFirstQuery, but registers
		/// SuppInvokeMethodAsVirtual. It then builds Cast(ResultantType, Call(Dot(Id(support class
		/// name), InvokeMethodAsVirtualName), Param(Arrow(TheLeftSide), NewName,
		/// NewArray(Id(SystemObjectTypeName), OneValue, Indexer(params))))), so the call's original
		/// arguments travel inside the new-array expression.
		/// </summary>
		public Flowable ExecuteAltQueryBody(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.AddSupport).apply(env.lookupVariable(Symbols.SuppInvokeMethodAsVirtual).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			MUtils.theexecuting(new Compound(Symbols.AddPreStats, Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogChangedModifierForNonVirtualMethod).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			((Sexp) (env.defineVariable(Symbols.TheLeftSide, env.lookupVariable(Symbols.IdToken).apply(env.lookupVariable(Symbols.GetRightSide).apply(env.lookupVariable(Symbols.CurrentClassNameText).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();
			MUtils.theexecuting(new Compound(Symbols.SetContextClassification, Compound.nil), env.lookupVariable(Symbols.TheLeftSide)).apply(env.lookupVariable(Symbols.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// NewParams is joined with Compound.appendFunc, unlike the other arguments, which use
			// consFunc, so the bound segment is appended into the Indexer's argument list rather
			// than consed as one element.
			return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.ResultantType).cross(Compound.consFunc, env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(env.lookupVariable(Symbols.GetSupportClassname).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (TranslationConstants.InvokeMethodAsVirtualName)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply(env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.TheLeftSide).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.NewName).cross(Compound.consFunc, env.lookupVariable(Symbols.NewArrayOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(((Sexp) (TranslationConstants.SystemObjectTypeName)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (TranslationConstants.OneValue)).cross(Compound.consFunc, env.lookupVariable(Symbols.IndexerOperator).apply(env.lookupVariable(Symbols.NewParams).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Starts rule 1 from an empty PairFrame; each frame from the Assign match goes to label 4
		/// with the trailing arguments.
		/// </summary>
		public Flowable ComposeTermHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				return this.MatchTermFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 1: registers SuppSetPropertyAsVirtual support and queues the warning,
		/// forcing each, then builds Call(Dot(Id(support class name), SetPropertyAsVirtualName),
		/// Param(NewLeftSide, NewName, Value)). Unlike rule 0, the object is already bound as
		/// NewLeftSide, so TheLeftSide is not defined here.
		/// </summary>
		public Flowable ExecuteTermQuery(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.AddSupport).apply(env.lookupVariable(Symbols.SuppSetPropertyAsVirtual).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			MUtils.theexecuting(new Compound(Symbols.AddPreStats, Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogChangedModifierForNonVirtualMethod).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(env.lookupVariable(Symbols.GetSupportClassname).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (TranslationConstants.SetPropertyAsVirtualName)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply(env.lookupVariable(Symbols.NewLeftSide).cross(Compound.consFunc, env.lookupVariable(Symbols.NewName).cross(Compound.consFunc, env.lookupVariable(Symbols.Value).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matches the Assign target, then passes each frame to label 0 with the operands left
		/// after it.
		/// </summary>
		public Flowable ComposeFirstTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return this.MatchFirstArg(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final rule-2 step: the single trailing argument is bound as ResultantType.
		/// </summary>
		public Flowable BindAltSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ResultantType, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts rule 2 from an empty PairFrame; label 7 then checks the trailing type argument.
		/// </summary>
		public Flowable ComposeAltHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				return this.MatchAltFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts rule 3 from an empty PairFrame; label 10 then checks the trailing type argument.
		/// </summary>
		public Flowable ComposeHeadCall(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				return this.MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final rule-3 step: the single trailing element is bound as ResultantType.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ResultantType, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The rule-3 head must be a Call form; its operands go to ComposeTailCall.
		/// </summary>
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallOperator) != null))
			{
				return ((Flowable) (this.ComposeTailCall(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The callee must match MatchSecondFunctor; label 9 then requires exactly one remaining
		/// Param form.
		/// </summary>
		public Flowable ComposeTailCall(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return this.MatchSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 9 step: exactly one element may follow the callee, and it must be a Param form.
		/// </summary>
		public Flowable ExtractLoneArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return this.MatchArgFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Param form's operands become the NewParams segment.
		/// </summary>
		public Flowable MatchArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamOperator) != null))
			{
				return ((Flowable) (this.ComposeSegmentCall(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Plays the same role for rule 3 that ComposeAltSegment plays for rule 2.
		/// </summary>
		public Flowable ComposeSegmentCall(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentArgument(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds NewParams to a segment over all Param operands; any count, including zero, is
		/// accepted.
		/// </summary>
		public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.NewParams, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The rule-3 callee must be a Dot form.
		/// </summary>
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotOperator) != null))
			{
				return ((Flowable) (this.BindTwoArguments(((Compound) (WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotOperator))).cdr, cframe, env, globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Dot form needs exactly two operands: the object is bound as NewLeftSide and the
		/// member name as NewName.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.NewLeftSide, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.NewName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 3: registers SuppInvokeMethodAsVirtual support and queues the warning,
		/// forcing both. It then builds the same Cast/Call/NewArray shape as ExecuteAltQueryBody,
		/// but with NewLeftSide as the target instead of Arrow(TheLeftSide). With the rule-3
		/// example this yields Cast(T, Call(Dot(Id(support class name), InvokeMethodAsVirtualName),
		/// Param(obj, m, NewArray(Id(SystemObjectTypeName), OneValue, Indexer(a b))))).
		/// </summary>
		public Flowable ExecuteQueryBody(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.AddSupport).apply(env.lookupVariable(Symbols.SuppInvokeMethodAsVirtual).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			MUtils.theexecuting(new Compound(Symbols.AddPreStats, Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogChangedModifierForNonVirtualMethod).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.ResultantType).cross(Compound.consFunc, env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(env.lookupVariable(Symbols.GetSupportClassname).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (TranslationConstants.InvokeMethodAsVirtualName)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply(env.lookupVariable(Symbols.NewLeftSide).cross(Compound.consFunc, env.lookupVariable(Symbols.NewName).cross(Compound.consFunc, env.lookupVariable(Symbols.NewArrayOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(((Sexp) (TranslationConstants.SystemObjectTypeName)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (TranslationConstants.OneValue)).cross(Compound.consFunc, env.lookupVariable(Symbols.IndexerOperator).apply(env.lookupVariable(Symbols.NewParams).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		#endregion
	}
}
