/*
 * Rewrites array-creation forms through four rule closures, chosen by the id given to the
 * constructor. Closure 3 takes only the target language and either passes a one-magnitude C#
 * creation to Trans or hoists the creation into a temporary. Closure 2 takes the language and an
 * array reference and answers the %new-array that replaces the creation. Closures 0 and 1 take an
 * array reference and magnitudes and answer one %redim. apply matches the arguments into a new
 * frame, adjoins it to the closure's environment and runs the body; ifmethod and call hold the
 * branches and continuations, keyed by integer labels, that the bodies pass to flatmap. The bodies
 * share state through environment variables such as Result, PostStatements2, InsideFunction,
 * BlockNewArrays and InsideFlowControlStatement, and every flag they override is saved first and
 * restored afterwards, so each save must stay paired with its restore.
 */
namespace Zenletia.JLCA.LogicRules {
	public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		#region Methods

		/// <summary>
		/// Runs the branch bodies for ifinternalfunction continuations. The first label given to an
		/// ifinternalfunction runs when the tested value is true and the second runs when it is
		/// false: AddRedim passes (1818,1817), and 1817 is the branch taken outside C#, and every
		/// pair below reads consistently with that order. Labels come in pairs for each test, so
		/// adding a test means adding two labels that no other test in this class uses.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
			// 1813 and 1814 follow EvaluateQuery's second test. 1814 runs only when the array has
			// one magnitude and the language is C#, and 1813 runs in every other case.
			case 1813: 
				result = ExpandAndSolve(env, globals);
				break;

			// One magnitude under C#: Trans is applied to the language symbol and an empty list,
			// so no temporary, declaration or post-statement is built.
			case 1814: 
				result = env.lookupVariable(SymbolCatalog.Trans).apply(env.lookupVariable(SymbolCatalog.TlSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
				break;

			// More than one magnitude: the condition is FALSE outright, so the C# comparison is
			// never made and 1813 follows.
			case 1811: 
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

			// One magnitude: the outcome of the next test depends only on whether TlSymbol equals
			// CSharp.
			case 1812: 
				result = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.TlSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.CSharp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
				break;

			// Inside a function (1808 produced FALSE), the temporary's declaration gets no
			// modifiers.
			case 1809: 
				result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				break;

			// Outside a function, the modifiers are a one-element segment holding the $private
			// form. The appendFunc in FirstSolutionOrFalse splices that segment into the
			// $modifiers arguments.
			case 1810: 
				result = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DollarPrivate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				break;

			// 1807 and 1808 invert InsideFunction. A TRUE InsideFunction yields FALSE, which leads
			// to 1809 (no modifiers); a FALSE InsideFunction yields TRUE, which leads to 1810
			// ($private).
			case 1807: 
				result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

			case 1808: 
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

			// These post-statements cannot follow the current statement. In a static scope they go
			// through ProcessQueue (1802); otherwise the InsideInterface test chooses between the
			// interface initializer and the instance blocks.
			case 1805: 
				result = env.lookupVariable(SymbolCatalog.InsideStaticScope).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1802,1801,this,env,globals));
				break;

			// Taken when the reduced placement condition is TRUE. PostStatements2 is spliced into
			// an AddPostStats message to StatementsControl, so its statements are placed after the
			// statement being rewritten.
			case 1806: 
				result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AddPostStats,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PostStatements2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				break;

			// Used by ReduceCondition outside a function. A BlockNewArrays value equal to zero
			// gives FALSE (1804), and any other count gives TRUE (1803).
			case 1803: 
				result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				break;

			case 1804: 
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				break;

