/*
 * Builds a rule's result expression by defining a chain of environment variables from ClassName,
 * ObjectType, BeanName and BeanId, then applying PercentCommentOpen to a seven-element list made
 * from them. apply dispatches on the closure id: id 1 takes exactly one argument and runs
 * InitializeRuleBindings, and id 0 takes none and returns nil. InitializeRuleBindings runs IsEqual
 * tests whose results pass through ifinternalfunction objects back into ifmethod, which picks a
 * branch body by label. The matching helpers take apart a PercentNew form whose first argument is
 * a PercentCall form, binding Method, P1 and P2 in a frame. call finishes each match after a
 * GenericInternalFunction step. Steps run in a fixed order, each forced with forceAllSolutions
 * before the next, because later steps look up variables that earlier ones define.
 */
namespace Zenletia.Evaluator.Rules
{
	using MigrationAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.MigrationAtoms;
	using TransformSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols;
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// Closure whose behaviour is chosen by closureid; env comes from the ClosureAtom base, and the
	/// methods read and write variables through it or through environments adjoined to it.
	/// </summary>
	public class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the conditionals. Each test goes through two flatmaps. The first
		/// flatmap turns the IsEqual result into Globals.TRUE or FALSE, and the second picks a body
		/// from that. An ifinternalfunction runs its first label when the test is not FALSE and its
		/// second label otherwise; in the first pair the first label yields FALSE and the second
		/// TRUE, so the later pair runs its first label when the IsEqual test failed.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable k;
			k = null;
			// Labels outside the listed cases leave k null, and null is returned. In every pair
			// built in this class the even label is the first one passed to ifinternalfunction, so
			// it is the branch taken when the test is not FALSE.
			switch (label)
			{
					
				// Pair 2484/2483 fills the last slot of the returned list: when
				// IsEqual(IsFromUser, TrueAtom) is not FALSE the slot holds IsFromUser, otherwise
				// it holds IsValidConstructor.
				case 2483: 
					k = env.lookupVariable(TransformSymbols.IsValidConstructor);
					break;
					
				case 2484: 
					k = env.lookupVariable(TransformSymbols.IsFromUser);
					break;
					
				// Pair 2482/2481 fills the head-type slot: TRUE from TestHeadIsType gives
				// ResCompleteObjectType, FALSE gives the raw ObjectType.
				case 2481: 
					k = env.lookupVariable(TransformSymbols.ObjectType);
					break;
					
				case 2482: 
					k = env.lookupVariable(TransformSymbols.ResCompleteObjectType);
					break;
					
				// Pair 2480/2479 fills the tail-type slot: TRUE from TestTailIsType gives
				// ResCompleteClassRef, FALSE gives the raw ClassName.
				case 2479: 
					k = env.lookupVariable(TransformSymbols.ClassName);
					break;
					
				case 2480: 
					k = env.lookupVariable(TransformSymbols.ResCompleteClassRef);
					break;
					
				// Second pair of FinalizeRuleBody. Because pair 2476/2475 inverts IsEqual(PlStr,
				// ClassName), 2478 runs only when they differ and marks IsValidConstructor as
				// TrueAtom; when they are equal, 2477 only yields TRUE and IsValidConstructor
				// keeps its earlier value. Example: PlStr "Foo" and ClassName "Bar" give FALSE,
				// then 2475 gives TRUE, then 2478 runs.
				case 2477: 
					k = Globals.TRUE;
					break;
					
				case 2478: 
					k = env.setVariable(TransformSymbols.IsValidConstructor, (Flowable) MigrationAtoms.TrueAtom);
					break;
					
				case 2475: 
					k = Globals.TRUE;
					break;
					
				case 2476: 
					k = Globals.FALSE;
					break;
					
				// Runs when CompleteClassRefHandle equals ZeroAtom. BeanName is tested against the
				// empty string: a non-empty BeanName reaches 2468 and BuildRuleQuery, and an empty
				// one reaches 2467 and BuildAlternativeRule, which works from ObjectType instead.
				// Either way IsFromUser is taken from a handle other than the class one.
				case 2473: 
					k = env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.BeanName).cross(Compound.consFunc, MigrationAtoms.EmptyStringAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2466, 2465, this, env, globals)).flatmap(new ifinternalfunction(2468, 2467, this, env, globals));
					break;
					
				// Runs when CompleteClassRefHandle is not ZeroAtom: IsFromUser comes from
				// StIsFromUser on that handle, turned into TrueAtom or FalseAtom by pair
				// 2470/2469.
				case 2474: 
					k = env.setVariable(TransformSymbols.IsFromUser, env.lookupVariable(TransformSymbols.StIsFromUser).apply(env.lookupVariable(TransformSymbols.CompleteClassRefHandle).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2470, 2469, this, env, globals)));
					break;
					
				case 2471: 
					k = Globals.TRUE;
					break;
					
				case 2472: 
					k = Globals.FALSE;
					break;
					
				// Maps a StIsFromUser result to an atom: FALSE gives FalseAtom, and anything else,
				// through 2470, gives TrueAtom. Pairs 2464/2463 and 2462/2461 do the same for the
				// bean and object-type handles.
				case 2469: 
					k = MigrationAtoms.FalseAtom;
					break;
					
				case 2470: 
					k = MigrationAtoms.TrueAtom;
					break;
					
				case 2467: 
					k = BuildAlternativeRule(env, globals);
					break;
					
				case 2468: 
					k = BuildRuleQuery(env, globals);
					break;
					
				case 2465: 
					k = Globals.TRUE;
					break;
					
				case 2466: 
					k = Globals.FALSE;
					break;
					
				// Pair 2464/2463 is used by BuildRuleQuery for the bean handle.
				case 2463: 
					k = MigrationAtoms.FalseAtom;
					break;
					
				case 2464: 
					k = MigrationAtoms.TrueAtom;
					break;
					
				// Pair 2462/2461 is used by BuildAlternativeRule for the object-type handle.
				case 2461: 
					k = MigrationAtoms.FalseAtom;
					break;
					
				case 2462: 
					k = MigrationAtoms.TrueAtom;
					break;
					
				// ObjectType was not empty. A second test on ClassName now chooses between the two
				// object-type queries.
				case 2459: 
					// Example: ObjectType "T" with ClassName "" makes IsEqual not FALSE, so 2456
					// gives FALSE and 2457 runs RunMatchedQuery. With a non-empty ClassName, 2455
					// gives TRUE and 2458 runs RunSecondQuery.
					k = env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.ClassName).cross(Compound.consFunc, MigrationAtoms.EmptyStringAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2456, 2455, this, env, globals)).flatmap(new ifinternalfunction(2458, 2457, this, env, globals));
					break;
					
				// Reached straight from the ObjectType test when ObjectType equals the empty
				// string, so the query is built from ClassName alone.
				case 2460: 
					k = RunFirstQuery(env, globals);
					break;
					
				case 2457: 
					k = RunMatchedQuery(env, globals);
					break;
					
				case 2458: 
					k = RunSecondQuery(env, globals);
					break;
					
				case 2455: 
					k = Globals.TRUE;
					break;
					
				case 2456: 
					k = Globals.FALSE;
					// Second pair of FinalizeBinding: 2454 runs when PlStr differs from ObjectType
					// and sets IsValidConstructor to TrueAtom, while 2453 leaves it unchanged.
					break;
					
				case 2453: 
					k = Globals.TRUE;
					break;
					
				case 2454: 
					k = env.setVariable(TransformSymbols.IsValidConstructor, (Flowable) MigrationAtoms.TrueAtom);
					break;
					
				case 2451: 
					k = Globals.TRUE;
					break;
					
				case 2452: 
					k = Globals.FALSE;
					break;
					
				// 2449 registers BeanId from ObjectType and 2450 from ClassName; StAddNewVar gets
				// BeanId and the DollarId of the chosen name as its two arguments.
				case 2449: 
					k = env.lookupVariable(TransformSymbols.StAddNewVar).apply(env.lookupVariable(TransformSymbols.BeanId).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.ObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
					
				case 2450: 
					k = env.lookupVariable(TransformSymbols.StAddNewVar).apply(env.lookupVariable(TransformSymbols.BeanId).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.ClassName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
					
				case 2447: 
					k = Globals.TRUE;
					break;
					
				case 2448: 
					k = Globals.FALSE;
					break;
				}
			return k;
		}
		
		/// <summary>
		/// Guard for closure id 1: yields the empty frame only when exp has exactly one element,
		/// and the empty stream for nil or for longer lists. Example: (a) gives PairFrame.nil,
		/// while () or (a b) gives theEmptyStream. The single argument is not bound to any name
		/// here.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return frame;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure id 1. It first defines CompleteObjectType, ResCompleteObjectType and
		/// CompleteClassName as nil, and IsFromUser and IsValidConstructor as FalseAtom. That way,
		/// branches that never set them still leave values for the returned list and for later
		/// setVariable calls. The order is required: CompleteClassRef must exist before ClType and
		/// ResolveHeadTerm use it, ClType before CompleteClassRefHandle, and the handle before the
		/// IsFromUser test. The ObjectType test must fill ResCompleteObjectType before
		/// TestHeadIsType reads it, and IsValidConstructor must be settled by ResolveHeadTerm
		/// before the last slot of the list reads it.
		/// </summary>
		public Flowable InitializeRuleBindings(Environment env, Globals globals)
		{
			// The main program:
			((Sexp) env.defineVariable(TransformSymbols.CompleteObjectType, Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.ResCompleteObjectType, Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.CompleteClassName, Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.IsFromUser, MigrationAtoms.FalseAtom)).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.IsValidConstructor, MigrationAtoms.FalseAtom)).forceAllSolutions();
			// Example: ClassName "" makes IsEqual not FALSE, so 2448 gives FALSE and 2449
			// registers BeanId from ObjectType. A non-empty ClassName gives TRUE and 2450.
			env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.ClassName).cross(Compound.consFunc, MigrationAtoms.EmptyStringAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2448, 2447, this, env, globals)).flatmap(new ifinternalfunction(2450, 2449, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.CompleteClassRef, env.lookupVariable(TransformSymbols.DollarNew).apply(env.lookupVariable(TransformSymbols.DollarCall).apply(env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.ClassName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.ClType, MUtils.theexecuting(new Compound(TransformSymbols.GetExpType, Compound.nil), env.lookupVariable(TransformSymbols.CompleteClassRef)).apply(Compound.nil, null, globals))).forceAllSolutions();
			// This test has a single flatmap, so the raw IsEqual result picks the branch: an empty
			// ObjectType runs 2460 (RunFirstQuery), and a non-empty one runs 2459, which tests
			// ClassName next. All three query methods reached from here set ResCompleteObjectType.
			env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.ObjectType).cross(Compound.consFunc, MigrationAtoms.EmptyStringAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2460, 2459, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.CompleteClassRefHandle, MUtils.theexecuting(new Compound(TransformSymbols.GetHandle, Compound.nil), env.lookupVariable(TransformSymbols.ClType)).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.CompleteBeanNameRef, env.lookupVariable(TransformSymbols.DollarNew).apply(env.lookupVariable(TransformSymbols.DollarCall).apply(env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.BeanName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			// The class handle is compared with ZeroAtom. A non-zero handle decides IsFromUser
			// directly through 2474, and a zero handle falls back through 2473 to the bean or
			// object-type handle.
			env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.CompleteClassRefHandle).cross(Compound.consFunc, MigrationAtoms.ZeroAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2472, 2471, this, env, globals)).flatmap(new ifinternalfunction(2474, 2473, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.ResCompleteClassRef, ResolveHeadTerm(env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.ResCompleteBeanRef, ResolveBindingTerm(env, globals))).forceAllSolutions();
			// Specifies the returned expression:
			return env.lookupVariable(TransformSymbols.PercentCommentOpen).apply(env.lookupVariable(TransformSymbols.Usebean).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.BeanId).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.Scope).cross(Compound.consFunc, TestTailIsType(env, globals).flatmap(new ifinternalfunction(2480, 2479, this, env, globals)).cross(Compound.consFunc, TestHeadIsType(env, globals).flatmap(new ifinternalfunction(2482, 2481, this, env, globals)).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.ResCompleteBeanRef).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.IsFromUser).cross(Compound.consFunc, MigrationAtoms.TrueAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2484, 2483, this, env, globals)).cross(Compound.consFunc, Compound.nil))))))), null, globals);
		}
		
		/// <summary>
		/// Returns TRUE only when the head of ResCompleteObjectType passes the VjLiteral type
		/// check. Both fallbacks return FALSE, so that check alone decides which value pair
		/// 2482/2481 puts in the head-type slot of the returned list.
		/// </summary>
		public Flowable TestHeadIsType(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(TransformSymbols.ResCompleteObjectType).getHead();
			Flowable s = null;
			if ((s = CheckHeadType(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reassigning the parameter env is not seen by the caller; only the returned
				// constant matters.
				env = env.adjoin((Frame) s.getHead());
				return Globals.TRUE;
			}
			else if ((s = KeepHeadFrame(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all match: returns the incoming frame unchanged, adding no bindings.
		/// </summary>
		public Flowable KeepHeadFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Returns the frame when AMHelper.isType accepts expr as VjLiteral, and the empty stream,
		/// meaning no match, otherwise.
		/// </summary>
		public Flowable CheckHeadType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(TransformSymbols.VjLiteral, expr, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Works like TestHeadIsType but on the head of ResCompleteClassRef; its TRUE or FALSE goes
		/// through pair 2480/2479 to fill the tail-type slot.
		/// </summary>
		public Flowable TestTailIsType(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(TransformSymbols.ResCompleteClassRef).getHead();
			Flowable s = null;
			if ((s = CheckTailType(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return Globals.TRUE;
			}
			else if ((s = KeepTailFrame(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		public Flowable KeepTailFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Same VjLiteral check as CheckHeadType, applied to the class reference.
		/// </summary>
		public Flowable CheckTailType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(TransformSymbols.VjLiteral, expr, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Computes ResCompleteBeanRef from the first solution of Arrow applied to
		/// CompleteBeanNameRef. If that value passes the PercentNew check and its first argument
		/// passes the PercentCall check, the result is PlToString of the bound Method. Any other
		/// value is bound whole to X, and PlToString of X is returned. Example: a PercentCall form
		/// whose cdr is (m a b) binds Method to m and P1 to a segment of (a b), and the PercentNew
		/// arguments after that call become P2.
		/// </summary>
		public Flowable ResolveBindingTerm(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(TransformSymbols.Arrow).apply(env.lookupVariable(TransformSymbols.CompleteBeanNameRef).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable s = null;
			Frame binding = PairFrame.nil;
			if ((s = MatchFunctorArguments(sexp, binding, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return env.lookupVariable(TransformSymbols.PlToString).apply(env.lookupVariable(TransformSymbols.Method).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			// BindTailTerm only adds a binding, so this branch catches every value the functor
			// match rejects.
			if ((s = BindTailTerm(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return env.lookupVariable(TransformSymbols.PlToString).apply(env.lookupVariable(TransformSymbols.X).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Fallback binding: X gets the whole expression.
		/// </summary>
		public Flowable BindTailTerm(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.X, expr));
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp fails the PercentNew check; otherwise
		/// the cdr of its result, cast to Compound, is the argument list handed on.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentNew)) != null)
				return ProcessArgumentList(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one argument. The first must pass MatchHeadFunctor, and the frame it
		/// yields goes to call with label 2 together with the remaining arguments, environment and
		/// globals. An empty argument list is no match.
		/// </summary>
		public Flowable ProcessArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of call label 2: binds the PercentNew arguments that follow the call form as
		/// segment P2, passing exp for both list parameters.
		/// </summary>
		public Flowable ExtendWithSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Always succeeds; P2 is a SegmentAtom built from exp and Compound.nil, and iseg is not
		/// read.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.P2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// PercentCall check on the first PercentNew argument; a null result means no match.
		/// </summary>
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentCall)) != null)
				return BindFirstElement(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Method to the first element of the call form's cdr and passes the rest to
		/// BindRemainingSegment. An empty cdr fails. Example: (m a b) gives Method m with P1 from
		/// (a b), and (m) gives P1 from nil.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.Method, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Always succeeds; P1 is a SegmentAtom built from exp and Compound.nil.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.P1, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same match as ResolveBindingTerm, but on Arrow of CompleteClassRef, and it becomes
		/// ResCompleteClassRef. On a match, FinalizeRuleBody runs in the environment extended with
		/// Method, P1 and P2, and may set IsValidConstructor as a side effect.
		/// </summary>
		public Flowable ResolveHeadTerm(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(TransformSymbols.Arrow).apply(env.lookupVariable(TransformSymbols.CompleteClassRef).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable s = null;
			Frame binding = PairFrame.nil;
			if ((s = MatchTermFunctor(sexp, binding, env, globals)) != KStream.theEmptyStream)
				return FinalizeRuleBody(env.adjoin((Frame) s.getHead()), globals);
			// Any value that is not a matching PercentNew form is bound to X and printed instead.
			if ((s = BindHeadTerm(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return env.lookupVariable(TransformSymbols.PlToString).apply(env.lookupVariable(TransformSymbols.X).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else
				return Globals.FALSE;
		}

		public Flowable BindHeadTerm(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.X, expr));
			return cframe;
		}

		/// <summary>
		/// Defines PlStr as the printed Method in the adjoined environment, compares it with
		/// ClassName through pairs 2476/2475 and 2478/2477, and returns the value bound to PlStr.
		/// </summary>
		public Flowable FinalizeRuleBody(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TransformSymbols.PlStr, env.lookupVariable(TransformSymbols.PlToString).apply(env.lookupVariable(TransformSymbols.Method).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.PlStr).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.ClassName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2476, 2475, this, env, globals)).flatmap(new ifinternalfunction(2478, 2477, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(TransformSymbols.PlStr);
		}

		/// <summary>
		/// Label 1 counterpart of the PercentNew matcher, used by ResolveHeadTerm; it binds the
		/// same Method, P1 and P2 names.
		/// </summary>
		public Flowable MatchTermFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentNew)) != null)
				return ProcessTermArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ProcessTermArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The frame from MatchTermHead goes to call label 1, which binds the remaining
				// arguments as P2.
				return MatchTermHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of call label 1; binds P2 as ExtendWithSegment does.
		/// </summary>
		public Flowable ExtendTermSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddTermSegment(exp, exp, cframe, env, globals);
		}

		public Flowable AddTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.P2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable MatchTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentCall)) != null)
				return BindTermFirst(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Method to the first element of the call form's cdr; an empty cdr fails.
		/// </summary>
		public Flowable BindTermFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.Method, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindTermRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindTermRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.P1, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Reached when the class handle is zero and BeanName is non-empty. It wraps BeanName with
		/// DollarId, DollarCall and DollarNew into IdBeanNameRef, takes its type with GetExpType
		/// and that type's handle with GetHandle, then sets IsFromUser from StIsFromUser on the
		/// handle. Each define is forced first because the next one looks up the variable just
		/// defined.
		/// </summary>
		public Flowable BuildRuleQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TransformSymbols.IdBeanNameRef, env.lookupVariable(TransformSymbols.DollarNew).apply(env.lookupVariable(TransformSymbols.DollarCall).apply(env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.BeanName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.BeanType, MUtils.theexecuting(new Compound(TransformSymbols.GetExpType, Compound.nil), env.lookupVariable(TransformSymbols.IdBeanNameRef)).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.CompleteBeanNameRefHandle, MUtils.theexecuting(new Compound(TransformSymbols.GetHandle, Compound.nil), env.lookupVariable(TransformSymbols.BeanType)).apply(Compound.nil, null, globals))).forceAllSolutions();
			return env.setVariable(TransformSymbols.IsFromUser, env.lookupVariable(TransformSymbols.StIsFromUser).apply(env.lookupVariable(TransformSymbols.CompleteBeanNameRefHandle).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2464, 2463, this, env, globals)));
		}
		
		/// <summary>
		/// Same chain as BuildRuleQuery, but built from ObjectType, for the case where BeanName is
		/// empty; it fills IdObjectTypeRef, ObjectTypeType and CompleteObjectTypeRefHandle.
		/// </summary>
		public Flowable BuildAlternativeRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TransformSymbols.IdObjectTypeRef, env.lookupVariable(TransformSymbols.DollarNew).apply(env.lookupVariable(TransformSymbols.DollarCall).apply(env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.ObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.ObjectTypeType, MUtils.theexecuting(new Compound(TransformSymbols.GetExpType, Compound.nil), env.lookupVariable(TransformSymbols.IdObjectTypeRef)).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TransformSymbols.CompleteObjectTypeRefHandle, MUtils.theexecuting(new Compound(TransformSymbols.GetHandle, Compound.nil), env.lookupVariable(TransformSymbols.ObjectTypeType)).apply(Compound.nil, null, globals))).forceAllSolutions();
			return env.setVariable(TransformSymbols.IsFromUser, env.lookupVariable(TransformSymbols.StIsFromUser).apply(env.lookupVariable(TransformSymbols.CompleteObjectTypeRefHandle).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2462, 2461, this, env, globals)));
		}
		
		/// <summary>
		/// Used when ObjectType is empty. CompleteClassName becomes DollarId of ClassName,
		/// SetContextClassification is executed on it with TypeName, and ResCompleteObjectType gets
		/// the printed Arrow of it. Both variables must already exist for setVariable, which
		/// InitializeRuleBindings ensures by defining them as nil.
		/// </summary>
		public Flowable RunFirstQuery(Environment env, Globals globals)
		{
			env.setVariable(TransformSymbols.CompleteClassName, env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.ClassName).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound(TransformSymbols.SetContextClassification, Compound.nil), env.lookupVariable(TransformSymbols.CompleteClassName)).apply(env.lookupVariable(TransformSymbols.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(TransformSymbols.ResCompleteObjectType, env.lookupVariable(TransformSymbols.PlToString).apply(env.lookupVariable(TransformSymbols.Arrow).apply(env.lookupVariable(TransformSymbols.CompleteClassName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		}
		
		/// <summary>
		/// Same as RunFirstQuery but built from ObjectType, for the case where ObjectType and
		/// ClassName are both non-empty; the DollarId value is stored in CompleteObjectType, not
		/// CompleteClassName.
		/// </summary>
		public Flowable RunSecondQuery(Environment env, Globals globals)
		{
			env.setVariable(TransformSymbols.CompleteObjectType, env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.ObjectType).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound(TransformSymbols.SetContextClassification, Compound.nil), env.lookupVariable(TransformSymbols.CompleteObjectType)).apply(env.lookupVariable(TransformSymbols.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(TransformSymbols.ResCompleteObjectType, env.lookupVariable(TransformSymbols.PlToString).apply(env.lookupVariable(TransformSymbols.Arrow).apply(env.lookupVariable(TransformSymbols.CompleteObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		}

		/// <summary>
		/// Used when ObjectType is non-empty and ClassName is empty. CompleteObjectType is wrapped
		/// with DollarId, DollarCall and DollarNew, and ResCompleteObjectType comes from the
		/// pattern match in ComputeMatchResult rather than a direct print.
		/// </summary>
		public Flowable RunMatchedQuery(Environment env, Globals globals)
		{
			env.setVariable(TransformSymbols.CompleteObjectType, env.lookupVariable(TransformSymbols.DollarNew).apply(env.lookupVariable(TransformSymbols.DollarCall).apply(env.lookupVariable(TransformSymbols.DollarId).apply(env.lookupVariable(TransformSymbols.ObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.setVariable(TransformSymbols.ResCompleteObjectType, ComputeMatchResult(env, globals));
		}
		
		/// <summary>
		/// Matches the first solution of Arrow on CompleteObjectType with the label 0 matcher. A
		/// match goes to FinalizeBinding, which compares the printed Method with ObjectType; any
		/// other value is bound to X and printed.
		/// </summary>
		public Flowable ComputeMatchResult(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(TransformSymbols.Arrow).apply(env.lookupVariable(TransformSymbols.CompleteObjectType).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable s = null;
			Frame binding = PairFrame.nil;
			if ((s = MatchPredicateFunctor(sexp, binding, env, globals)) != KStream.theEmptyStream)
				return FinalizeBinding(env.adjoin((Frame) s.getHead()), globals);
			if ((s = BindTailFrameKey(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return env.lookupVariable(TransformSymbols.PlToString).apply(env.lookupVariable(TransformSymbols.X).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else
				return Globals.FALSE;
		}

		public Flowable BindTailFrameKey(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.X, expr));
			return cframe;
		}

		/// <summary>
		/// Like FinalizeRuleBody, but PlStr is compared with ObjectType through pairs 2452/2451 and
		/// 2454/2453, so IsValidConstructor becomes TrueAtom only when they differ.
		/// </summary>
		public Flowable FinalizeBinding(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TransformSymbols.PlStr, env.lookupVariable(TransformSymbols.PlToString).apply(env.lookupVariable(TransformSymbols.Method).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.PlStr).cross(Compound.consFunc, env.lookupVariable(TransformSymbols.ObjectType).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2452, 2451, this, env, globals)).flatmap(new ifinternalfunction(2454, 2453, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(TransformSymbols.PlStr);
		}

		public Flowable MatchPredicateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentNew)) != null)
				return ProcessPredicateArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 0 counterpart of ProcessArgumentList: the frame from MatchPredicateHead goes to
		/// call label 0 with the remaining arguments.
		/// </summary>
		public Flowable ProcessPredicateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchPredicateHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of call label 0; binds P2 as the other segment extenders do.
		/// </summary>
		public Flowable ExtendPredicateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddPredicateSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddPredicateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.P2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable MatchPredicateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.PercentCall)) != null)
				return BindPredicateFirst(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Method to the first element of the call form's cdr; an empty cdr fails.
		/// </summary>
		public Flowable BindPredicateFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.Method, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindPredicateRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindPredicateRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.P1, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Body for closure id 0: returns the empty list.
		/// </summary>
		public Flowable ReturnNilList(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Continuation used by GenericInternalFunction. state holds the remaining arguments, the
		/// environment and globals in that order, and arg is the frame from the PercentCall match.
		/// Labels 0, 1 and 2 finish the matches for ComputeMatchResult, ResolveHeadTerm and
		/// ResolveBindingTerm.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			switch (label)
			{
					
				case 0: 
					return ExtendPredicateSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
				case 1: 
					return ExtendTermSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
				case 2: 
					return ExtendWithSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
			// Any other label yields null.
			return null;
		}
		/// <summary>
		/// Selects which body apply runs; it is set only by the constructor.
		/// </summary>
		private int closureid = 0;
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Id 1 needs exactly one argument and id 0 needs none, and each runs its body in env
		/// adjoined with the empty frame. Any other id leaves aux null, so no body runs and null is
		/// returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{ // The main program:
			Flowable result = null;
			Flowable aux = null;
			switch (this.closureid)
			{
				
				case 1: 
					aux = MatchSingleElement(args, env, globals);
					if (aux != KStream.theEmptyStream)
						result = InitializeRuleBindings(env.adjoin((Frame) aux.getHead()), globals);
					break;
					
				case 0:
					if (args == Compound.nil)
					{
						aux = PairFrame.nil;
						result = ReturnNilList(env.adjoin((Frame) aux.getHead()), globals);
					}
					else
						aux = KStream.theEmptyStream;
					break;
				}
			// When the arguments do not fit, exp decides the outcome: CallXOperator gives the
			// empty stream, any other SymbolAtom is returned as the result, and anything else
			// raises UnknownErrorException carrying exp's text, or a fixed message when exp is
			// null.
			if (aux == KStream.theEmptyStream)
				if (exp == TransformSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
			return result;
		}
	}
}
