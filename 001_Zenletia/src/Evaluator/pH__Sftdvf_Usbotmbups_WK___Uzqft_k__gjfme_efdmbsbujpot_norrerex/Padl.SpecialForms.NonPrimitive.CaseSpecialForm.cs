/*
 * Rewrites a field declaration held in the environment's variables. TranslateFieldDeclaration runs
 * a fixed sequence of steps that define or update shared environment variables (NewName,
 * TempJspFieldsContainer, OuterLocalVars, Result and others), then hands the stored Result to
 * ProcessResult. The matcher methods take an expression and return either a frame of new bindings
 * or KStream.theEmptyStream; callers adjoin a returned frame to the environment before reading its
 * bindings. When the result is a two-argument %FieldDecl form that passes the OuterLocalVars
 * guard, AppendInstanceBlock moves its initializer into InstanceBlocks and returns a %FieldDecl
 * form holding only the name. ConvertUnparenthesizedX picks one of three rewrites of X, in the
 * same first-match order.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public partial class AssertSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches a list of exactly two elements, binding TlSymbol to the first and TypeSymbol to
		/// the second in a new frame. The frame itself is returned as the match result, and
		/// KStream.theEmptyStream signals no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTlAndType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts from PairFrame.nil and gains one binding per matched element, so a
			// successful match yields a frame with exactly two bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the length is tested, not the contents. For example, (t int) binds Tl to t and
			// Type to int, while () or (t int x) returns the empty stream without binding
			// anything.
			if (exp.Length() == 2)
			{
				theFrame = theFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TlSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				theFrame = theFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return theFrame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The steps run in source order, and later code depends on earlier definitions. NewName is
		/// read by TranslateInitializer, OuterLocalVars is reset here before TestOuterLocalVars
		/// reads it, and Result is defined just before ProcessResult looks it up. Reordering these
		/// lines changes which values those lookups see. Each statement is ended with
		/// forceAllSolutions so that its stream is driven before the next statement runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFieldDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.NewNameSymbol, env.lookupVariable(SymbolRegistry.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.ExpressionNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.CurrentClassNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)JavaTypeNames.Dot).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.NameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)JavaTypeNames.Zero).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.TempSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// Builds the argument list for Segment from the container's current elements followed
			// by one new element: the result of Items applied to the Type, Name and Dimensions
			// values, in that order. The Segment result then replaces the container's value, so
			// each call adds the field's entry after any entries already present.
			env.setVariable(SymbolRegistry.TempJspFieldsContainerSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.TempJspFieldsContainerSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolRegistry.ItemsSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.NameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.DimensionsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// The InsideFunction value is fed through three chained ifinternalfunction steps, each
			// built with this, env and globals, so every step can read and change the same
			// environment. The numeric pairs are passed as they are and select the work each step
			// does.
			env.lookupVariable(SymbolRegistry.InsideFunctionSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(824, 823, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(826, 825, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(828, 827, this, env, globals)).forceAllSolutions();
			// A second, separate pass over the InsideFunction value with a single conditional
			// step. It is kept apart from the chain above, so it receives the original
			// InsideFunction value rather than the output of the third step.
			env.lookupVariable(SymbolRegistry.InsideFunctionSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(834, 833, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.CallbackNewNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// A compound whose head is GetHandleSymbol and whose argument list is empty is passed,
			// together with the Type value, to MUtils.theexecuting. The callable that comes back
			// is applied with no arguments. Its result and the DllCallbackHandle value become the
			// two arguments to Inherits, and the Inherits result then drives one conditional step.
			env.lookupVariable(SymbolRegistry.InheritsSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.GetHandleSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolRegistry.TypeSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.DllCallbackHandleSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(836, 835, this, env, globals)).forceAllSolutions();
			// OuterLocalVars is reset to Globals.FALSE before the steps that follow, so the value
			// that TestOuterLocalVars later reads comes only from the work done for this
			// declaration.
			env.setVariable(SymbolRegistry.OuterLocalVarsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// The HasStaticModifier value first passes through the GenericInternalFunction entry
			// with index 3 on this instance, which receives env and globals as its arguments. Two
			// conditional steps follow in a chain.
			env.lookupVariable(SymbolRegistry.HasStaticModifierSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[]{env, globals})).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(862, 861, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(864, 863, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.TempInsideVisualClassSymbol, ComputeTempInsideVisualClass(env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(866, 865, this, env, globals)))).forceAllSolutions();
			// EmptySegmentPredicate is applied to the single argument InitializerOpt. Its result
			// selects, through three chained conditional steps, the work done before the
			// initializer is translated.
			env.lookupVariable(SymbolRegistry.EmptySegmentPredicateSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(906, 905, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(908, 907, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(910, 909, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.ResultSymbol, TranslateInitializer(env, globals))).forceAllSolutions();
			// The return value comes from ProcessResult, which reads the Result variable defined
			// on the line above rather than receiving it as a parameter.
			return ProcessResult(env, globals);
		}
		
		/// <summary>
		/// Chooses what to return for the translated Result by trying two matchers in order. The
		/// first match wins, and Globals.FALSE is returned only when both yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the Result stream is examined; any further elements are
			// ignored here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = env.lookupVariable(SymbolRegistry.ResultSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first case is a %FieldDecl form whose arguments pass MatchFieldDecl and its
			// guard. The head of the returned stream is the frame holding AName and Initializer,
			// and it is adjoined so that AppendInstanceBlock can look both of them up.
			if ((matchresult = MatchFieldDecl(y, theFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return AppendInstanceBlock(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
			else if ((matchresult = BindX(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// BindX applies no test and only binds X to y, so this branch is the fallback.
				// After the frame is adjoined, the X lookup hands back y unchanged.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.XSymbol);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Binds XSymbol to expr in the given frame and returns that frame. No structure is
		/// checked, so this is a catch-all match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression is stored as-is, without copying or evaluation, so a later X lookup
			// sees exactly the value that was matched.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
			return cframe;
		}
		
		/// <summary>
		/// Expects AName and Initializer to be bound in env, as done by MatchFieldDecl. It moves
		/// the initializer into InstanceBlocks and returns a field declaration that holds only the
		/// name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendInstanceBlock(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The appended block is %Equals applied to two arguments: %Id of AName, and the
			// Initializer. For example, with AName n and Initializer e, InstanceBlocks gains
			// %Equals(%Id(n), e) after its existing blocks, and Segment rebuilds the whole list.
			env.setVariable(SymbolRegistry.InstanceBlocksSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.InstanceBlocksSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolRegistry.PercentEqualsSymbol).apply(env.lookupVariable(SymbolRegistry.PercentIdSymbol).apply(env.lookupVariable(SymbolRegistry.ANameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.InitializerSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// Rebuilds %FieldDecl with the single argument AName. Continuing the example,
			// (%FieldDecl n e) becomes (%FieldDecl n), and e survives only in the instance block
			// appended above.
			return env.lookupVariable(SymbolRegistry.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolRegistry.ANameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Matches an expression whose functor is PercentFieldDeclSymbol and passes its argument
		/// list, the cdr, to MatchFieldDeclArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null return from wfeFunctorCheckExpression means the functor matched. That
			// value is then treated as a Compound whose car is the functor and whose cdr is the
			// argument list. A null return ends the match with the empty stream.
			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.PercentFieldDeclSymbol)) != null)
				return MatchFieldDeclArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments: the first is bound to AName, and the second is handed to
		/// BindInitializer and then checked by the guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list fails immediately, before any binding is made.
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ANameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// After the name has been consumed, exactly one element must remain. For example, (n
			// e) matches, while (n) and (n e f) return the empty stream even though AName was
			// already added to the local frame.
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return CheckFieldDeclGuard(BindInitializer(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters the binding frame from BindInitializer through TestOuterLocalVars. A failed
		/// binding passes through as the empty stream, and a successful one is kept only where the
		/// test does not yield Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFieldDeclGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// matchresult is compared to theEmptyStream by reference, the same way the matchers
			// report failure.
			bool getterevalassnToReducedPoweredDesugaringeffectParam = (matchresult == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (getterevalassnToReducedPoweredDesugaringeffectParam)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
				// The test runs in env extended by the match frame, so the conditional step can
				// see AName and Initializer as well as OuterLocalVars.
				f = TestOuterLocalVars(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				
				// There are three outcomes. An empty test result rejects the match. A singleton
				// result keeps the frame unless it is Globals.FALSE, which is compared by
				// reference. Any other result is handled lazily by the flatmap below.
				bool getterIfExpr = (f == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (getterIfExpr)
					f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (f.isSingletonStream())
					if (f != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						f = matchresult;
					else
						f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					// For a test that yields several results, each one is passed to the
					// GenericInternalFunction entry with index 10 on this instance, with
					// matchresult as the only stored argument, so each result can be paired with
					// the same binding frame.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = f;
					AssertSpecialForm owner = this;
					object[] arguments = new object[]{matchresult};
					Zenletia.Kablok.Runtime.utils.GenericInternalFunction callback = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)owner, 10, arguments);
					result = source.flatmap(callback);
					f = result;
				}
				return f;
			}
		}
		
		/// <summary>
		/// Runs the OuterLocalVars value, which TranslateFieldDeclaration resets to FALSE before
		/// its later steps, through one conditional step in the given environment.
		/// CheckFieldDeclGuard interprets the resulting stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestOuterLocalVars(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return env.lookupVariable(SymbolRegistry.OuterLocalVarsSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(918, 917, this, env, globals));}
		/// <summary>
		/// Adds the Initializer binding to the frame that already holds AName and returns the
		/// extended frame. No test is applied, so this step never rejects a match on its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInitializer(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.InitializerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Produces the value stored in Result from the head of InitializerOpt, trying three
		/// matchers in order: MatchOptionalSegment, then MatchSegmentOperand, then IgnoreFrame.
		/// Globals.FALSE is returned only when all three yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateInitializer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in ProcessResult, only the first element of the looked-up stream is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each successful match adjoins the head of its result stream, which is its binding
			// frame, before the branch's work, so the called methods can look up whatever the
			// matcher bound.
			if ((matchresult = MatchOptionalSegment(y, theFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return EvaluateForallRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
			else if ((matchresult = MatchSegmentOperand(y, theFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				return ApplyRuleBody(env, globals);
			}
			else if ((matchresult = IgnoreFrame(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				// Builds the arguments to %FieldDecl as the NewName value followed by every
				// element of the MapSegment result; appendFunc with nil splices that list in
				// rather than nesting it. MapSegment receives a new AssertSpecialForm closure,
				// built with 3, env and globals, together with the InitializerOpt value.
				return env.lookupVariable(SymbolRegistry.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolRegistry.NewNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AssertSpecialForm(3, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Matches a list of exactly one element and binds X to that element. For example, (e)
		/// yields a frame with X bound to e, while () and (e f) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleX(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length test relies on nil being a single shared value compared by reference, so
			// a one-element list is one whose cdr is that nil.
			if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				theFrame = theFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return theFrame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Delegates to ConvertUnparenthesizedX with the same environment, so both give the same
		/// result for the same X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return ConvertUnparenthesizedX(env, globals);}
		/// <summary>
		/// Rewrites X after RemoveParen has been applied to it, choosing the first of three
		/// matchers that succeeds. Globals.FALSE is returned when none of them match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertUnparenthesizedX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the RemoveParen result is matched. Later branches still look up X,
			// not this stripped value.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp x = env.lookupVariable(SymbolRegistry.RemoveParenSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// In every branch, lookups happen after the matcher's frame has been adjoined, so they
			// see whatever that matcher bound.
			if ((matchresult = InterleaveWithPromise(x, theFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((matchresult = MatchTailFunctor(x, theFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				// Builds %Cast with two arguments: Arrow applied to GetType of X, and %This called
				// with no arguments. Each inner call receives a one-element list.
				return env.lookupVariable(SymbolRegistry.PercentCastSymbol).apply(env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.GetTypeSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.PercentThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((matchresult = PassThroughFrame3(x, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				// ForceType receives the Type value and the X value as its two arguments, in that
				// order.
				return env.lookupVariable(SymbolRegistry.ForceTypeSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.XSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
	}
}
