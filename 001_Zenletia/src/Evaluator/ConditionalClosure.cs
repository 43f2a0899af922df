/*
 * Rewrites a method definition held in environment variables into a new method expression,
 * building each part as s-expression streams from variables looked up in the environment. Evaluate
 * defines derived variables (NewMods, CbackHandle, CurrClassHandle, DontCallInitBlock), then
 * replaces DontCallInitBlock with the result of EvaluateIsSolvable and applies Segment to a list
 * built from S1, a conditional element and ModifyConstructors. SolveRules defines Params and
 * assembles the %method expression from ExpandAndRule for the arguments and ExpandRuleBody for the
 * body. The matching helpers share one shape: a Match method checks a functor through WfeHelper, a
 * Bind method adds a SegmentAtom binding to a frame, and the caller adjoins the first resulting
 * frame to env before reading the bound variable. Conditional parts are handed to
 * ifinternalfunction and GenericInternalFunction with numeric ids and this object, so the chosen
 * branch bodies run back on this instance.
 */
namespace Zenletia.Evaluator
{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SymbolCatalog;
	using Keywords = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.Keywords;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	public partial class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Seeds the environment, recomputes DontCallInitBlock, and returns Segment applied to a
		/// flat list. Each defineVariable result is forced before the next step, so later lookups
		/// see the new variables. NewMods starts as a copy of Mods, CbackHandle takes
		/// ComMsDllCallbackHandle, and CurrClassHandle is GetTypeHandle applied to a one-element
		/// list holding CurrentClassName. DontCallInitBlock is defined as FALSE first and replaced
		/// only after the BNeedsBasecall branch has been forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewModsSymbol, env.lookupVariable(SymbolCatalog.ModsSymbol))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CbackHandleSymbol, env.lookupVariable(SymbolCatalog.ComMsDllCallbackHandleSymbol))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CurrClassHandleSymbol, env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.DontCallInitBlockSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			// The result of this stream is dropped; the call is made only for what evaluating the
			// branch chosen by BNeedsBasecall does. Forcing it here makes that happen before
			// DontCallInitBlock is recomputed on the next line.
			env.lookupVariable(SymbolCatalog.BNeedsBasecallSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(248, 247, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).forceAllSolutions();
			// EvaluateIsSolvable yields TRUE only when the head of ConstructorCall is a
			// one-element segment holding a %call form whose match stream is not empty; every
			// other path returns FALSE. The new value is later read by ExpandRuleBody.
			env.setVariable(SymbolCatalog.DontCallInitBlockSymbol, EvaluateIsSolvable(env, globals)).forceAllSolutions();
			// These lookups capture the current values once, so the expression below uses the
			// streams as they stand after the definitions above.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = env.lookupVariable(SymbolCatalog.S1Symbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.LOAppend append = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isStaticClass = env.lookupVariable(SymbolCatalog.IsStaticClassSymbol);
			
			// Selects which delayed call GenericInternalFunction runs on this object. callArgs
			// passes env and globals, in that order, as that call's arguments.
			int callbackId = 29;
			ConditionalClosure self = this;
			object[] callArgs = new object[2];
			callArgs[0] = env;
			callArgs[1] = globals;
			// The argument to Segment is S1 appended to a cons of one conditional element onto the
			// ModifyConstructors result. The element comes from IsStaticClass, passed through
			// delayed call 29 and then through a branch chosen by ifinternalfunction.
			// ModifyConstructors receives the list (S2 TRUE), and appending to nil splices its
			// elements in rather than nesting them. For example, with S1 = (a b), a conditional
			// element c and a ModifyConstructors result (d e), Segment receives (a b c d e).
			return segment.apply(s1.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)append, isStaticClass.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callbackId, callArgs)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(262, 261, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.ModifyConstructorsSymbol).apply(env.lookupVariable(SymbolCatalog.S2Symbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Reduces a condition value. A symbolic argument is rejected with an exception, because
		/// only a constant can pick a branch. An argument equal to Globals.FALSE is replaced by a
		/// stream derived from IsJspClass. Any other constant, for example TRUE, is returned
		/// unchanged as a one-value result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			
			
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// IsJspClass is flatmapped through the branch pair 260 and 259. The resulting
				// stream is then passed through delayed call 28 below, with env and globals as its
				// arguments.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable jspClass = env.lookupVariable(SymbolCatalog.IsJspClassSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(260, 259, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
				
				int callbackId = 28;
				ConditionalClosure self = this;
				object[] callArgs = new object[2];
				callArgs[0] = env;
				callArgs[1] = globals;
				return jspClass.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callbackId, callArgs));
			}
			
			return arg;
		}
		
		/// <summary>
		/// Applies the same symbolic-argument guard as ReduceCondition, but with no branch.
		/// Globals.FALSE maps to Globals.FALSE, and any other constant is returned as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			
			
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			
			return arg;
		}
		
		/// <summary>
		/// First defines Params, then returns the %method expression. Params is built from the
		/// inside out. ConstructorParams is wrapped as a one-element list and passed to
		/// ToCallParam. Appending that result to nil splices its elements as the arguments of
		/// %param. The %param result is wrapped again as a single element and passed to Segment.
		/// The defineVariable result is forced, so Params exists before the %method expression is
		/// assembled.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ParamsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply(env.lookupVariable(SymbolCatalog.ToCallParamSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// The method is assembled from MethodName, a constructor name, the translated args,
			// the translated body, and then NewMods, ConstructorCall and EmbeddedComments appended
			// in that order. The constructor name is MethodName passed through RenameIfNeeded with
			// CurrentClassName, NameSeparator and MethodName joined by StringAppend and the handle
			// m7970 (0), the same call as the other branch (ConditionalClosure 262).
			return env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolCatalog.MethodNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.ConstructorNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.NameSeparator).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.MethodNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m7970).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ExpandAndRule(env, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ExpandRuleBody(env, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.NewModsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.ConstructorCallSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.EmbeddedCommentsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Builds the new method body from the head of Block. If that head is a (%seq ...) form,
		/// Stats is bound to its statements and the result is a new %seq. Its elements are first
		/// whatever the DontCallInitBlock chain yields, then the original statements. For example,
		/// a head of (%seq s1 s2) gives Stats = (s1 s2) and a result of (%seq prefix... s1 s2). If
		/// the head does not match, the second branch returns Block itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.BlockSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match is a stream that is not theEmptyStream. Only its first element, the frame
			// built by BindSegment2, is used.
			if ((match = MatchRuleExpression(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the frame makes Stats visible to the lookups below. The env
				// reassignment is local, so the caller's environment is not changed.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// DontCallInitBlock passes through three chained branch pairs (254/253, 256/255,
				// 258/257), each fed the previous result. Appending that stream to Stats, and
				// Stats to nil, splices both as flat elements into the arguments of %seq.
				return env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.DontCallInitBlockSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(254, 253, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(256, 255, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(258, 257, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.StatsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((match = KeepFrame(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// Returns the whole Block value, not only the head that was tested.
				return env.lookupVariable(SymbolCatalog.BlockSymbol);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher that accepts any expression and returns the frame it was given. Its
		/// caller passes PairFrame.nil, so this branch adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not headed by %seq. Otherwise its
		/// result is treated as a Compound whose cdr is the argument list after %seq. A failed
		/// check returns theEmptyStream, which ExpandRuleBody reads as "no match".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.PercentSeqSymbol)) != null)
				return ExtendRuleFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the same argument list as both exp and iseg. BindSegment2 reads only exp, so the
		/// binding covers the whole list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendRuleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Returns the frame extended with Stats bound to a SegmentAtom that runs from exp to nil,
		/// meaning every remaining element of the %seq. For (%seq s1 s2), Stats holds the segment
		/// (s1 s2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StatsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Builds the new argument list from the head of Args. If that head is a (%args ...) form,
		/// Vars is bound to its arguments and the result is %args applied to the ConstructorParams
		/// elements followed by the Vars elements. For example, ConstructorParams (p q) and a head
		/// of (%args x y) give (%args p q x y). If the head does not match, the result is %args of
		/// ConstructorParams alone.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAndRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.ArgsSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame of the match stream is adjoined, so Vars is visible to the
			// lookup in the returned expression.
			if ((match = MatchAndExpression(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				return env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.VarsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((match = KeepAndFrame(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// In this fallback branch ConstructorParams is appended to nil, so its elements
				// become the only arguments of %args.
				return env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher for ExpandAndRule. It returns the given frame unchanged, so the
		/// fallback branch adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepAndFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matches only an expression headed by %args and hands its argument list to
		/// ExtendAndFrame. Any other expression yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.PercentArgsSymbol)) != null)
				return ExtendAndFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the argument list as both segment arguments. BindAndSegment binds from exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendAndFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAndSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Vars to a SegmentAtom covering every element of exp, up to nil. The returned frame
		/// is what ExpandAndRule adjoins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VarsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Decides the new DontCallInitBlock value from the head of ConstructorCall. The result is
		/// TRUE exactly when MatchSegmentAtom yields a stream that is not empty. Both later paths
		/// return FALSE, so any head that is not a segment, or that fails the nested %call and %id
		/// checks, gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIsSolvable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.ConstructorCallSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((match = MatchSegmentAtom(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The env reassignment is local to this method, so the caller's environment is
				// unchanged.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else if ((match = KeepNotFrame(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback for EvaluateIsSolvable. It returns the given frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepNotFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Only a SegmentAtom head can match. Its segmentValue, the list of elements it covers, is
		/// then checked for length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one element, meaning a list that is not nil and whose cdr is nil. For
		/// example, (x) goes on to the %call check, while () and (x y) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchNotExpression(exp.car, cframe, env, globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The single element must be a form headed by %call. Its arguments, the cdr after %call,
		/// go to ExpandAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.PercentCallSymbol)) != null)
				return ExpandAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first %call argument as an %id form. Each resulting frame is passed to
		/// delayed call 27 together with the remaining arguments (exp.cdr), env and globals, in
		/// that order. A %call with no arguments gives theEmptyStream here, so EvaluateIsSolvable
		/// returns FALSE for it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = MatchOrExpression(exp.car, cframe, env, globals);
				
				int callbackId = 27;
				ConditionalClosure self = this;
				object[] callArgs = new object[3];
				callArgs[0] = exp.cdr;
				callArgs[1] = env;
				callArgs[2] = globals;
				return matched.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callbackId, callArgs));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the list as both segment arguments. BindOrSegment binds from exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendAlternativeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOrSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom covering every element of exp, up to nil, and returns the
		/// extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only a form headed by %id and hands its arguments, the cdr after %id, to
		/// ExtractFrameIfMatches. Any other first argument of %call yields theEmptyStream, which
		/// ends the match in ExpandAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.PercentIdSymbol)) != null)
				return ExtractFrameIfMatches(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