			// Not in a static scope: InsideInterface chooses 1800 (InterfaceInit) when true and
			// 1799 (InstanceBlocks) when false.
			case 1801: 
				result = env.lookupVariable(SymbolCatalog.InsideInterface).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1800,1799,this,env,globals));
				break;

			// Static scope: ProcessQueue moves the initializer expression itself into StaticBlocks
			// and then leaves Result as ().
			case 1802: 
				result = ProcessQueue(env,globals);
				break;

			// The instance blocks receive only the post-statements. Result keeps the %new-array
			// expression, unlike the static case, where the assignment itself is moved.
			case 1799: 
				result = env.setVariable(SymbolCatalog.InstanceBlocks,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.InstanceBlocks).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.PostStatements2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
				break;

			case 1800: 
				result = env.setVariable(SymbolCatalog.InterfaceInit,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.InterfaceInit).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.PostStatements2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
				break;

			// More than one magnitude: ExpandTemplate builds the statements that size the inner
			// arrays.
			case 1797: 
				result = ExpandTemplate(env,globals);
				break;

			// One magnitude needs no inner sizing, so the post-statements start as an empty
			// segment.
			case 1798: 
				result = env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
				break;

			case 1817: 
				// get-redim answers a segment of one (%redim REF SIZE) for the first magnitude; it
				// goes ahead of the post-statements, which size the inner arrays.
				result = env.setVariable(SymbolCatalog.PostStatements2,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.GetRedim).apply(env.lookupVariable(SymbolCatalog.ArrayRef).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Magnitudes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.NExtraDimensions).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.PostStatements2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
				break;

			// Under C#, no %redim is added, and PostStatements2 keeps exactly what BuildExpansion
			// put in it.
			case 1818: 
				result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				break;

			// Chooses the size for CollectResults. A string magnitude becomes a %id form (1796),
			// and any other magnitude is rewritten through Arrow (1795).
			case 1795: 
				result = env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.FirstMag).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				break;

			case 1796: 
				result = env.lookupVariable(SymbolCatalog.PercentId).apply(env.lookupVariable(SymbolCatalog.FirstMag).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				break;
			}
			return result;
		}

		/// <summary>
		/// Pattern for closure 3. It matches only a one-element argument list and binds TlSymbol to
		/// that element. An empty list, or a list of two or more elements, gives the empty stream,
		/// which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TlSymbol,exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 3. ArrayType and NewVar are defined as () in this call's frame, so the
		/// setVariable calls in ExpandAndSolve find a binding here. The chained tests reach 1814
		/// only when SegmentRest of Magnitudes is empty and TlSymbol equals CSharp. For example,
		/// Magnitudes (n) under C# goes to Trans, while (n m) in any language, or (n) outside C#,
		/// goes to ExpandAndSolve.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ArrayType,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.NewVar,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.EmptySegmentPredicate).apply(env.lookupVariable(SymbolCatalog.SegmentRest).apply(env.lookupVariable(SymbolCatalog.Magnitudes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1812,1811,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1814,1813,this,env,globals)));
		}

		/// <summary>
		/// Replaces the creation with a temporary. It declares the temporary as a $fields-decl of
		/// type ArrayType, adds that declaration as pre-statements through StatementsControl, and
		/// answers the temporary, rewritten by Arrow, in place of the creation form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAndSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			// The rank is the count of magnitudes plus NExtraDimensions. For example, Magnitudes
			// (3 4) with NExtraDimensions 1 gives $array(AType, 3).
			env.setVariable(SymbolCatalog.ArrayType,env.lookupVariable(SymbolCatalog.DollarArray).apply(env.lookupVariable(SymbolCatalog.AType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Plus).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Magnitudes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.NExtraDimensions).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			// NewVar is the temporary that GetNewVar makes from TmpArrayName. FirstSolutionOrFalse
			// reads both ArrayType and NewVar, so these two assignments must run before it.
			env.setVariable(SymbolCatalog.NewVar,env.lookupVariable(SymbolCatalog.GetNewVar).apply(InteropConstants.TmpArrayName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.OldInsideFlowControlStatement,env.lookupVariable(SymbolCatalog.InsideFlowControlStatement)))).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFlowControlStatement,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// FirstSolutionOrFalse runs inside the window where InsideFlowControlStatement is
			// FALSE. Its answer, the Stats segment or FALSE, is spliced by appendFunc into the
			// AddPreStats message, so each statement of the declaration becomes one pre-statement.
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AddPreStats,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolCatalog.StatementsControl)).apply(FirstSolutionOrFalse(env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFlowControlStatement,env.lookupVariable(SymbolCatalog.OldInsideFlowControlStatement)).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.NewVar).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
		}

		/// <summary>
		/// Builds $block($fields-decl(modifiers, ArrayType, $field-decl(Name of NewVar, Zero,
		/// Self))) and rewrites it with Arrow. It then matches only the head of the result against
		/// (%seq ...). On a match, the sequence's arguments are bound to Stats and returned;
		/// otherwise the answer is FALSE. Later solutions of the Arrow stream are never examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstSolutionOrFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			// The modifier segment comes from the InsideFunction chain 1807 to 1810: it is empty
			// inside a function and holds one $private form outside one.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cframes = (env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.DollarBlock).apply(env.lookupVariable(SymbolCatalog.DollarFieldsDecl).apply(env.lookupVariable(SymbolCatalog.DollarModifiers).apply(env.lookupVariable(SymbolCatalog.InsideFunction).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1808,1807,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1810,1809,this,env,globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.ArrayType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.DollarFieldDecl).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.Name,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolCatalog.NewVar)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,InteropConstants.Zero.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Self).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchHead returns the empty stream unless the head is a %seq form. Its frame carries
			// the Stats binding, which must be adjoined before Stats can be looked up.
			if (((object)(result = MatchHead(cframes,iframe,env,globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(result.getHead())));
				return (env.lookupVariable(SymbolCatalog.Stats));
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Succeeds only when exp has the %seq functor. wfeFunctorCheckExpression answers null
		/// otherwise; on a match, the arguments of the compound go on to MatchTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentSeq))) != (null)) {
				return MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds Stats to a SegmentAtom over every argument of the %seq form. It never fails, so an
		/// empty (%seq) yields an empty Stats segment rather than FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stats,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Pattern for closure 2. The argument list must have exactly two elements, bound in order:
		/// (L R) binds TlSymbol to L and ArrayRef to R. Any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length()) == (2)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TlSymbol,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 2. It answers the %new-array that replaces the creation and, as a side
		/// effect, places the statements that size the inner arrays, plus the first-dimension
		/// %redim outside C#, where they will run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.TempInsideFunc,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ResultStat,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.PostStatements,(env.lookupVariable(SymbolCatalog.EmptySegmentPredicate).apply(env.lookupVariable(SymbolCatalog.SegmentRest).apply(env.lookupVariable(SymbolCatalog.Magnitudes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1798,1797,this,env,globals)))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.PostStatements2,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Result,BuildExpansion(env,globals)))).forceAllSolutions();
			// Outside C# the grammar rules take the %new-array out of the assignment or the
			// declaration that holds it, and the array is sized by a ReDim instead (label 1817).
			AddRedim(env,globals).forceAllSolutions();
			// Placement step. ReduceCondition (call label 5) turns InsideFunction into a constant.
			// On TRUE, 1806 adds PostStatements2 after the current statement; on FALSE, 1805 sends
			// it to the static, interface or instance blocks. For example, at class level with
			// BlockNewArrays 0, InsideFunction FALSE stays FALSE and 1805 follows.
			env.lookupVariable(SymbolCatalog.InsideFunction).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
					this,5,
					new object[] {env,globals}
				)
			)
			.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1806,1805,this,env,globals)).forceAllSolutions();
			// In a static scope, ProcessQueue has already set Result to (), so the caller gets ()
			// and the creation survives only inside StaticBlocks.
			return env.lookupVariable(SymbolCatalog.Result);
		}

		/// <summary>
		/// get-redim, the message this type defines beside array-init and that nothing sent: the
		/// grammar rules drop (%= X (%new-array ...)) and the %new-array initializer of a
		/// %field-decl under vb7, the only %redim the program builds is get-redim's, and ArrayRef,
		/// which the C# path leaves () for one magnitude, is always a variable here (EvaluateQuery
		/// gives a new array outside C# a temporary). It takes array-init's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRedim(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.TlSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.CSharp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1818,1817,this,env,globals));
		}

		/// <summary>
		/// Turns InsideFunction into the constant that decides placement. Any constant other than
		/// FALSE passes through unchanged. FALSE is replaced by the BlockNewArrays test
		/// (1803/1804), whose value ReduceIfConstant then checks. A value that is still symbolic
		/// throws UnknownErrorException, so no placement is ever chosen from an unknown value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (((object)(arg)) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
				// For example, FALSE with BlockNewArrays 0 gives FALSE, which leads to 1805. FALSE
				// with BlockNewArrays 2 gives TRUE, so the post-statements stay in the current
				// block through 1806.
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.BlockNewArrays).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,InteropConstants.Zero.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1804,1803,this,env,globals)).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
					this,4,
					new object[] {env,globals}
				)
			);
			}
			return arg;
		}

		/// <summary>
		/// Continuation label 4. It throws the same UnknownErrorException when the value is
		/// symbolic and otherwise answers the value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (((object)(arg)) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}

		/// <summary>
		/// Static-scope placement. StepQueue first adds a warning pre-statement when there are
		/// post-statements. Result then becomes (%assign ArrayRef Result), and StaticBlocks gets
		/// that assignment followed by PostStatements2. For example, reference x with
		/// post-statements (s1 s2) appends (%assign x Result) s1 s2, where Result is the
		/// %new-array.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessQueue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			StepQueue(env,globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.PercentAssign).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.ArrayRef).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.StaticBlocks,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.StaticBlocks).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.PostStatements2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
			// Clearing Result must come after the two statements above that read it; ExpandRule
			// then answers ().
			return (env.setVariable(SymbolCatalog.Result,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		}

		/// <summary>
		/// Looks only at the head of PostStatements2. An empty segment needs nothing and answers
		/// (). Any other value adds a PrintWarning pre-statement built from LogInitExpMoved1005,
		/// the Name of ArrayRef, StaticMethodKeyword and CurrentClassName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StepQueue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.PostStatements2).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchEmptySegment is tried first, and PassThroughFrame hands back the frame it is
			// given for any expression. The order of the two tests is therefore what keeps the
			// empty case from warning.
			if (((object)(result = MatchEmptySegment(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(result.getHead())));
				return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			if (((object)(result = PassThroughFrame(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(result.getHead())));
				return (Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AddPreStats,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogInitExpMoved1005).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.Name,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolCatalog.ArrayRef)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,InteropConstants.StaticMethodKeyword.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.CurrentClassName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			return cframe;
		}

		/// <summary>
		/// Matches only a SegmentAtom with no elements. A non-empty segment, or any Sexp that is
		/// not a segment, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((!((expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))) || (!(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(expr)).isEmpty())))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Builds %new-array(AType, first magnitude, NExtraDimensions + count - 1), with each part
		/// rewritten by Arrow. Only the first magnitude is sized here; the others count as extra
		/// unsized dimensions for the post-statements to fill. For example, Magnitudes (3 4 5) with
		/// NExtraDimensions 0 gives %new-array(AType, 3, 2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// PostStatements2 starts as a copy of the PostStatements that ExpandRule computed.
			// AddRedim and the placement steps extend this copy, never PostStatements.
			env.setVariable(SymbolCatalog.PostStatements2,env.lookupVariable(SymbolCatalog.PostStatements)).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.PercentNewArray).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.AType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Magnitudes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Plus).apply(env.lookupVariable(SymbolCatalog.NExtraDimensions).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Minus).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Magnitudes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,InteropConstants.One.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
		}

		/// <summary>
		/// Builds, inside a new statement block, the statements that size the magnitudes after the
		/// first. array-init(ArrayRef, magnitudes..., NExtraDimensions) is rewritten with Arrow
		/// while InsideFunction is TRUE and BlockNewArrays is raised by one. A nested ExpandRule
		/// run during that rewrite therefore reduces its condition to TRUE and adds its
		/// post-statements through 1806.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.InitNewBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).forceAllSolutions();
			// TempInsideFunc keeps the caller's InsideFunction so that it can be restored after
			// the rewrite; ExpandRule defines TempInsideFunc in its own frame.
			env.setVariable(SymbolCatalog.TempInsideFunc,env.lookupVariable(SymbolCatalog.InsideFunction)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFunction,Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			// BlockNewArrays is raised before the rewrite and lowered after it, so its value
			// returns to where it was once the inner sizing is built.
			env.setVariable(SymbolCatalog.BlockNewArrays,env.lookupVariable(SymbolCatalog.Plus).apply(env.lookupVariable(SymbolCatalog.BlockNewArrays).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,InteropConstants.One.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.ResultStat,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.ArrayInit).apply(env.lookupVariable(SymbolCatalog.ArrayRef).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Magnitudes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.NExtraDimensions).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.BlockNewArrays,env.lookupVariable(SymbolCatalog.Minus).apply(env.lookupVariable(SymbolCatalog.BlockNewArrays).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,InteropConstants.One.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFunction,env.lookupVariable(SymbolCatalog.TempInsideFunc)).forceAllSolutions();
			env.setVariable(SymbolCatalog.ResultStat,Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.ApplyChanges,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.ResultStat).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.CloseBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.ResultStat));
		}

		/// <summary>
		/// Pattern for closure 1, matching (ARRAYREF ($call ...) REST...). ArrayRef is bound to the
		/// first argument. The second argument must carry the $call functor; Elems is then bound to
		/// its arguments, FirstMag to the whole $call form and Rest to the arguments that remain.
		/// Fewer than two arguments, or a second argument that is not a $call, gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef,exp.car));
				exp = exp.cdr;
			}
 else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// MatchRestElement and then BindRestSegment (call label 2) extend the same frame
				// through flatmap. The state array carries exp.cdr so that Rest can be bound after
				// the $call form.
				return MatchRestElement(exp.car,cframe,env,globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
						this,2,
						new object[] {exp.cdr,env,globals}));
			}
 else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentFrame(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// The exp given to BindSymbolFrame (call label 1) is this method's own parameter, not the
		/// value MatchElement reassigns, so FirstMag holds the whole $call form rather than just
		/// its arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable postResult = null;
			postResult = MatchElement(exp,cframe,env,globals);
			return postResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
					this,1,
					new object[] {exp,env,globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstMag,exp));
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression answers null when exp lacks the $call functor. On a match,
		/// Elems is bound to the call's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DollarCall))) != (null)) {
				return MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSequenceSegment(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Elems,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Result for closure 1. The $call size is rewritten through Arrow, just like the array
		/// reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PercentRedim).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.ArrayRef).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.FirstMag).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
		}

		/// <summary>
		/// Pattern for closure 0. It needs at least two arguments, binds them to ArrayRef and
		/// FirstMag, and binds whatever remains to Rest as a segment that may be empty. Unlike
		/// closure 1, it places no condition on the form of the magnitude.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef,exp.car));
				exp = exp.cdr;
			}
 else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstMag,exp.car));
				exp = exp.cdr;
			}
 else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRemainderSegment(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Result for closure 0. It matches AppendResult except that a string magnitude becomes a
		/// %id form (1796) instead of being rewritten by Arrow (1795).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PercentRedim).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.ArrayRef).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.StringPredicate).apply(env.lookupVariable(SymbolCatalog.FirstMag).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1796,1795,this,env,globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
		}

		/// <summary>
		/// Continuations for the GenericInternalFunction objects made in this class. label picks
		/// the step, state carries what that step was given, and arg is the frame or value produced
		/// so far. Labels 0 and 3 run the bodies of closures 0 and 1 for each matched frame, labels
		/// 1 and 2 continue closure 1's match, and labels 4 and 5 reduce ExpandRule's placement
		/// condition.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,System.Object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
			case 0: 
				// InternalFunction.addjoinresult is a static field shared across instances. It is
				// written and read back at once, so nothing that uses it may run between these two
				// statements.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead())));
				result = CollectResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
				break;

			case 1: 
				// state holds the original $call form, env and globals, as packed by
				// MatchRestElement.
				result = BindSymbolFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg)),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
				break;

			case 2: 
				// state holds the arguments that follow the $call form, which become Rest.
				result = BindRestSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg)),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
				break;

			case 3: 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead())));
				result = AppendResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
				break;

			case 4: 
				result = ReduceIfConstant(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
				break;

			case 5: 
				result = ReduceCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
				break;
			}
			return result;
		}

		/// <summary>
		/// Entry point for every closure. When exp is CallXOperator, the matched frames stay a
		/// stream and the body runs for each frame through call label 0 or 3. For any other exp,
		/// only the first frame is adjoined and the body runs at once.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proceed = null;
			// An id outside 0 to 3 leaves both proceed and result null, and apply answers null.
			switch (closureid) {
			case 3: 
				proceed = BindSingleArgument(args,env,globals);
				if (((object)(proceed)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
					result = EvaluateQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(proceed.getHead()))),globals);
				}
 else {
				}
				break;

			case 2: 
				proceed = BindPairArguments(args,env,globals);
				if (((object)(proceed)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
					result = ExpandRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(proceed.getHead()))),globals);
				}
 else {
				}
				break;

			case 1: 
				proceed = BindHeadAndRest(args,env,globals);
				if (((object)(proceed)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
					// Only closures 0 and 1 test exp here; closures 2 and 3 always run their body
					// on the first frame.
					if (((object)(exp)) != ((object)(SymbolCatalog.CallXOperator))) {
						result = AppendResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(proceed.getHead()))),globals);
					}
 else {
						result = proceed.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
								this,3,
								new object[] {globals}));
					}
				}
 else {
				}
				break;

			case 0: 
				proceed = BindPairAndRest(args,env,globals);
				if (((object)(proceed)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
					if (((object)(exp)) != ((object)(SymbolCatalog.CallXOperator))) {
						result = CollectResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(proceed.getHead()))),globals);
					}
 else {
						result = proceed.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
								this,0,
								new object[] {globals}));
					}
				}
 else {
				}
				break;
			}
			// A failed match leaves result unset in the switch, so this block decides the answer.
			// Under CallXOperator it is the empty stream, so the caller can try other rules; a
			// symbol exp is answered as it is; anything else throws, with "Out of the language"
			// when exp is null.
			if (((object)(proceed)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				if (((object)(exp)) == ((object)(SymbolCatalog.CallXOperator))) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
 else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					return exp;
				}
 else {
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((object)(exp)) == null ? "Out of the language" : exp.ToString());
				}
			}
			return result;
		}

		/// <summary>
		/// Set once by the constructor; apply's switch reads it to pick one of the four closures.
		/// </summary>
		int closureid = 0;

		/// <summary>
		/// env goes to the base ClosureAtom. It is the environment to which apply, and call labels
		/// 0 and 3, adjoin their matched frames.
		/// </summary>
		public SpecialFormClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) {
			closureid = cid;
		}

		#endregion
	}
}
