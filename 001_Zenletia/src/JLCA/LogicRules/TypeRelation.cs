/*
 * Builds a pattern-matching type constructor and fills its environment with slots and closures.
 * Declare registers the VjReference type and binds a new TypeRelation to a functor, and the
 * constructor also binds VjReference to that instance. execbody defines the slots in a fixed order
 * through DefineRuleSet, DefineStorage and DefineIndex, then runs AddFact and binds further
 * closures. match accepts a two-element list, binds its first element to LeftSide, and keeps only
 * the frames where the second element passes the DollarThis or DollarSuper check, adding a Name
 * binding to each. call and ifmethod route the integer labels carried by helper functions and
 * promises back into these methods.
 */
namespace Zenletia.JLCA.LogicRules
{
	/// <summary>
	/// Type constructor that registers the type's slots and functions in the environment.
	/// </summary>
	public class TypeRelation : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		// <summary>
		// Declares the type and binds a new instance to the given functor.
		// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Declare(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// VjReference is declared as a type before the instance exists; the constructor then
			// also binds VjReference as a variable to the instance, so env holds both.
			env.declareType(SymbolCatalog.VjReference);
			// The stream returned by defineVariable for the functor binding is passed back as the
			// result of the declaration.
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new TypeRelation(env, globals));
		}
		
		/// <summary>
		/// Order matters: DefineRuleSet calls DefineStorage, which calls DefineIndex first, so Type
		/// and GetExpType exist before the storage slots, and those exist before
		/// VisualComponentPredicate and IsVisualComponent. Each forceAllSolutions drives a
		/// definition stream to completion before the next step runs.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(DefineRuleSet(env, globals)).forceAllSolutions();
			// After DotNameCorrection is bound, the next statement runs AddFact and flatmaps its
			// TRUE or FALSE through an ifinternalfunction whose labels 1670 and 1669 are the two
			// cases of ifmethod. The result is forced there, before SetContextClassification is
			// defined a second time below.
			env.defineVariable(SymbolCatalog.DotNameCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new IfClosure(3, env, globals));
			(AddFact(env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1670, 1669, this, env, globals)).forceAllSolutions();
			// These closures share env and globals and differ only in their integer index.
			env.defineVariable(SymbolCatalog.AppendNames, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpressionClosure(0, env, globals));
			env.defineVariable(SymbolCatalog.Clone, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpressionClosure(1, env, globals));
			// SetContextClassification was already defined as IfClosure(0) in DefineStorage; this
			// is a second definition of the same symbol.
			env.defineVariable(SymbolCatalog.SetContextClassification, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpressionClosure(2, env, globals));
			env.defineVariable(SymbolCatalog.CalcHandle, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpressionClosure(3, env, globals));
			env.defineVariable(SymbolCatalog.CalcType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure6(0, env, globals));
			env.defineVariable(SymbolCatalog.Trans, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure6(1, env, globals));
		}
		
		/// <summary>
		/// Needs LeftSide bound in env. Takes the head of that value and returns TRUE only when
		/// CheckIsType accepts it as a VjReference. In every other case it returns FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFact(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subgoal = env.lookupVariable(SymbolCatalog.LeftSide).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			// CheckIsType returns the nil frame on success and theEmptyStream on failure, so
			// comparing against theEmptyStream is the success test.
			if ((s = CheckIsType(subgoal, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead()));
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else if ((s = TryAddFrame(subgoal, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead()));
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe unchanged. From AddFact this is always PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAddFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Yields cframe when AMHelper.isType reports expr as a VjReference, and the empty stream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIsType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VjReference, expr, env, globals)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Runs DefineStorage first, then sets VisualComponentPredicate to
		/// InteropConstants.MinusOne before binding IsVisualComponent.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(DefineStorage(env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.VisualComponentPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)InteropConstants.MinusOne))).forceAllSolutions();
			// The stream from this last definition is the method's result, which execbody forces.
			return env.defineVariable(SymbolCatalog.IsVisualComponent, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new IfClosure(2, env, globals));
		}
		
		/// <summary>
		/// DefineIndex runs first. Handle, CompleteName, Parent, Path and FromUserPredicate start
		/// as Compound.nil. ContextClassification copies the current value of ExpressionName, and
		/// ParametersList is Segment applied to an empty list, so both ExpressionName and Segment
		/// must already resolve in env. Getter closures and the setter IfClosures 0 and 1 follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineStorage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(DefineIndex(env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Handle, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Parent, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Path, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.FromUserPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ContextClassification, env.lookupVariable(SymbolCatalog.ExpressionName)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ParametersList, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.GetHandle, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CombinationClosure(1, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.GetCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CombinationClosure(3, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.GetParent, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossProductClosure(0, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.GetPath, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossProductClosure(2, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.IsFromUser, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossProductClosure(4, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SetContextClassification, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new IfClosure(0, env, globals)))).forceAllSolutions();
			// Binding SetParametersList is the last step, and its stream is what DefineRuleSet
			// forces.
			return env.defineVariable(SymbolCatalog.SetParametersList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new IfClosure(1, env, globals));
		}
		
		/// <summary>
		/// Sets Type to Compound.nil, then binds its getter, GetExpType, as CombinationClosure(0).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineIndex(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			return env.defineVariable(SymbolCatalog.GetExpType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CombinationClosure(0, env, globals));
		}
		
		/// <summary>
		/// Accepts exactly two arguments. For (a b), LeftSide is bound to a and b goes on to
		/// ContinueWithFrame. For () or (a) the result is the empty stream, and (a b c) also fails
		/// because the tail after b is not nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each match starts from a fresh empty frame, so no bindings carry over between calls.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument is stored under LeftSide, which AddFact and ifmethod case
				// 1670 later look up.
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSide, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The remaining list must hold exactly one element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ContinueWithFrame(exp.car, bindings, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Collects the frames accepted by the DollarThis or DollarSuper check, then flatmaps each
		/// through call label 1, which binds Name to exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			s = InterleaveWithPromise(exp, cframe, env, globals);
			// State order exp, env, globals must match the casts in call case 1; the frame itself
			// arrives as arg.
			return s.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Extends the accepted frame with Name bound to the matched expression and returns it as a
		/// one-frame result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		
		/// <summary>
		/// Tries the DollarThis form now and interleaves its result with the DollarSuper check,
		/// which is passed as a promise with label 0 rather than computed here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the incoming frame for the promise, so the DollarSuper check starts from the
			// same bindings as the DollarThis check.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
			t = CheckHeadExpression(exp, cframe, env, globals);
			// State order exp, saveframe, env, globals must match the casts in call case 0.
			return t.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, saveframe, env, globals}));
		}
		
		/// <summary>
		/// Reached through call label 0 from the promise built in InterleaveWithPromise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckFunctorExpression(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is replaced by the helper's result; null means the form was not accepted,
			// otherwise the compound's cdr holds its arguments.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarSuper)) != null)
				return RequireEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an empty argument list: nil yields cframe, and any argument yields the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as CheckFunctorExpression, but tests DollarThis and applies RequireEmptyTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As with DollarSuper, a non-null result is treated as a compound whose cdr must be
			// nil.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarThis)) != null)
				return RequireEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same rule as RequireEmptyArgs: nil gives cframe, and anything else gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		// <summary>
		// Operation used to call specific handlers.
		// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Labels 0 and 1 match the GenericPromise and GenericInternalFunction objects built in
			// InterleaveWithPromise and ContinueWithFrame.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			switch (label)
			{
				case 0:
				{
					// Unpacks the four-element state of the promise to run the DollarSuper check.
					returnValue = CheckFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				}
				case 1:
				{
					// Here the frame is the stream element passed as arg, not taken from state.
					returnValue = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				}
			}
			// Any label other than 0 or 1 returns null.
			return returnValue;
		}
		
		// <summary>
		// used to call if handlers macro's
		// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Labels 1669 and 1670 are those given to the ifinternalfunction in execbody.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			switch (label)
			{
				case 1669:
				{
					// Label 1669 yields plain TRUE.
					returnValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;
				}
				case 1670:
				{
					// Builds a SetContextClassification call on the LeftSide value and applies it
					// to an argument list made by consing each value of TypeName onto nil.
					returnValue = (Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.SetContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide))).apply(env.lookupVariable(SymbolCatalog.TypeName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				break;
				}
			}
			// An unknown label returns null.
			return returnValue;
		}
		
		// <summary>
		// Creates a new object of type <code> TypeRelation </code>
		// </summary>
		public TypeRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(SymbolCatalog.DollarDot)
		{
			// Stores the environment and globals, and sets type, on members not declared in this
			// class.
			env = e;
			globals = g;
			type = SymbolCatalog.VjReference;
			// Binds VjReference to this instance in the given environment as part of construction.
			e.defineVariable(SymbolCatalog.VjReference, this);
		}
	}
}
