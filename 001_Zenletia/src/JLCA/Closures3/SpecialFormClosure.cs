/*
 * Implements six pattern-matching special forms in one closure class, with closureid choosing
 * which form apply runs. For each form a Bind or Match method checks the shape of the argument
 * list and returns either a Frame of new bindings or KStream.theEmptyStream for no match. On a
 * match, apply adjoins that frame to the inherited env and evaluates the form's body by looking
 * symbols up in the extended environment. Forms 3 and 2 build their results by creating further
 * SpecialFormClosure instances or by applying functions bound in the environment. When exp is
 * CallXOperatorSymbol, forms 0, 1 and 5 instead flatmap the frame through a
 * GenericInternalFunction that re-enters call with labels 0, 1 and 2.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
		
namespace Zenletia.JLCA.Closures3
{
	public class SpecialFormClosure : ClosureAtom
	{
		
		
		/// <summary>
		/// Selects the form apply runs and is set once from the constructor's cid. Values 0 to 5
		/// have cases; any other value leaves env_extender null rather than theEmptyStream, so the
		/// fallback block is skipped and apply returns null.
		/// </summary>
		private int closureid = 0;
		
		
		public SpecialFormClosure(int cid, Environment env,Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// args is the operand list and exp the caller's expression or marker. Each case follows
		/// the same protocol: bind, test against theEmptyStream, then either evaluate against
		/// env.adjoin(frame) directly or, in CallX mode, defer through flatmap so the stream
		/// machinery hands the frame to call.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp,Globals globals)
		{
			Flowable env_extender = null;
			Flowable result = null;
			switch (closureid)
			{
				
				case 5:
				{
					env_extender = BindStringOperand(args,env,globals);
					if (env_extender != KStream.theEmptyStream)
					{
						// Only forms 5, 1 and 0 distinguish CallX mode; forms 4, 3 and 2 evaluate
						// directly even when exp is the CallX marker.
						if ((object)exp != SymbolNames.CallXOperatorSymbol)
							result = LookupSegment(env.adjoin((Frame)env_extender.getHead()),globals);
						else
						{
							// Label 2 routes to LookupSegment in call, matching the direct branch
							// above; globals travel in the state array as state[0].
							result = ((Flowable)env_extender).flatmap(new GenericInternalFunction(this,2,new object[] { globals }));
						}
					} /* end of if extending environment */
					break;
				}
				
				case 4:
				{
					env_extender = BindFirstValue(args,env,globals);
					if (env_extender != KStream.theEmptyStream)
						result = ApplyToValueList(env.adjoin((Frame)env_extender.getHead()),globals);
					break;
				}
				
				case 3:
				{
					env_extender = BindSingleOperand(args,env,globals);
					if (env_extender != KStream.theEmptyStream)
						result = EvaluateUnaryCall(env.adjoin((Frame)env_extender.getHead()),globals);
					break;
				}
				
				case 2:
				{
					env_extender = BindSingleSymbol(args,env,globals);
					if (env_extender != KStream.theEmptyStream)
						result = EvaluateConditional(env.adjoin((Frame)env_extender.getHead()),globals);
					break;
				}
				
				case 1:
				{
					env_extender = BindSingleFormOperand(args,env,globals);
					if (env_extender != KStream.theEmptyStream)
						if ((object)exp != SymbolNames.CallXOperatorSymbol)
							result = ResolvePairedValues(env.adjoin((Frame)env_extender.getHead()),globals);
						else
						{
							result = ((Flowable)env_extender).flatmap(new GenericInternalFunction(this,1,new object[] { globals }));
						}
					break;
				}
				
				case 0:
				{
					env_extender = BindSingleArgument(args,env,globals);
					if (env_extender != KStream.theEmptyStream)
						if ((object)exp != SymbolNames.CallXOperatorSymbol)
							result = ResolveArgument(env.adjoin((Frame)env_extender.getHead()),globals);
						else
						{
							result = ((Flowable)env_extender).flatmap(new GenericInternalFunction(this,0,new object[] { globals }));
						}
					break;
				}
				
			}
			// A failed match is resolved by exp: CallX callers get an empty stream, a symbol is
			// returned unevaluated, and anything else raises UnknownErrorException. Internal calls
			// pass exp as null, so for example form 5 given a non-string raises it with the text
			// "Out of the language".
			if (env_extender == KStream.theEmptyStream) /* if the closure did not closed a pattern match */
			{
				if ((object)exp == SymbolNames.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(    (exp == null)?"Out of the language":exp.ToString());
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Form 3 binding accepts exactly one operand: args ("ab") binds StrSymbol to "ab", while
		/// an empty list or two operands give theEmptyStream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env,  Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			// #(step 1)It extends the current environment only when the expression
			//          has exactly only one operand.
			if ((exp != Compound.nil) &&
				(exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding (new Binding(SymbolNames.StrSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Form 3 body, built inside out: a fresh form 5 closure is applied to the one-element list
		/// (str) to get the string's character segment, then the function bound to MapSegmentSymbol
		/// is applied to the list (form 4 closure, segment). Form 4 takes one value and applies the
		/// CharToIntegerSymbol function to it. Both new closures capture the current extended env.
		/// </summary>
		public Flowable EvaluateUnaryCall(Environment env,  Globals globals) => 
		
						env.lookupVariable (SymbolNames.MapSegmentSymbol).apply(new SpecialFormClosure(4, env, globals)
																			.cross(Compound.consFunc,
				new SpecialFormClosure(5, env, globals).apply(env.lookupVariable(SymbolNames.StrSymbol)
																		.cross(Compound.consFunc , Compound.nil),null, globals)
				.cross(Compound.consFunc , Compound.nil)
				),null, globals);
		
		/// <summary>
		/// Form 5 binding needs one operand that is also a StringAtom; anything else gives
		/// theEmptyStream.
		/// </summary>
		public Flowable BindStringOperand(Compound exp, Environment env,  Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			// #(step 1)It extends the current environment only when the expression
			//          has exactly only one operand.
			if ((exp != Compound.nil) &&
				(exp.cdr == Compound.nil))
				return BindStringAtomChars(exp.car,cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A string operand is turned into its character list via toCharList before binding.
		/// </summary>
		public Flowable BindStringAtomChars(Sexp exp, Frame cframe, Environment env,  Globals globals) 
		{
			if (exp is StringAtom)
				return BindCharList(((StringAtom)exp).toCharList(),cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} /* end of BindStringAtomChars */
		
		public Flowable BindCharList(Compound exp,Frame cframe, Environment env,  Globals globals) =>  BindSegment(exp, exp, cframe, env, globals) ;
		
		/// <summary>
		/// Wraps the whole character list in a SegmentAtom with an empty tail and binds it to
		/// LettersSymbol on the given frame, which is returned.
		/// </summary>
		public Flowable BindSegment(Compound exp,Compound iseg, Frame cframe, Environment env,  Globals globals) => 
		cframe = 		cframe.addBinding(new Binding(SymbolNames.LettersSymbol, (Flowable)new SegmentAtom(exp
				, Compound.nil)));
		
		/// <summary>
		/// Form 5 body returns the segment bound by BindSegment.
		/// </summary>
		public Flowable LookupSegment(Environment env,  Globals globals) => 
		
						env.lookupVariable (SymbolNames.LettersSymbol);
		
		
		
		/// <summary>
		/// Form 4 binding: exactly one operand, bound to XSymbol.
		/// </summary>
		public Flowable BindFirstValue(Compound exp, Environment env,  Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			// #(step 1)It extends the current environment only when the expression
			//          has exactly only one operand.
			if ((exp != Compound.nil) &&
				(exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding (new Binding(SymbolNames.XSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the CharToIntegerSymbol function to the one-element list (x), passing exp as
		/// null.
		/// </summary>
		public Flowable ApplyToValueList(Environment env,  Globals globals) => 
		
						env.lookupVariable (SymbolNames.CharToIntegerSymbol).apply(env.lookupVariable(SymbolNames.XSymbol)
					.cross(Compound.consFunc , Compound.nil),null, globals);
		
		/// <summary>
		/// Form 2 binding stores the single operand under ExpressionSymbol for
		/// EvaluateConditionalBranches to read back.
		/// </summary>
		public Flowable BindSingleSymbol(Compound exp, Environment env,  Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			// #(step 1)It extends the current environment only when the expression
			//          has exactly only one operand.
			if ((exp != Compound.nil) &&
				(exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding (new Binding(SymbolNames.ExpressionSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateConditional(Environment env,  Globals globals) => 
		
						EvaluateConditionalBranches(env, globals);
		
		/// <summary>
		/// Tries patterns in order and returns the first match's result: a two-operand Dot form,
		/// then a two-operand Array form, then a catch-all. Each branch adjoins its own frame to
		/// env before looking up the bound pieces, so symbols such as ExpSymbol resolve to the
		/// values just matched.
		/// </summary>
		public Flowable EvaluateConditionalBranches(Environment env,  Globals globals) 
		{
			Sexp exp = env.lookupVariable (SymbolNames.ExpressionSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((KStream.theEmptyStream != (result = MatchFirstKeyword(exp,cframe, env, globals))))
			{
				env = env.adjoin((Frame)result.getHead());
				// For a Dot form with operands e and n: applies PlIdAux to (e), then StringAppend
				// to (that result, DotAtom, n), then Id to the one-element list holding the
				// appended value. This is form 1's ResolvePairedValues with an Id application
				// around it.
				return env.lookupVariable (SymbolNames.IdSymbol).apply(env.lookupVariable (SymbolNames.StringAppendSymbol).apply(env.lookupVariable (SymbolNames.PlIdAuxSymbol).apply(env.lookupVariable (SymbolNames.ExpSymbol).cross(Compound.consFunc ,Compound.nil),null, globals).cross(Compound.consFunc ,((Sexp)LiteralAtoms.DotAtom)
							.cross(Compound.consFunc , env.lookupVariable(SymbolNames.NameSymbol)
									.cross(Compound.consFunc , Compound.nil))
							)
							,null, globals).cross(Compound.consFunc ,Compound.nil), null, globals);
			}
			else if ((KStream.theEmptyStream != (result = MatchSecondKeyword(exp,cframe, env, globals))))
			{
				env = env.adjoin((Frame)result.getHead());
				// For an Array form with operands t and d: applies PlId to (t), then Array to
				// (that result, d).
				return env.lookupVariable (SymbolNames.ArraySymbol).apply(env.lookupVariable (SymbolNames.PlIdSymbol).apply(env.lookupVariable (SymbolNames.TypeSymbol).cross(Compound.consFunc ,Compound.nil),null, globals).cross(Compound.consFunc , env.lookupVariable(SymbolNames.DimsSymbol)
							.cross(Compound.consFunc , Compound.nil))
							,null, globals);
			}
			else if ((KStream.theEmptyStream != (result = AddExpressionBinding(exp,PairFrame.nil, env, globals))))
			{
				// The catch-all binds XSymbol to the expression itself, so any other expression
				// comes back unchanged.
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable (SymbolNames.XSymbol);
			}
			else
			{
				return Globals.FALSE;
			}
		} /* end of EvaluateConditionalBranches */
		
		public Flowable AddExpressionBinding(Sexp expr
		,Frame cframe, Environment env,  Globals globals) 
		{ 
			cframe = cframe.addBinding (new Binding(SymbolNames.XSymbol
				, expr));
			return cframe;
		}
		
		public Flowable MatchSecondKeyword(Sexp expr
		,Frame cframe, Environment env,  Globals globals) 
		{ 
			// A non-null result is treated as a Compound whose cdr holds the operands. The Dot
			// test runs before this one in EvaluateConditionalBranches.
			if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, SymbolNames.ArraySymbol)) != null)
				return BindSecondPairOperands(((Compound)expr).cdr,cframe, env, globals);
			else
				return KStream.theEmptyStream;	
		} /* end of MatchSecondKeyword*/
		
		public Flowable BindSecondPairOperands(Compound exp
		,Frame cframe, Environment env,  Globals globals) 
		{ 
			// Requires exactly two operands: (Array t d) binds TypeSymbol to t and DimsSymbol to
			// d, while any other count yields theEmptyStream so the next pattern is tried.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding (new Binding(SymbolNames.TypeSymbol
					, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(SymbolNames.DimsSymbol
					, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;	
		}
		
		public Flowable MatchFirstKeyword(Sexp expr
		,Frame cframe, Environment env,  Globals globals) 
		{ 
			if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, SymbolNames.DotSymbol)) != null)
				return BindFirstPairOperands(((Compound)expr).cdr,cframe, env, globals);
			else
				return KStream.theEmptyStream;	
		} /* end of MatchFirstKeyword*/
		
		public Flowable BindFirstPairOperands(Compound exp
		,Frame cframe, Environment env,  Globals globals) 
		{ 
			// Same two-operand rule for the Dot form: the first operand goes to ExpSymbol, the
			// second to NameSymbol.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding (new Binding(SymbolNames.ExpSymbol
					, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(SymbolNames.NameSymbol
					, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;	
		}
		
		/// <summary>
		/// Form 1 binding needs one operand that is itself a two-operand Dot form.
		/// MatchOperandKeyword and BindSecondOperand repeat the shape of MatchFirstKeyword and
		/// BindFirstPairOperands.
		/// </summary>
		public Flowable BindSingleFormOperand(Compound exp, Environment env,  Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			// #(step 1)It extends the current environment only when the expression
			//          has exactly only one operand.
			if ((exp != Compound.nil) &&
				(exp.cdr == Compound.nil))
				return MatchOperandKeyword(exp.car,cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOperandKeyword(Sexp expr
		,Frame cframe, Environment env,  Globals globals) 
		{ 
			if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, SymbolNames.DotSymbol)) != null)
				return BindSecondOperand(((Compound)expr).cdr,cframe, env, globals);
			else
				return KStream.theEmptyStream;	
		} /* end of MatchOperandKeyword*/
		
		public Flowable BindSecondOperand(Compound exp
		,Frame cframe, Environment env,  Globals globals) 
		{ 
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding (new Binding(SymbolNames.ExpSymbol
					, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(SymbolNames.NameSymbol
					, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;	
		}
		
		/// <summary>
		/// Form 1 body: StringAppend applied to (PlIdAux applied to (exp), DotAtom, name), a flat
		/// three-element argument list.
		/// </summary>
		public Flowable ResolvePairedValues(Environment env,  Globals globals) => 
		
						env.lookupVariable (SymbolNames.StringAppendSymbol).apply(env.lookupVariable (SymbolNames.PlIdAuxSymbol).apply(env.lookupVariable (SymbolNames.ExpSymbol).cross(Compound.consFunc ,Compound.nil),null, globals).cross(Compound.consFunc ,((Sexp)LiteralAtoms.DotAtom)
			.cross(Compound.consFunc , env.lookupVariable(SymbolNames.NameSymbol)
					.cross(Compound.consFunc , Compound.nil))
			)
			,null, globals);
		
		/// <summary>
		/// Form 0 binding needs one operand that is an Id form with exactly one operand, which is
		/// bound to NameSymbol.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env,  Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			// #(step 1)It extends the current environment only when the expression
			//          has exactly only one operand.
			if ((exp != Compound.nil) &&
				(exp.cdr == Compound.nil))
				return MatchArgumentKeyword(exp.car,cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgumentKeyword(Sexp expr
		,Frame cframe, Environment env,  Globals globals) 
		{ 
			if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, SymbolNames.IdSymbol)) != null)
				return BindArgumentValue(((Compound)expr).cdr,cframe, env, globals);
			else
				return KStream.theEmptyStream;	
		} /* end of MatchArgumentKeyword*/
		
		public Flowable BindArgumentValue(Compound exp
		,Frame cframe, Environment env,  Globals globals) 
		{ 
			if ((exp != Compound.nil) &&
				(exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding (new Binding(SymbolNames.NameSymbol
					, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;	
		}
		
		/// <summary>
		/// Form 0 body returns the name inside the Id form.
		/// </summary>
		public Flowable ResolveArgument(Environment env,  Globals globals) => 
		
						env.lookupVariable(SymbolNames.NameSymbol);
		
		/// <summary>
		/// Callback used by GenericInternalFunction in CallX mode; labels 0, 1 and 2 stand for
		/// forms 0, 1 and 5. arg is one element of the flatmapped stream whose head is the bound
		/// frame, and state[0] carries the Globals given when the function was created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before the body runs, so that field is
					// overwritten by every call on any closure.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ResolveArgument(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ResolvePairedValues(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = LookupSegment(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}
	}
}
