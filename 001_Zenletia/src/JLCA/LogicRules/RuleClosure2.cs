/*
 * Rewrites a left-side expression held in the environment by running rule clauses in a fixed order
 * and keeping the first one that yields a non-null result, using s-expression pattern matching
 * over frames and lazy streams. apply dispatches on closureid. Id 1 matches the argument list and
 * calls InitializeQuery, which binds NewLeftSide and applies a fresh closure with id 2 to run
 * SolveGoal; id 0 returns StGetType of Self's handle. Continuations (ifinternalfunction,
 * GenericInternalFunction, GenericPromise) capture env and globals and re-enter this object
 * through ifmethod and call by integer label; this is how conditionals, short-circuit tests and
 * lazy segment searches are expressed. The clauses share environment variables such as Temp,
 * NewLeftSide, LeftSideHandle, IsStaticGetHandle, DelegateHandle and ComplName, which are defined
 * in one step and read or set in later ones, so statement order matters.
 */
#pragma warning disable
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.LogicRules
{
	/// <summary>
	/// A closure whose behaviour is chosen by the id given at construction. The environment passed
	/// to the base class is the one apply adjoins its match frames to and the one rule variables
	/// are looked up in.
	/// </summary>
	public  class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Evaluates the branch body named by label in the env the branch captured. The label pairs
		/// passed to ifinternalfunction act as then/else branches: the first runs for a non-false
		/// test result and the second for FALSE. That is why pairs such as 1629/1630 just return
		/// TRUE and FALSE to invert a test. A label not listed here leaves value null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable value = null;
			switch (label)
			{
				// 1645/1646 follow the null test on Temp in SolveGoal. A non-null Temp, from
				// ConstructDefinition, is the answer; a null one goes on to ResolveFirstGoal. The
				// same shape repeats for 1643/1644, 1641/1642, 1639/1640, 1637/1638 and 1635/1636,
				// each linking one clause to the next.
				case 1645:
					value = env.lookupVariable(SymbolCatalog.Temp);
					break;
				case 1646:
					value = ResolveFirstGoal(env, globals);
					break;
				case 1643:
					value = env.lookupVariable(SymbolCatalog.Temp);
					break;
				case 1644:
					value = ResolveAlternative(env, globals);
					break;
				case 1641:
					value = env.lookupVariable(SymbolCatalog.Temp);
					break;
				case 1642:
					value = ResolveGoal(env, globals);
					break;
				case 1639:
					value = env.lookupVariable(SymbolCatalog.Temp);
					break;
				case 1640:
					value = BindVariable(env, globals);
					break;
				case 1637:
					value = env.lookupVariable(SymbolCatalog.Temp);
					break;
				case 1638:
					value = BindSuccessor(env, globals);
					break;
				case 1635:
					value = env.lookupVariable(SymbolCatalog.Temp);
					break;
				// Last clause of the chain, reached when BindSuccessor left Temp null. It tests
				// (WithoutMapOpt is non-empty, or MtLastMapStatus equals NotMap) and then
				// CheckFirstBranch. If that holds, label 1634 builds the result; otherwise label
				// 1633 falls back to ExtractBindings.
				case 1636:
					value = env.lookupVariable(SymbolCatalog.EmptySegmentPredicate).apply(env.lookupVariable(SymbolCatalog.WithoutMapOpt).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1630, 1629, this, env, globals)).flatmap(new GenericInternalFunction(this, 20, new object[]{env, globals})).flatmap(new ifinternalfunction(1632, 1631, this, env, globals)).flatmap(new ifinternalfunction(1634, 1633, this, env, globals));
					break;
				// Else branch of 1636: the left side is rebuilt by ExtractBindings instead of
				// being passed through Arrow with a WithoutMapShift call.
				case 1633:
					value = ExtractBindings(env, globals);
					break;
				// Then branch of 1636. Arrow gets NewLeftSide plus a WithoutMapShift call, and
				// PercentDot pairs it with Name run through RenameIfNeeded and DotNameCorrection.
				// ExtractBindings builds the same name part, so the two branches differ only in
				// the object side.
				case 1634:
					value = env.lookupVariable(SymbolCatalog.PercentDot).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.NewLeftSide).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.WithoutMapShift).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DotNameCorrection).apply(env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetCompleteName).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NoWarning).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 1631:
					value = Globals.FALSE;
					break;
				case 1632:
					value = CheckFirstBranch(env, globals);
					break;
				// 1629 and 1630 invert the WithoutMapOpt emptiness test in 1636: an empty segment
				// gives FALSE and a non-empty one gives TRUE.
				case 1629:
					value = Globals.TRUE;
					break;
				case 1630:
					value = Globals.FALSE;
					break;
				// Used by ExtractBindings when the head type test or the StIsActivex check fails:
				// NewLeftSide is just passed through Arrow.
				case 1627:
					value = env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.NewLeftSide).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				// Then branch in ExtractBindings; LookupBinding unwraps a two-argument PercentDot
				// form into its second argument.
				case 1628:
					value = LookupBinding(env, globals);
					break;
				case 1625:
					value = Globals.FALSE;
					break;
				// Runs only after ExtractHead reported TRUE. It asks StIsActivex about the handle
				// obtained by sending GetHandle to Self.
				case 1626:
					value = env.lookupVariable(SymbolCatalog.StIsActivex).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 1623:
					value = Compound.nil;
					break;
				// Then branch in BindSuccessor, taken when both the context test and test 1622
				// pass.
				case 1624:
					value = BuildPairList(env, globals);
					break;
				case 1621:
					value = Globals.FALSE;
					break;
				// ReduceNegation checks that the head of LeftSide has type VjNamesReference. Only
				// then does 1620 try its three alternatives.
				case 1622:
					value = ReduceNegation(env, globals).flatmap(new ifinternalfunction(1620, 1619, this, env, globals));
					break;
				case 1619:
					value = Globals.FALSE;
					break;
				// The result is the first non-false value among three tests: StIsActivex on Self's
				// handle, then StIsInInterface on it (call label 16, ReduceNotCheck), then
				// EvaluateNegated (label 15). It is FALSE only when all three are false.
				case 1620:
					value = env.lookupVariable(SymbolCatalog.StIsActivex).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 16, new object[]{env, globals}));
					break;
				// Separator choice in BuildPairList. When CompleteLeftSide equals EmptyString,
				// 1618 gives EmptyString, so Name gets no Dot before it; otherwise 1617 gives Dot.
				case 1617:
					value = InteropConstants.Dot;
					break;
				case 1618:
					value = InteropConstants.EmptyString;
					break;
				case 1615:
					value = Compound.nil;
					break;
				// Then branch in BindVariable, taken when the context is ExpressionName or
				// AmbiguousName and 1614 holds.
				case 1616:
					value = BuildListPattern(env, globals);
					break;
				case 1613:
					value = Globals.FALSE;
					break;
				// Second half of the BindVariable test: StIsInInterface on the handle obtained
				// from Self.
				case 1614:
					value = env.lookupVariable(SymbolCatalog.StIsInInterface).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 1611:
					value = Globals.TRUE;
					break;
				// Reached from BuildListPattern when IsJspClass is non-false, ExpandListPattern
				// succeeds and ResolveSequence finds the keyword constants. ComplName is then
				// replaced by its GetWholeRightSide part before the field name is built. When any
				// of these tests fails, 1611 just yields TRUE and ComplName stays as defined.
				case 1612:
					value = env.setVariable(SymbolCatalog.ComplName, env.lookupVariable(SymbolCatalog.GetWholeRightSide).apply(env.lookupVariable(SymbolCatalog.ComplName).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 1609:
					value = Globals.FALSE;
					break;
				// Then branch of IsJspClass: ExpandListPattern must succeed, and then
				// ResolveSequence must find the keyword constants in the name.
				case 1610:
					value = ExpandListPattern(env, globals).flatmap(new ifinternalfunction(1608, 1607, this, env, globals));
					break;
				case 1607:
					value = Globals.FALSE;
					break;
				case 1608:
					value = ResolveSequence(env, globals);
					break;
				// Else branch in DefineAtomBindings: NewLeftSide becomes LeftSide unchanged.
				case 1605:
					value = env.lookupVariable(SymbolCatalog.LeftSide);
					break;
				// Then branch: ResolveSingleton may bracket the statement with marker statements
				// and produce a type-based left side.
				case 1606:
					value = ResolveSingleton(env, globals);
					break;
				case 1603:
					value = Globals.FALSE;
					break;
				// Second test of DefineAtomBindings: WithoutMapOpt must be an empty segment, and
				// then 1602 must hold.
				case 1604:
					value = env.lookupVariable(SymbolCatalog.EmptySegmentPredicate).apply(env.lookupVariable(SymbolCatalog.WithoutMapOpt).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1602, 1601, this, env, globals));
					break;
				case 1601:
					value = Globals.FALSE;
					break;
				// Inverts (MtLastMapStatus equals NotMap) through 1597/1598, then requires 1600.
				case 1602:
					value = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.MtLastMapStatus).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NotMap).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1598, 1597, this, env, globals)).flatmap(new ifinternalfunction(1600, 1599, this, env, globals));
					break;
				case 1599:
					value = Globals.FALSE;
					break;
				// ResolveFirstPattern checks the VjNamesReference type of LeftSide's head. Then
				// 1594 requires that StGetVarHandle of LeftSide's AppendNames result is not Zero
				// (inverted by 1591/1592), and 1596 adds the remaining conditions.
				case 1600:
					value = ResolveFirstPattern(env, globals).flatmap(new ifinternalfunction(1594, 1593, this, env, globals)).flatmap(new ifinternalfunction(1596, 1595, this, env, globals));
					break;
				case 1597:
					value = Globals.TRUE;
					break;
				case 1598:
					value = Globals.FALSE;
					break;
				case 1595:
					value = Globals.FALSE;
					break;
				// Requires that ContextClassification is not MethodName (inverted by 1587/1588)
				// and that 1590 holds. If that whole test is FALSE, ReduceLengthTest (call label
				// 7) lets IsStaticGetHandle decide instead.
				case 1596:
					value = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.MethodName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1588, 1587, this, env, globals)).flatmap(new ifinternalfunction(1590, 1589, this, env, globals)).flatmap(new GenericInternalFunction(this, 7, new object[]{env, globals}));
					break;
				case 1593:
					value = Globals.TRUE;
					break;
				case 1594:
					value = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(InteropConstants.Zero.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StGetVarHandle).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AppendNames, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1592, 1591, this, env, globals));
					break;
				case 1591:
					value = Globals.TRUE;
					break;
				case 1592:
					value = Globals.FALSE;
					break;
				case 1589:
					value = Globals.FALSE;
					break;
				// Chains three tests: StIsFinal on the current handle, then ResolveLengthTwo via
				// 1584, then 1586.
				case 1590:
					value = env.lookupVariable(SymbolCatalog.StIsFinal).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1584, 1583, this, env, globals)).flatmap(new ifinternalfunction(1586, 1585, this, env, globals));
					break;
				case 1587:
					value = Globals.TRUE;
					break;
				case 1588:
					value = Globals.FALSE;
					break;
				case 1585:
					value = Globals.FALSE;
					break;
				// Compares Zero with StGetVarHandle, looked up on the handle of CurrentClassRef's
				// parent together with Name. The equality result is returned directly, so a Zero
				// handle makes this test pass.
				case 1586:
					value = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(InteropConstants.Zero.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StGetVarHandle).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetParent, Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassRef)).apply(Compound.nil, null, globals)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 1583:
					value = Globals.FALSE;
					break;
				case 1584:
					value = ResolveLengthTwo(env, globals);
					break;
				// 1581 and 1579 yield TRUE when the current class does not inherit from
				// HttpDummyBaseName, so no marker statement is added.
				case 1581:
					value = Globals.TRUE;
					break;
				case 1582:
					value = AssertSingletonFact(env, globals);
					break;
				case 1579:
					value = Globals.TRUE;
					break;
				case 1580:
					value = AssertAlternateFact(env, globals);
					break;
				// Inside DefineSingletonRule: a non-false IsStaticGetHandle picks LeftSideTypeRef
				// (1578); otherwise ResolvePairOperands (1577) decides.
				case 1577:
					value = ResolvePairOperands(env, globals);
					break;
				case 1578:
					value = env.lookupVariable(SymbolCatalog.LeftSideTypeRef);
					break;
				// From ResolvePairOperands: when CurrentClassName equals the DollarId operand,
				// LeftSideTypeRef is returned (1576); otherwise LeftSide (1575).
				case 1575:
					value = env.lookupVariable(SymbolCatalog.LeftSide);
					break;
				case 1576:
					value = env.lookupVariable(SymbolCatalog.LeftSideTypeRef);
					break;
				case 1573:
					value = Compound.nil;
					break;
				// Then branch of ResolveAlternative's combined test: Name equals
				// OuterThisFieldName and the current handle equals Zero.
				case 1574:
					value = AssertGoalStatement(env, globals);
					break;
				case 1571:
					value = Globals.FALSE;
					break;
				case 1572:
					value = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, InteropConstants.Zero.cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 1569:
					value = Compound.nil;
					break;
				// Then branch in ResolveFirstGoal for an empty WithoutMapOpt segment: MtMap is
				// applied to Self.
				case 1570:
					value = env.lookupVariable(SymbolCatalog.MtMap).apply(env.lookupVariable(SymbolCatalog.Self).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 1567:
					value = Compound.nil;
					break;
				// Then branch in SolveGoal when Name equals InvokeMethodName.
				case 1568:
					value = ConstructDefinition(env, globals);
					break;
				case 1565:
					value = Compound.nil;
					break;
				// Then branch in ConstructDefinition when Parent is a DollarId form naming
				// DelegateClassName.
				case 1566:
					value = env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
			}
			return value;
		}

		/// <summary>
		/// Matches the argument list for closure id 1. The first element is bound to TlSymbol and
		/// the rest goes to ExpandSegment. An empty list gives the empty stream, so apply falls
		/// through to its fallback.
		/// </summary>
		public Flowable ExpandBody(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TlSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return ExpandSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds WithoutMapOpt to a SegmentAtom over the remaining elements and requires every one
		/// of them to pass MatchFunctor. Example: (L (WithoutMapShift) (WithoutMapShift)) binds
		/// TlSymbol to L and WithoutMapOpt to both calls; (L) gives an empty segment; (L X), with X
		/// not such a call, gives no match.
		/// </summary>
		public Flowable ExpandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			// The frame holds the SegmentAtom object itself, so the setEnd calls below change the
			// segment the binding covers.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.WithoutMapOpt, aseg));
			while (exp != Compound.nil)
			{
				// A non-empty result means the element matched. A singleton stream's frame is used
				// directly and the loop goes on; otherwise the remaining elements are matched once
				// per frame through call label 21.
				if ((result = ExpandExpression(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
						cframe = ((Frame)result.getHead());
					else
						return result.flatmap(new GenericInternalFunction(this, 21, new object[]{exp, iseg, env, globals}));
				}
				else
					return CompleteFrame(exp, cframe, env, globals);
				// Extends the segment past the element just matched, so on success it covers every
				// remaining element.
				aseg.setEnd(exp);
			}
			// Reached when every element matched; CompleteFrame returns the frame because exp is
			// nil here.
			return CompleteFrame(exp, cframe, env, globals);
		}

		public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds with the frame only when the whole list has been consumed. In ExpandSegment's
		/// failure branch exp is not nil, so it yields the empty stream there.
		/// </summary>
		public Flowable CompleteFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// An element matches when WfeHelper.wfeFunctorCheckExpression accepts it with functor
		/// WithoutMapShift and, per CheckNoRemainder, it has no arguments.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.WithoutMapShift)) != null)
				return CheckNoRemainder(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckNoRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Defines NewLeftSide in env as the current LeftSide; later clauses read and overwrite it.
		/// It then runs the clause chain through a new closure with id 2 built on this env. That
		/// closure adjoins an empty frame before SolveGoal, so the variables the chain defines get
		/// a frame of their own.
		/// </summary>
		public Flowable InitializeQuery(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.NewLeftSide, env.lookupVariable(SymbolCatalog.LeftSide)).forceAllSolutions();
			return new RuleClosure2(2, env, globals).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// First clause of the chain. Temp is defined as ConstructDefinition's result when Name
		/// equals InvokeMethodName, and as nil otherwise. Temp must be defined here, before the
		/// later clauses call setVariable on it. A null Temp leads through label 1646 to
		/// ResolveFirstGoal.
		/// </summary>
		public Flowable SolveGoal(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, InteropConstants.InvokeMethodName.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1568, 1567, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1646, 1645, this, env, globals));
		}

		/// <summary>
		/// Second clause. When WithoutMapOpt is an empty segment, Temp becomes MtMap applied to
		/// Self; otherwise it is nil and ResolveAlternative follows.
		/// </summary>
		public Flowable ResolveFirstGoal(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.EmptySegmentPredicate).apply(env.lookupVariable(SymbolCatalog.WithoutMapOpt).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1570, 1569, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1644, 1643, this, env, globals));
		}

		/// <summary>
		/// Third clause. When Name equals OuterThisFieldName and GetHandle() equals Zero,
		/// AssertGoalStatement adds a warning statement and its PercentDot result goes into Temp.
		/// Otherwise Temp is nil and ResolveGoal follows.
		/// </summary>
		public Flowable ResolveAlternative(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, InteropConstants.OuterThisFieldName.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1572, 1571, this, env, globals)).flatmap(new ifinternalfunction(1574, 1573, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1642, 1641, this, env, globals));
		}

		/// <summary>
		/// Fourth clause. DefineAtomBindings always returns nil, so what counts is its effect on
		/// LeftSideHandle, IsStaticGetHandle and NewLeftSide, which later clauses read. Label 1640
		/// then continues with BindVariable when Temp is null.
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.Temp, DefineAtomBindings(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1640, 1639, this, env, globals));
		}

		/// <summary>
		/// Fifth clause. The context must be ExpressionName or AmbiguousName; the second comparison
		/// runs only if the first is FALSE, through call labels 13 and 12. StIsInInterface must
		/// also hold for Self's handle. Then Temp becomes BuildListPattern's result; otherwise nil,
		/// and BindSuccessor follows.
		/// </summary>
		public Flowable BindVariable(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ExpressionName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{env, globals})).flatmap(new ifinternalfunction(1614, 1613, this, env, globals)).flatmap(new ifinternalfunction(1616, 1615, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1638, 1637, this, env, globals));
		}

		/// <summary>
		/// Sixth clause. When ContextClassification is TypeName or ConstructorName (labels 18 and
		/// 17) and test 1622 holds, Temp becomes BuildPairList's result. Otherwise a null Temp
		/// leads to label 1636, the last clause.
		/// </summary>
		public Flowable BindSuccessor(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 18, new object[]{env, globals})).flatmap(new ifinternalfunction(1622, 1621, this, env, globals)).flatmap(new ifinternalfunction(1624, 1623, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1636, 1635, this, env, globals));
		}

		/// <summary>
		/// Call label 20, one link of a short-circuit OR. A non-false value is returned as the
		/// answer. FALSE evaluates the next alternative (MtLastMapStatus equals NotMap, ended by
		/// label 19). A symbolic value cannot be decided and raises UnknownErrorException. The
		/// other Reduce methods follow the same three-way rule with their own alternative.
		/// </summary>
		public Flowable ReduceIfCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.MtLastMapStatus).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NotMap).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 19, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Label 19, end of an OR chain: FALSE stays FALSE and any other non-symbolic value passes
		/// through, so the chain's result is the last alternative's value.
		/// </summary>
		public Flowable ReduceIfConstant(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// Yields TRUE when the head of NewLeftSide has type VjNamesReference, and FALSE otherwise.
		/// MatchNegative always succeeds, so its branch yields FALSE as well.
		/// </summary>
		public Flowable CheckFirstBranch(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.NewLeftSide).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.TRUE;
			}
			else if ((response = MatchNegative(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Matches anything and adds no bindings; it is the catch-all case of CheckFirstBranch.
		/// </summary>
		public Flowable MatchNegative(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds with the frame unchanged when AMHelper.isType reports expr as VjNamesReference;
		/// otherwise it yields the empty stream.
		/// </summary>
		public Flowable MatchType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.VjNamesReference, expr, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Fallback of clause 1636. NewLeftSide is set to LookupBinding's result when LeftSide's
		/// head has type VjNamesReference and StIsActivex holds for Self's handle; otherwise to
		/// Arrow of the current NewLeftSide. The result is a PercentDot of the new NewLeftSide with
		/// Name run through RenameIfNeeded (with ContextClassification, GetCompleteName(),
		/// GetHandle() and NoWarning) and then DotNameCorrection.
		/// </summary>
		public Flowable ExtractBindings(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.NewLeftSide, ExtractHead(env, globals).flatmap(new ifinternalfunction(1626, 1625, this, env, globals)).flatmap(new ifinternalfunction(1628, 1627, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.PercentDot).apply(env.lookupVariable(SymbolCatalog.NewLeftSide).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DotNameCorrection).apply(env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetCompleteName).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NoWarning).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// The same type test as CheckFirstBranch, applied to the head of LeftSide.
		/// </summary>
		public Flowable ExtractHead(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.LeftSide).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = CheckHeadType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.TRUE;
			}
			else if ((response = CollectHead(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		public Flowable CollectHead(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable CheckHeadType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.VjNamesReference, expr, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Takes the head of Arrow applied to NewLeftSide. A PercentDot form with exactly two
		/// arguments binds X and Y, and PercentId is applied to Y. Any other value is bound to Else
		/// and returned as it is. Example: (PercentDot a b) gives PercentId applied to b.
		/// </summary>
		public Flowable LookupBinding(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.NewLeftSide).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchFunctorArgs(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return env.lookupVariable(SymbolCatalog.PercentId).apply(env.lookupVariable(SymbolCatalog.YSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((response = AddFoundBinding(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return env.lookupVariable(SymbolCatalog.Else);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all match for LookupBinding: it always succeeds, binding the whole expression to
		/// Else.
		/// </summary>
		public Flowable AddFoundBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Else, expr));
				return cframe;
			}
		}

		/// <summary>
		/// Accepts expressions that WfeHelper.wfeFunctorCheckExpression recognises with functor
		/// PercentDot, then requires exactly two arguments.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDot)) != null)
				return MatchTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds XSymbol and YSymbol to the two arguments in order. Any other count yields the
		/// empty stream; for example, (PercentDot a) and (PercentDot a b c) do not match.
		/// </summary>
		public Flowable MatchTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 18: if ContextClassification was not TypeName, tries ConstructorName, ended by
		/// label 17.
		/// </summary>
		public Flowable ReduceBoolean(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ConstructorName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 17, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Label 17, end of the TypeName/ConstructorName OR.
		/// </summary>
		public Flowable ReduceBooleanStrict(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// TRUE when LeftSide's head has type VjNamesReference, FALSE otherwise; CollectNegation
		/// always matches. It guards test 1620 in BindSuccessor.
		/// </summary>
		public Flowable ReduceNegation(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.LeftSide).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchEmptyType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.TRUE;
			}
			else if ((response = CollectNegation(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		public Flowable CollectNegation(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchEmptyType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.VjNamesReference, expr, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Label 16: when StIsActivex gave FALSE, StIsInInterface on Self's handle is tried next,
		/// chained to label 15.
		/// </summary>
		public Flowable ReduceNotCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.StIsInInterface).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 15, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Label 15: when StIsInInterface also gave FALSE, EvaluateNegated decides, ended by label
		/// 14.
		/// </summary>
		public Flowable ReduceNotStrict(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return EvaluateNegated(env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Sends GetHandle to LeftSide and examines the head of the result. A handle equal to Zero
		/// gives FALSE at once and never reaches StIsInterface. Any other handle is bound to
		/// Handle, and StIsInterface applied to it is the result.
		/// </summary>
		public Flowable EvaluateNegated(Environment env, Globals globals)
		{
			Sexp expr = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(Compound.nil, null, globals).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchNilConstant(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.FALSE;
			}
			else if ((response = AddNegatedBinding(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return env.lookupVariable(SymbolCatalog.StIsInterface).apply(env.lookupVariable(SymbolCatalog.Handle).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all match that binds the whole handle to Handle.
		/// </summary>
		public Flowable AddNegatedBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Handle, expr));
				return cframe;
			}
		}

		/// <summary>
		/// Matches only when expr is equalp to InteropConstants.Zero; it binds nothing.
		/// </summary>
		public Flowable MatchNilConstant(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(InteropConstants.Zero))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Label 14, end of the three-way OR in 1620.
		/// </summary>
		public Flowable ReduceNotFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// Defines CompleteLeftSide as GetLeftSide applied twice to GetCompleteName(). It then
		/// appends CompleteLeftSide, a separator chosen by labels 1617/1618, and Name with
		/// StringAppend. The joined name goes through RenameIfNeeded with ContextClassification,
		/// GetCompleteName(), GetHandle() and NoWarning, and PercentId wraps the result. When
		/// CompleteLeftSide equals EmptyString, the separator is EmptyString too.
		/// </summary>
		public Flowable BuildPairList(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.CompleteLeftSide, env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.GetCompleteName).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.PercentId).apply(env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CompleteLeftSide).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EqualPredicate).apply(InteropConstants.EmptyString.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CompleteLeftSide).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1618, 1617, this, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetCompleteName).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NoWarning).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Label 13: if ContextClassification was not ExpressionName, tries AmbiguousName, ended by
		/// label 12.
		/// </summary>
		public Flowable ReduceWithFlag(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.AmbiguousName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Label 12, end of the ExpressionName/AmbiguousName OR.
		/// </summary>
		public Flowable ReduceFlagStrict(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// Defines ComplName from StGetCompleteName on Self's handle; the IsJspClass chain (1610,
		/// 1612) may then replace it. ComplName must be defined first, since 1612 assigns it with
		/// setVariable and ResolveSequence reads it. The result is PercentId of StringAppend of
		/// GetLeftSide(ComplName), FieldsPrefix and DotNameCorrection(Name).
		/// </summary>
		public Flowable BuildListPattern(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.ComplName, env.lookupVariable(SymbolCatalog.StGetCompleteName).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.IsJspClass).flatmap(new ifinternalfunction(1610, 1609, this, env, globals)).flatmap(new ifinternalfunction(1612, 1611, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.PercentId).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.ComplName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, InteropConstants.FieldsPrefix.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DotNameCorrection).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Expects InnerClassStack's head to be a SegmentAtom, whose last element is bound to
		/// LastClass. The result is StInherits of LastClass's type handle against
		/// HttpDummyBaseName's complete type handle. Any other head gives FALSE.
		/// </summary>
		public Flowable ExpandListPattern(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.InnerClassStack).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchSegmentAtom(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply(env.lookupVariable(SymbolCatalog.LastClass).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StGetTypeHandleComplete).apply(InteropConstants.HttpDummyBaseName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Only a SegmentAtom is searched; its segmentValue list is scanned by ExpandSegmentItems.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return ExpandSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentItems(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Lazily searches for a split of the list into a prefix, bound to S1Symbol, and a suffix
		/// that MatchSingleItem accepts. The first accepting suffix is returned, interleaved with a
		/// GenericPromise (call label 11) that resumes one element later from allframe, the frame
		/// before S1Symbol was bound. Example: for (A B C), the suffixes (A B C) and (B C) fail,
		/// (C) binds LastClass to C with S1Symbol covering (A B), and the resumed search finds
		/// nothing more.
		/// </summary>
		public Flowable ExpandSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame allframe = cframe;
			Flowable result = null;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, aseg));
			while (exp != Compound.nil)
			{
				if ((result = MatchSingleItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 11, new object[]{exp, iseg, allframe, env, globals}));
				exp = exp.cdr;
				aseg.setEnd(exp);
			}
			// After the loop exp is nil, and MatchSingleItem rejects an empty list, so this yields
			// the empty stream, for example for an empty segmentValue.
			return MatchSingleItem(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only a one-element list, binding LastClass to that element.
		/// </summary>
		public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LastClass, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// TRUE when the head of GetLeftSide(ComplName) is a StringAtom whose characters contain
		/// the constants Underscore, JChar, SChar and PChar in a row. Any other value gives FALSE.
		/// </summary>
		public Flowable ResolveSequence(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.ComplName).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchStringSequence(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.TRUE;
			}
			else if ((response = CollectSequence(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		public Flowable CollectSequence(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// A StringAtom is turned into a character list with toCharList and searched; other values
		/// do not match.
		/// </summary>
		public Flowable MatchStringSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return ExpandCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ExpandCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandCharSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The same lazy split search as ExpandSegmentItems, over characters. JspFilename is bound
		/// to the prefix, MatchKeywordPrefix must accept the rest, and the promise for call label
		/// 10 resumes one character later. Example: for the characters x, Underscore, JChar, SChar,
		/// PChar, y, the suffix starting at Underscore matches, so JspFilename covers x and Rest
		/// covers y.
		/// </summary>
		public Flowable ExpandCharSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame allframe = cframe;
			Flowable result = null;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.JspFilename, aseg));
			while (exp != Compound.nil)
			{
				if ((result = MatchKeywordPrefix(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, allframe, env, globals}));
				exp = exp.cdr;
				aseg.setEnd(exp);
			}
			return MatchKeywordPrefix(exp, cframe, env, globals);
		}

		/// <summary>
		/// Consumes Underscore, JChar, SChar and PChar in that order, comparing each with equalp. A
		/// missing or different character yields the empty stream. Whatever follows, even nothing,
		/// is bound to Rest.
		/// </summary>
		public Flowable MatchKeywordPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(InteropConstants.Underscore))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(InteropConstants.JChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(InteropConstants.SChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(InteropConstants.PChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return BindKeywordRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom running from exp to the end of the list; it never fails.
		/// </summary>
		public Flowable BindKeywordRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Defines LeftSideHandle as Zero, and IsStaticGetHandle as the OR of StIsStatic on the
		/// current handle and the inheritance tests in DefineTermPattern (labels 5, 4). It then
		/// sets NewLeftSide: when the context is ExpressionName or MethodName (labels 9, 8) and
		/// test 1604 holds, ResolveSingleton computes it; otherwise it is LeftSide. LeftSideHandle
		/// must come first because DefineTermPattern assigns it with setVariable.
		/// </summary>
		public Flowable DefineAtomBindings(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.LeftSideHandle, InteropConstants.Zero).forceAllSolutions();
			env.defineVariable(SymbolCatalog.IsStaticGetHandle, env.lookupVariable(SymbolCatalog.StIsStatic).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}))).forceAllSolutions();
			env.setVariable(SymbolCatalog.NewLeftSide, env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ExpressionName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{env, globals})).flatmap(new ifinternalfunction(1604, 1603, this, env, globals)).flatmap(new ifinternalfunction(1606, 1605, this, env, globals))).forceAllSolutions();
			return Compound.nil;
		}

		/// <summary>
		/// Label 9: if ContextClassification was not ExpressionName, tries MethodName, ended by
		/// label 8.
		/// </summary>
		public Flowable ReduceAtomTest(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.MethodName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Label 8, end of the ExpressionName/MethodName OR.
		/// </summary>
		public Flowable ReduceAtomStrict(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// Type test on the head of LeftSide: TRUE for VjNamesReference, FALSE otherwise.
		/// </summary>
		public Flowable ResolveFirstPattern(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.LeftSide).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchPatternType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.TRUE;
			}
			else if ((response = CollectPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		public Flowable CollectPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchPatternType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.VjNamesReference, expr, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// TRUE when the head of GetTypeSymbol applied to GetHandle() is a DollarArray form with
		/// exactly two arguments, FALSE otherwise; the arguments themselves are not bound.
		/// </summary>
		public Flowable ResolveLengthTwo(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchLengthPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.TRUE;
			}
			else if ((response = CollectLengthPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		public Flowable CollectLengthPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchLengthPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarArray)) != null)
				return CheckPairLength(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks only the argument count; for example, a DollarArray form with one or three
		/// arguments fails.
		/// </summary>
		public Flowable CheckPairLength(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 7: when the MethodName/final/array test is FALSE, the already computed
		/// IsStaticGetHandle decides, ended by label 6. This is why DefineAtomBindings defines
		/// IsStaticGetHandle before it sets NewLeftSide.
		/// </summary>
		public Flowable ReduceLengthTest(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.IsStaticGetHandle).flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Label 6, end of that OR.
		/// </summary>
		public Flowable ReduceLengthStrict(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// Examines the head of GetTypeSymbol applied to LeftSide. If it has type VjNamesReference,
		/// it is bound to LeftSideTypeRef and DefineSingletonRule runs in the environment extended
		/// with that binding. Otherwise LeftSide itself is the result.
		/// </summary>
		public Flowable ResolveSingleton(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(env.lookupVariable(SymbolCatalog.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchTypedOperand(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				return DefineSingletonRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead()), globals);
			else if ((response = CollectSingleton(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return env.lookupVariable(SymbolCatalog.LeftSide);
			}
			else
				return Globals.FALSE;
		}

		public Flowable CollectSingleton(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Defines ResultLeftSide: LeftSideTypeRef when IsStaticGetHandle is non-false, otherwise
		/// the result of ResolvePairOperands. It then removes LeftSide's source expression with
		/// RemoveSourceExpression. When the current class inherits from HttpDummyBaseName,
		/// AssertAlternateFact runs before the removal and AssertSingletonFact after it, so the
		/// BeginJavaMarker and EndJavaMarker statements bracket it.
		/// </summary>
		public Flowable DefineSingletonRule(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.ResultLeftSide, env.lookupVariable(SymbolCatalog.IsStaticGetHandle).flatmap(new ifinternalfunction(1578, 1577, this, env, globals))).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply(env.lookupVariable(SymbolCatalog.CurrentClassName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StGetTypeHandleComplete).apply(InteropConstants.HttpDummyBaseName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1580, 1579, this, env, globals)).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.RemoveSourceExpression).apply(env.lookupVariable(SymbolCatalog.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply(env.lookupVariable(SymbolCatalog.CurrentClassName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StGetTypeHandleComplete).apply(InteropConstants.HttpDummyBaseName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1582, 1581, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ResultLeftSide);
		}

		/// <summary>
		/// Applies WdSymbol to EndJavaMarker, then adds a pre-statement made by PercentCommentOpen
		/// with the same marker through StatementsControl's AddPreStats.
		/// </summary>
		public Flowable AssertSingletonFact(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.WdSymbol).apply(InteropConstants.EndJavaMarker.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PercentCommentOpen).apply(InteropConstants.EndJavaMarker.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Counterpart of AssertSingletonFact that uses BeginJavaMarker.
		/// </summary>
		public Flowable AssertAlternateFact(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.WdSymbol).apply(InteropConstants.BeginJavaMarker.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PercentCommentOpen).apply(InteropConstants.BeginJavaMarker.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Expects LeftSideTypeRef's head to be a DollarId form with one argument, which is bound
		/// to XSymbol. LeftSideTypeRef is returned when CurrentClassName equals that argument,
		/// LeftSide otherwise (labels 1576, 1575). Other shapes give FALSE.
		/// </summary>
		public Flowable ResolvePairOperands(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.LeftSideTypeRef).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchPairOperands(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.CurrentClassName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.XSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1576, 1575, this, env, globals));
			}
			else
				return Globals.FALSE;
		}

		public Flowable MatchPairOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarId)) != null)
				return CollectPairOperands(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly one argument; (DollarId) and (DollarId a b) fail.
		/// </summary>
		public Flowable CollectPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds LeftSideTypeRef to expr when it has type VjNamesReference; otherwise yields the
		/// empty stream.
		/// </summary>
		public Flowable MatchTypedOperand(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(SymbolCatalog.VjNamesReference, expr, env, globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSideTypeRef, expr));
			else
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Label 5: when StIsStatic gave FALSE, DefineTermPattern decides, ended by label 4.
		/// </summary>
		public Flowable ReduceTermTest(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return DefineTermPattern(env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Sets LeftSideHandle to the handle of LeftSide's type symbol, then tests whether it
		/// inherits from ServletName's complete type handle. If not, labels 3 and 2 try
		/// GenericServletName's type handle and then HttpDummyBaseName's complete type handle, and
		/// label 1 ends the OR. Example: a handle that inherits only from the GenericServletName
		/// type yields that second test's value.
		/// </summary>
		public Flowable DefineTermPattern(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.LeftSideHandle, MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(env.lookupVariable(SymbolCatalog.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals)).apply(Compound.nil, null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.LeftSideHandle).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StGetTypeHandleComplete).apply(InteropConstants.ServletName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
		}

		/// <summary>
		/// Label 3: second inheritance test, against GenericServletName's type handle.
		/// </summary>
		public Flowable ReduceDisjunct(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.LeftSideHandle).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply(InteropConstants.GenericServletName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Label 2: third inheritance test, against HttpDummyBaseName's complete type handle.
		/// </summary>
		public Flowable ReduceConjunct(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.LeftSideHandle).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StGetTypeHandleComplete).apply(InteropConstants.HttpDummyBaseName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}));
			else
				return arg;
		}

		/// <summary>
		/// Label 1, end of the inheritance OR.
		/// </summary>
		public Flowable ReduceConjunctStrict(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// Label 4: ends the StIsStatic-or-inheritance OR that defines IsStaticGetHandle.
		/// </summary>
		public Flowable ReduceLiteral(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}

		/// <summary>
		/// Adds, through StatementsControl's AddPreStats, a statement produced by PrintWarning with
		/// LogInnerClassThisNotSup1021, and forces it before building the result. Returns a
		/// PercentDot of Arrow(NewLeftSide) with EnclosingInstanceName.
		/// </summary>
		public Flowable AssertGoalStatement(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogInnerClassThisNotSup1021).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.PercentDot).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.NewLeftSide).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, InteropConstants.EnclosingInstanceName.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Defines DelegateHandle as Zero, lets ProcessClauseSet replace it, and defines Parent
		/// from StGetParentFromVar on it. DelegateHandle must be defined first, because
		/// ProcessClauseSet assigns it with setVariable. When Parent's head names
		/// DelegateClassName, the result is Arrow applied to LeftSide; otherwise nil, so
		/// SolveGoal's chain continues.
		/// </summary>
		public Flowable ConstructDefinition(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.DelegateHandle, InteropConstants.Zero).forceAllSolutions();
			ProcessClauseSet(env, globals).forceAllSolutions();
			env.defineVariable(SymbolCatalog.Parent, env.lookupVariable(SymbolCatalog.StGetParentFromVar).apply(env.lookupVariable(SymbolCatalog.DelegateHandle).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return ResolveDefinitionHead(env, globals).flatmap(new ifinternalfunction(1566, 1565, this, env, globals));
		}

		/// <summary>
		/// TRUE only for a DollarId form whose single argument is equalp to DelegateClassName;
		/// FALSE otherwise.
		/// </summary>
		public Flowable ResolveDefinitionHead(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.Parent).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = MatchDefinitionHead(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.TRUE;
			}
			else if ((response = CollectDefinitionHead(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		public Flowable CollectDefinitionHead(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchDefinitionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarId)) != null)
				return MatchDefinitionBody(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchDefinitionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(InteropConstants.DelegateClassName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// When the head of GetTypeSymbol(LeftSide) is a one-argument DollarId form, that whole
		/// form is bound to Id. DelegateHandle is then set to the handle obtained by sending
		/// GetHandle to it. Otherwise DelegateHandle keeps Zero.
		/// </summary>
		public Flowable ProcessClauseSet(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(env.lookupVariable(SymbolCatalog.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = ResolveClause(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return env.setVariable(SymbolCatalog.DelegateHandle, MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Id)).apply(Compound.nil, null, globals));
			}
			else if ((response = CollectClause(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)response.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable CollectClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// A two-stage match. MatchClauseHead binds NSymbol to the single argument, then call label
		/// 0 adds Id for the whole original expression to each resulting frame.
		/// </summary>
		public Flowable ResolveClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchClauseHead(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}

		public Flowable BindClauseFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, exp));
				return cframe;
			}
		}

		public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarId)) != null)
				return MatchClauseTail(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchClauseTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Result of closure id 0: StGetType applied to the handle obtained by sending GetHandle to
		/// Self.
		/// </summary>
		public Flowable ResolveMainGoal(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StGetType).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Resumes work for GenericInternalFunction and GenericPromise continuations by label.
		/// state holds what the continuation captured, in the order it was built. arg is the value
		/// flowing in: a test result for the Reduce labels, or a frame for labels 0 and 21. Labels
		/// 10 and 11 restart a split search at the next suffix from the saved frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value = null;
			switch (label)
			{
				case 0:
					value = BindClauseFrame((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					value = ReduceConjunctStrict(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2:
					value = ReduceConjunct(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 3:
					value = ReduceDisjunct(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 4:
					value = ReduceLiteral(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 5:
					value = ReduceTermTest(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 6:
					value = ReduceLengthStrict(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 7:
					value = ReduceLengthTest(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 8:
					value = ReduceAtomStrict(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 9:
					value = ReduceAtomTest(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 10:
					value = ExpandCharSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					value = ExpandSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 12:
					value = ReduceFlagStrict(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 13:
					value = ReduceWithFlag(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 14:
					value = ReduceNotFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 15:
					value = ReduceNotStrict(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 16:
					value = ReduceNotCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 17:
					value = ReduceBooleanStrict(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 18:
					value = ReduceBoolean(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 19:
					value = ReduceIfConstant(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 20:
					value = ReduceIfCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 21:
					value = ExpandSegment((Compound)state[0], (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				// Label 22 serves closure id 1 under CallXOperator. Each matched frame is adjoined
				// to this closure's env, the result is stored in InternalFunction.addjoinresult,
				// and InitializeQuery runs on it.
				case 22:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					value = InitializeQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return value;
		}

		/// <summary>
		/// Selects the body apply runs: 0, 1 or 2. Any other value leaves result null, so apply
		/// returns null.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply receives globals on each call.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the body chosen by closureid. Ids 0 and 2 accept only an empty argument list and
		/// adjoin an empty frame before running; id 1 matches args through ExpandBody. When
		/// matching yields the empty stream, exp decides: CallXOperator gives the empty stream, a
		/// SymbolAtom is returned as it is, and anything else raises UnknownErrorException with
		/// exp's text, or "Out of the language" when exp is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable @out = null;
			Flowable result = null;
			switch (closureid)
			{
				case 2:
					if (args == Compound.nil)
					{
						result = PairFrame.nil;
						@out = SolveGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
					}
					else
						result = KStream.theEmptyStream;
					break;
				case 1:
					// Unless exp is CallXOperator, only the first matching frame is used; under
					// CallXOperator every frame runs through call label 22.
					result = ExpandBody(args, env, globals);
					if (result != KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
						{
							@out = InitializeQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
						}
						else
						{
							@out = result.flatmap(new GenericInternalFunction(this, 22, new object[]{globals}));
						}
					break;
				case 0:
					if (args == Compound.nil)
					{
						result = PairFrame.nil;
						@out = ResolveMainGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
					}
					else
						result = KStream.theEmptyStream;
					break;
			}
			if (result == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					@out = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					@out = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
			return @out;
		}
	}
}
