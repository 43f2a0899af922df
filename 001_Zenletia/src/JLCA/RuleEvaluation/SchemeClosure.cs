/*
 * Rule closures that rewrite field-declaration terms by matching S-expressions against fixed
 * shapes and passing the bound parts to functions looked up in the environment. apply picks one of
 * four entry points by closureid. Id 2 takes no arguments: it resets FieldsToInclude and maps an
 * id-3 closure over StaticFieldContainer. Id 3 matches one Cuarteto term and may append a rebuilt
 * PercentFieldsDecl term to FieldsToInclude. Id 1 checks a FieldDecl against the container and may
 * rewrite a PercentFieldsDecl term, and id 0 pulls the PercentArgs out of a PercentSeq body.
 * Matching is done by chains of Match/Bind methods that add one binding at a time to a Frame and
 * return KStream.theEmptyStream on failure; work after a list step resumes through labels handled
 * in call, and conditional branches resume through labels handled in ifmethod.
 */
#pragma warning disable 219, 162

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.RuleEvaluation
{
	
	/// <summary>
	/// The only field declared here is closureid; every other piece of match state travels in the
	/// Frame and Environment arguments, and the env that apply extends comes from ClosureAtom
	/// through the base constructor.
	/// </summary>
	public class SchemeClosure:ClosureAtom
	{
		/// <summary>
		/// Each ifinternalfunction created in this class carries two labels of this switch, and
		/// this method supplies the value for the label that is run. The pairs are 107/108 and
		/// 109/110 (EvaluateGoalClauses), 111/112 and 113/114 (EvaluateConditionRules), 115/116
		/// (ExecuteTrackedRules), 117/118 and 119/120 (PrepareRuleSet), 121/122 (label 128), and
		/// 123/124 through 129/130 (EvaluateMatchedExpression). A label that is not listed leaves
		/// rtn null.
		/// </summary>
		override public Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable rtn = null;
			switch (label)
			{
				
				// Label 129 is the partner of 130 at the end of the EvaluateMatchedExpression
				// chain. It yields TRUE without calling PrepareRuleSet, so nothing is appended to
				// FieldsToInclude.
				case 129:  if (true)
					{
						rtn = Globals.TRUE;
					}
					break;
				
				// Label 130 runs the whole rebuild: it defines the Trans* names and may append a
				// new declaration to FieldsToInclude.
				case 130:  rtn = PrepareRuleSet(env, globals);
					break;
				
				// Label 127 is the partner of 128 and ends that stage of the chain with FALSE.
				case 127:  if (true)
					{
						rtn = Globals.FALSE;
					}
					break;
				
				// Builds Items(TransType, Name, Dimensions) and asks SegmentIncludes whether
				// TempJspFieldsContainer holds that value. The attached 122/121 pair then maps the
				// answer to FALSE (122) or TRUE (121) before it reaches the final 130/129 stage.
				case 128:  rtn = env.lookupVariable(SymbolAtoms.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolAtoms.ItemsSymbol).apply(env.lookupVariable(SymbolAtoms.TransTypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.DimensionsSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.TempJspFieldsContainerSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(122, 121, this, env, globals));
					break;
				
				// Label 125 is the partner of 126 and gives FALSE for this stage of the chain.
				case 125:  if (true)
					{
						rtn = Globals.FALSE;
					}
					break;
				
				case 126:  if (true)
					{
						// Applies InheritsCheck to ClassHandle and to the type handle of the
						// ClassName bound from the matched Cuarteto term. ClassHandle is defined
						// once by EvaluateDefinitions before the map starts, so this label relies
						// on that ordering.
						rtn = env.lookupVariable(SymbolAtoms.InheritsCheckSymbol).apply(env.lookupVariable(SymbolAtoms.ClassHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolAtoms.ClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					}
					break;
				
				case 123:  if (true)
					{
						rtn = Globals.TRUE;
					}
					break;
				
				case 124:  if (true)
					{
						rtn = Globals.FALSE;
					}
					break;
				
				case 121:  if (true)
					{
						rtn = Globals.TRUE;
					}
					break;
				
				case 122:  if (true)
					{
						rtn = Globals.FALSE;
					}
					break;
				
				case 119:  if (true)
					{
						rtn = Globals.TRUE;
					}
					break;
				
				case 120:  if (true)
					{
						// Replaces FieldsToInclude with a new Segment. The new value is the old
						// contents followed by two terms: a PrintWarning(SharedFieldsRedeclared)
						// result, and the same PercentFieldsDecl term that PrepareRuleSet tested
						// for. Because setVariable changes the binding defined in
						// EvaluateDefinitions, each mapped closure-3 call adds to the value that
						// EvaluateDefinitions finally returns.
						rtn = env.setVariable(SymbolAtoms.FieldsToIncludeSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.FieldsToIncludeSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.PrintWarningSymbol).apply(env.lookupVariable(SymbolAtoms.SharedFieldsRedeclaredSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.StaticSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.TransModifSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.NewModifierSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentArraySymbol).apply(env.lookupVariable(SymbolAtoms.TransTypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.TransDimsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolAtoms.TransNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.TransInitSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
					}
					break;
				
				case 117:  if (true)
					{
						rtn = Globals.TRUE;
					}
					break;
				
				case 118:  if (true)
					{
						rtn = Globals.FALSE;
					}
					break;
				
				case 115:  if (true)
					{
						// Label 115 returns the ResField argument unchanged; it is the partner of
						// the EvaluateGoalClauses branch in ExecuteTrackedRules.
						rtn = env.lookupVariable(SymbolAtoms.ResFieldSymbol);
					}
					break;
				
				case 116:  if (true)
					{
						// Label 116 continues into EvaluateGoalClauses, which may rewrite the
						// ResField term.
						rtn = EvaluateGoalClauses(env, globals);
					}
					break;
				
				case 113:  if (true)
					{
						rtn = Globals.FALSE;
					}
					break;
				
				case 114:  if (true)
					{
						// Applies InheritsCheck to HandleCurrentClass, defined in
						// EvaluateRestrictedForm, and to the type handle of the ClassName bound
						// while scanning the container.
						rtn = env.lookupVariable(SymbolAtoms.InheritsCheckSymbol).apply(env.lookupVariable(SymbolAtoms.HandleCurrentClassSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolAtoms.ClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					}
					break;
				
				case 111:  if (true)
					{
						rtn = Globals.TRUE;
					}
					break;
				
				case 112:  if (true)
					{
						rtn = Globals.FALSE;
					}
					break;
				
				case 109:  if (true)
					{
						// Label 109 runs the rewrite together with its side effects: the Wd
						// reports and the AddPreStats call.
						rtn = ExecuteGoalRules(env, globals);
					}
					break;
				
				case 110:  if (true)
					{
						// Label 110 returns ResField as it is, without the Wd reports or the
						// rewrite done by ExecuteGoalRules.
						rtn = env.lookupVariable(SymbolAtoms.ResFieldSymbol);
					}
					break;
				
				case 107:  if (true)
					{
						rtn = Globals.FALSE;
					}
					break;
				
				case 108:  if (true)
					{
						// This is the second modifier test. It checks whether ResModifier includes
						// NewModifier() and is reached only through the 108/107 pair attached to
						// the Static() test.
						rtn = env.lookupVariable(SymbolAtoms.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolAtoms.NewModifierSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ResModifierSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
					}
					break;
				}
			return rtn;
		}
		
		/// <summary>
		/// Entry point for closure id 2. FieldsToInclude starts as an empty Segment and ClassHandle
		/// is defined before the map runs, because each closure-3 call reads ClassHandle (label
		/// 126) and appends to FieldsToInclude (label 120). forceAllSolutions makes each step run
		/// now and in this order.
		/// </summary>
		public Flowable EvaluateDefinitions(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolAtoms.FieldsToIncludeSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.ClassHandleSymbol, env.lookupVariable(SymbolAtoms.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolAtoms.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			// The new closure is built over this env, so its label-120 setVariable acts on an
			// environment that holds the FieldsToInclude defined above. The map's own result is
			// forced only for its effects.
			env.lookupVariable(SymbolAtoms.MapSegmentSymbol).apply(new SchemeClosure(3, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.StaticFieldContainerSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// The result is the FieldsToInclude left after every container element has been
			// processed.
			return env.lookupVariable(SymbolAtoms.FieldsToIncludeSymbol);
		}
		
		/// <summary>
		/// Argument pattern for closure id 3. It succeeds only on a one-element list and binds X to
		/// that element; an empty list, or one with two or more elements, gives the empty stream,
		/// which apply treats as no match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && (exp.cdr) == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to EvaluateMatchedExpression with the same environment.
		/// </summary>
		public Flowable EvaluateExpression(Environment env, Globals globals)
		{
			return EvaluateMatchedExpression(env, globals);
		}
		
		/// <summary>
		/// Matches the first solution of X against (Cuarteto TransType Name Dimensions
		/// (ModifiersDollar Modifiers…) Init… ClassName). A term of any other shape gives FALSE and
		/// leaves FieldsToInclude untouched.
		/// </summary>
		public Flowable EvaluateMatchedExpression(Environment env, Globals globals)
		{
			// getHead keeps only the first value of X, so later values of a multi-valued X are
			// never matched.
			Sexp subexp = env.lookupVariable(SymbolAtoms.XSymbol).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if ((matchresult = MatchLeadingFunctor(subexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// Only the first matching frame is adjoined. The chain then runs four stages in
				// order: Equal(CurrentClassName, ClassName) through 124/123 (FALSE/TRUE),
				// InheritsCheck against ClassHandle through 126/125, the TempJspFieldsContainer
				// test through 128/127, and finally 130/129, which either runs PrepareRuleSet or
				// yields TRUE.
				return env.lookupVariable(SymbolAtoms.EqualSymbol).apply(env.lookupVariable(SymbolAtoms.CurrentClassNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ClassNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(124, 123, this, env, globals)).flatmap(new ifinternalfunction(126, 125, this, env, globals)).flatmap(new ifinternalfunction(128, 127, this, env, globals)).flatmap(new ifinternalfunction(130, 129, this, env, globals));
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Defines four derived names that the final statement and label 120 both read, so these
		/// definitions must come first. TransName and TransDims apply Arrow to Name and Dimensions,
		/// and TransInit applies Arrow to Eval(Init, env.optimize()). TransModif applies Arrow to
		/// Modifiers and the FieldSymbol atom itself, not to any binding of that symbol.
		/// </summary>
		public Flowable PrepareRuleSet(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolAtoms.TransNameSymbol, env.lookupVariable(SymbolAtoms.ArrowSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.TransDimsSymbol, env.lookupVariable(SymbolAtoms.ArrowSymbol).apply(env.lookupVariable(SymbolAtoms.DimensionsSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.TransInitSymbol, env.lookupVariable(SymbolAtoms.ArrowSymbol).apply(env.lookupVariable(SymbolAtoms.EvalSymbol).apply(env.lookupVariable(SymbolAtoms.InitSymbol).cross(Compound.consFunc, ((Sexp) env.optimize()).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.TransModifSymbol, env.lookupVariable(SymbolAtoms.ArrowSymbol).apply(env.lookupVariable(SymbolAtoms.ModifiersSymbol).cross(Compound.consFunc, ((Sexp) SymbolAtoms.FieldSymbol).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			// The PercentFieldsDecl term built here is identical in shape to the one label 120
			// appends, so SegmentIncludes compares like with like; change both together. The
			// answer passes through 118/117 (FALSE/TRUE) and then 120/119, where 120 appends and
			// 119 yields TRUE.
			return env.lookupVariable(SymbolAtoms.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolAtoms.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.StaticSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.TransModifSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.NewModifierSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentArraySymbol).apply(env.lookupVariable(SymbolAtoms.TransTypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.TransDimsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolAtoms.TransNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.TransInitSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.FieldsToIncludeSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(118, 117, this, env, globals)).flatmap(new ifinternalfunction(120, 119, this, env, globals));
		}
		
		/// <summary>
		/// Accepts only a compound whose functor is CuartetoSymbol. A null from
		/// wfeFunctorCheckExpression counts as no match, and on success the argument list after the
		/// functor is matched.
		/// </summary>
		public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CuartetoSymbol)) != null)
			{
				return BindArgumentList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds TransType, Name and Dimensions to the first three arguments; a missing argument
		/// ends the match with the empty stream. For example, (Cuarteto t n d (ModifiersDollar m)
		/// i1 i2 c) gives TransType=t, Name=n, Dimensions=d, Modifiers=(m), Init=(i1 i2) and
		/// ClassName=c.
		/// </summary>
		public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TransTypeSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.DimensionsSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable body_part_last_value = null;
				// The fourth argument must be a ModifiersDollar term. Every frame it yields is
				// passed with the remaining list (captured in state) to label 20, which binds Init
				// and ClassName.
				return (body_part_last_value = MatchSingleFunctor(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for where the Init segment ends by walking exp forward. At each position it
		/// tries BindLastElement; the first success is returned at once and interleaved with a
		/// label-19 promise that later resumes from the next position, using cframeo, the frame
		/// without Init. Because BindLastElement needs exactly one element left, only the last
		/// position succeeds: for (i1 i2 c) the tries at (i1 i2 c) and (i2 c) fail, and (c) gives
		/// Init=(i1 i2) and ClassName=c.
		/// </summary>
		public Flowable InterleaveSegmentArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeo = cframe;
			Flowable other_exps_last_value = null;
			// The segment starts empty (iseg to exp). setEnd in the loop moves the end of this
			// same SegmentAtom, which is already bound to Init, so at a successful try Init covers
			// every element before exp.
			SegmentAtom segatomexp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.InitSymbol, segatomexp));
			for (;(exp != Compound.nil);
			exp = exp.cdr, segatomexp.setEnd(exp))if ((other_exps_last_value = BindLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return other_exps_last_value.interleave(new GenericPromise(this, 19, exp, iseg, cframeo, env, globals));
			}
			// Reached only after exp has run out; BindLastElement on an empty list gives the empty
			// stream.
			return BindLastElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on a one-element list and binds ClassName to that element.
		/// </summary>
		public Flowable BindLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && (exp.cdr) == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassNameSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a ModifiersDollar term and binds Modifiers to all of its arguments as one
		/// segment, which may be empty.
		/// </summary>
		public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ModifiersDollarSymbol)) != null)
			{
				return BindSingleSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Always succeeds, even on an empty list. The segment runs from exp to the end of the
		/// list.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.ModifiersSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Argument pattern for closure id 1: (ResField Field… Type). An empty list fails. For (r
		/// f1 f2 t) the match gives ResField=r, Field=(f1 f2) and Type=t.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ResFieldSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The list after ResField is passed as both the walking position and the start of the
			// Field segment.
			return InterleaveRestArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same split search as InterleaveSegmentArguments, with Field as the segment,
		/// BindFinalArgument as the test and label 17 to resume. Only the position just before the
		/// last element can succeed.
		/// </summary>
		public Flowable InterleaveRestArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeo = cframe;
			Flowable other_exps_last_value = null;
			SegmentAtom segatomexp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.FieldSymbol, segatomexp));
			for (;(exp != Compound.nil);
			exp = exp.cdr, segatomexp.setEnd(exp))if ((other_exps_last_value = BindFinalArgument(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return other_exps_last_value.interleave(new GenericPromise(this, 17, exp, iseg, cframeo, env, globals));
			}
			return BindFinalArgument(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exactly one element is left and binds Type to it; Type is later
		/// compared, through Arrow, with the T of container entries.
		/// </summary>
		public Flowable BindFinalArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && (exp.cdr) == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure id 1. It first applies Wd to ChangeServletFieldsText, then defines
		/// HandleCurrentClass from CurrentClassName. EvaluateConditionRules (label 114) reads
		/// HandleCurrentClass, so the definition must be made before EvaluateBranchForm runs.
		/// </summary>
		public Flowable EvaluateRestrictedForm(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolAtoms.WdSymbol).apply(((Sexp) ThreadingAtoms.ChangeServletFieldsText).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.HandleCurrentClassSymbol, env.lookupVariable(SymbolAtoms.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolAtoms.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			return EvaluateBranchForm(env, globals);
		}
		
		/// <summary>
		/// Looks at the first solution of Field. A FieldDecl term with at least Name and Dimensions
		/// goes to ExecuteTrackedRules. Any other shape is caught by PassThroughFrame, which binds
		/// nothing, and returns ResField unchanged.
		/// </summary>
		public Flowable EvaluateBranchForm(Environment env, Globals globals)
		{
			Sexp subexp = env.lookupVariable(SymbolAtoms.FieldSymbol).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if ((matchresult = MatchDefinitionFunctor(subexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The frame from MatchDefinitionFunctor supplies Name, Dimensions and
				// InitializerOpt to the rest of the work.
				return ExecuteTrackedRules(env.adjoin((Frame) matchresult.getHead()), globals);
			}
			else if ((matchresult = PassThroughFrame(subexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The empty frame adds nothing, so ResField is returned exactly as it arrived.
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(SymbolAtoms.ResFieldSymbol);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all pattern: any expression matches and the frame passed in is returned unchanged.
		/// </summary>
		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Wraps its work between EnableInhibitRequests and DisableInhibitRequests, both sent
		/// through MUtils.theexecuting to StatementsControl. Result is defined and forced between
		/// the two calls, so the container search and any rewrite happen while inhibit is enabled.
		/// There is no try/finally, so an exception raised in between skips the disable call.
		/// </summary>
		public Flowable ExecuteTrackedRules(Environment env, Globals globals)
		{
			// TestConditionalRules decides the 116/115 branch: 116 continues into
			// EvaluateGoalClauses, 115 returns ResField. Forcing here, rather than returning the
			// lazy stream, keeps the work before the disable call.
			MUtils.theexecuting(new Compound(SymbolAtoms.EnableInhibitRequestsSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.StatementsControlSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolAtoms.ResultSymbol, TestConditionalRules(env, globals).flatmap(new ifinternalfunction(116, 115, this, env, globals)))).forceAllSolutions();
			// Runs only after Result has been fully computed.
			MUtils.theexecuting(new Compound(SymbolAtoms.DisableInhibitRequestsSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.StatementsControlSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.ResultSymbol);
		}
		
		/// <summary>
		/// Searches the head of StaticFieldContainer for an entry (Cuarteto T N D Init ClassName)
		/// where T equals Arrow(Type), N equals Name, D equals Dimensions and
		/// EvaluateConditionRules holds. The result is TRUE when such an entry is found. It is
		/// FALSE otherwise, including when the head is not a SegmentAtom. The bindings found are
		/// not passed on; callers get only the truth value.
		/// </summary>
		public Flowable TestConditionalRules(Environment env, Globals globals)
		{
			Sexp subexp = env.lookupVariable(SymbolAtoms.StaticFieldContainerSymbol).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			// Only whether the match stream is empty matters; its first frame is adjoined to a
			// local env that goes nowhere.
			if ((matchresult = MatchSegmentExpression(subexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				return Globals.TRUE;
			}
			else if ((matchresult = PassThroughEnvironmentFrame(subexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The catch-all always matches, so a failed search ends here with FALSE.
				env = env.adjoin((Frame) matchresult.getHead());
				return Globals.FALSE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable PassThroughEnvironmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Only a SegmentAtom is searched. Its segmentValue is cast to Compound and walked as a
		/// list.
		/// </summary>
		public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandSegmentValue(((Compound) ((SegmentAtom) exp).segmentValue()), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentValues(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each element of the container in turn, with S1 bound to the elements before it.
		/// Unlike the argument splits, several positions can match here: the first success is
		/// returned at once and the label-16 promise resumes the search after it. For (a (Cuarteto
		/// …) b) with a matching middle entry, S1=(a) and S2=(b).
		/// </summary>
		public Flowable InterleaveSegmentValues(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeo = cframe;
			Flowable other_exps_last_value = null;
			SegmentAtom segatomexp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, segatomexp));
			for (;(exp != Compound.nil);
			exp = exp.cdr, segatomexp.setEnd(exp))if ((other_exps_last_value = ApplyPatternSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return other_exps_last_value.interleave(new GenericPromise(this, 16, exp, iseg, cframeo, env, globals));
			}
			return ApplyPatternSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element at exp must match the Cuarteto shape. Each surviving frame goes to label 15,
		/// which binds S2 to everything after that element.
		/// </summary>
		public Flowable ApplyPatternSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable body_part_last_value = null;
				// exp.cdr is captured in state so that label 15 knows where S2 starts.
				return (body_part_last_value = MatchPatternFunctor(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds S2 to the rest of the list; this always succeeds.
		/// </summary>
		public Flowable BindPatternSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentPattern(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only a CuartetoSymbol-headed compound and continues with its arguments.
		/// </summary>
		public Flowable MatchPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CuartetoSymbol)) != null)
			{
				return ApplyPatternTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First of four filtered steps over the entry's arguments. It binds T and keeps the frame
		/// only if T equals Arrow(Type); label 14 then handles the next argument.
		/// </summary>
		public Flowable ApplyPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable body_part_last_value = null;
				// FilterStageFourResult evaluates the test in env extended with the new frame.
				// Frames that fail are dropped before flatmap reaches label 14.
				return (body_part_last_value = FilterStageFourResult(BindStepFourPattern(exp.car, cframe, env, globals), env, globals)).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step: binds N to the next argument and keeps the frame only if N equals Name;
		/// label 13 continues.
		/// </summary>
		public Flowable ApplyDelayedSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable body_part_last_value = null;
				return (body_part_last_value = FilterStageThreeResult(BindStepThreePattern(exp.car, cframe, env, globals), env, globals)).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Third step: binds D and keeps the frame only if D equals Dimensions; label 12 continues
		/// with what remains.
		/// </summary>
		public Flowable ApplyReplacementSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable body_part_last_value = null;
				return (body_part_last_value = FilterStageTwoResult(BindStepTwoPattern(exp.car, cframe, env, globals), env, globals)).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Last step: binds Init to one element (not a segment), then requires exactly one more
		/// element, bound to ClassName. A matching entry therefore has exactly five arguments after
		/// Cuarteto.
		/// </summary>
		public Flowable BindPatternAndTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Any single value is accepted for Init; only the entry's length limits it.
				cframe = cframe.addBinding(new Binding(SymbolAtoms.InitSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Any count of remaining elements other than one fails the entry.
			if (exp != Compound.nil && (exp.cdr) == Compound.nil)
			{
				return FilterMatchResult(BindPatternHead(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Shared filter used with a different test in each FilterStage*Result and
		/// FilterRuleResult. It evaluates the test with the candidate frame adjoined. An empty
		/// result drops the frame. A single result keeps the frame unless it is FALSE. A
		/// multi-valued result is flatmapped through label 11, keeping one copy of the frame for
		/// each non-FALSE value, so a test yielding TRUE, FALSE, TRUE gives the frame twice.
		/// </summary>
		public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable subprogramresult = null;
				// matchresult here is the Frame that the binder returned, so the cast needs no
				// getHead.
				subprogramresult = EvaluateConditionRules(env.adjoin((Frame) matchresult), globals);
				if (subprogramresult == KStream.theEmptyStream)
				{
					subprogramresult = KStream.theEmptyStream;
				}
				else if (subprogramresult.isSingletonStream())
				{
					// The comparison is by reference against Globals.FALSE, so any other single
					// value keeps the frame.
					if (subprogramresult != Globals.FALSE)
					{
						subprogramresult = matchresult;
					}
					else
					{
						subprogramresult = KStream.theEmptyStream;
					}
				}
				else
				{
					// Label 11 has the frame in state[0] and returns it for each non-FALSE value.
					subprogramresult = subprogramresult.flatmap(new GenericInternalFunction(this, 11, matchresult));
				}
				return subprogramresult;
			}
		}
		/// <summary>
		/// Runs Equal(CurrentClassName, ClassName) through 112/111 (FALSE/TRUE), then 114/113,
		/// where 114 applies InheritsCheck to HandleCurrentClass and the entry's class handle and
		/// 113 yields FALSE.
		/// </summary>
		public Flowable EvaluateConditionRules(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.EqualSymbol).apply(env.lookupVariable(SymbolAtoms.CurrentClassNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ClassNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(112, 111, this, env, globals)).flatmap(new ifinternalfunction(114, 113, this, env, globals));
		}
		
		/// <summary>
		/// Binds ClassName to whatever expression it is given; this always succeeds.
		/// </summary>
		public Flowable BindPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassNameSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same filter as FilterMatchResult, using the Dimensions test and label 10.
		/// </summary>
		public Flowable FilterStageTwoResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable subprogramresult = null;
				subprogramresult = EvaluateRuleStepTwo(env.adjoin((Frame) matchresult), globals);
				if (subprogramresult == KStream.theEmptyStream)
				{
					subprogramresult = KStream.theEmptyStream;
				}
				else if (subprogramresult.isSingletonStream())
				{
					if (subprogramresult != Globals.FALSE)
					{
						subprogramresult = matchresult;
					}
					else
					{
						subprogramresult = KStream.theEmptyStream;
					}
				}
				else
				{
					subprogramresult = subprogramresult.flatmap(new GenericInternalFunction(this, 10, matchresult));
				}
				return subprogramresult;
			}
		}
		/// <summary>
		/// The D bound from the container entry must equal the Dimensions bound from the FieldDecl
		/// term.
		/// </summary>
		public Flowable EvaluateRuleStepTwo(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.EqualSymbol).apply(env.lookupVariable(SymbolAtoms.DSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.DimensionsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds D to the entry's third argument; this always succeeds, and the filter decides.
		/// </summary>
		public Flowable BindStepTwoPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.DSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same filter as FilterMatchResult, using the Name test and label 9.
		/// </summary>
		public Flowable FilterStageThreeResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable subprogramresult = null;
				subprogramresult = EvaluateRuleStepThree(env.adjoin((Frame) matchresult), globals);
				if (subprogramresult == KStream.theEmptyStream)
				{
					subprogramresult = KStream.theEmptyStream;
				}
				else if (subprogramresult.isSingletonStream())
				{
					if (subprogramresult != Globals.FALSE)
					{
						subprogramresult = matchresult;
					}
					else
					{
						subprogramresult = KStream.theEmptyStream;
					}
				}
				else
				{
					subprogramresult = subprogramresult.flatmap(new GenericInternalFunction(this, 9, matchresult));
				}
				return subprogramresult;
			}
		}
		/// <summary>
		/// The N bound from the container entry must equal the Name taken from the FieldDecl term.
		/// </summary>
		public Flowable EvaluateRuleStepThree(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.EqualSymbol).apply(env.lookupVariable(SymbolAtoms.NSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable BindStepThreePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.NSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same filter as FilterMatchResult, using the type test and label 8.
		/// </summary>
		public Flowable FilterStageFourResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable subprogramresult = null;
				subprogramresult = EvaluateRuleStepFour(env.adjoin((Frame) matchresult), globals);
				if (subprogramresult == KStream.theEmptyStream)
				{
					subprogramresult = KStream.theEmptyStream;
				}
				else if (subprogramresult.isSingletonStream())
				{
					if (subprogramresult != Globals.FALSE)
					{
						subprogramresult = matchresult;
					}
					else
					{
						subprogramresult = KStream.theEmptyStream;
					}
				}
				else
				{
					subprogramresult = subprogramresult.flatmap(new GenericInternalFunction(this, 8, matchresult));
				}
				return subprogramresult;
			}
		}
		/// <summary>
		/// Compares T with Arrow applied to the Type bound from closure-1's last argument.
		/// Container entries therefore store the value Arrow produces, not the raw Type.
		/// </summary>
		public Flowable EvaluateRuleStepFour(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.EqualSymbol).apply(env.lookupVariable(SymbolAtoms.TSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArrowSymbol).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds T to the entry's first argument without any check.
		/// </summary>
		public Flowable BindStepFourPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.TSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches the first solution of ResField against (PercentFieldsDecl ResModifier… ResType
		/// (PercentFieldDecl ResName ResDimensions Rest…)). Any other shape is bound whole to X by
		/// BindGoalHead and returned as it is.
		/// </summary>
		public Flowable EvaluateGoalClauses(Environment env, Globals globals)
		{
			Sexp subexp = env.lookupVariable(SymbolAtoms.ResFieldSymbol).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if ((matchresult = MatchGoalFunctor(subexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// Tests whether ResModifier includes Static(), then, through 108/107, whether it
				// includes NewModifier(). The 110/109 pair then chooses between returning ResField
				// (110) and ExecuteGoalRules (109).
				return env.lookupVariable(SymbolAtoms.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolAtoms.StaticSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ResModifierSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(108, 107, this, env, globals)).flatmap(new ifinternalfunction(110, 109, this, env, globals));
			}
			else if ((matchresult = BindGoalHead(subexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// BindGoalHead always matches, so an unrecognised ResField comes back unchanged
				// through X.
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(SymbolAtoms.XSymbol);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all that binds X to the whole expression.
		/// </summary>
		public Flowable BindGoalHead(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Rewrites the declaration, running its side effects first and in order; each is forced
		/// before the next.
		/// </summary>
		public Flowable ExecuteGoalRules(Environment env, Globals globals)
		{
			// These three Wd calls report ChangeFieldsStructText, the ClassName value, and a
			// Cuarteto application built from Type, Name, Dimensions and CurrentClassName.
			env.lookupVariable(SymbolAtoms.WdSymbol).apply(((Sexp) ThreadingAtoms.ChangeFieldsStructText).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolAtoms.WdSymbol).apply(env.lookupVariable(SymbolAtoms.ClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolAtoms.WdSymbol).apply(env.lookupVariable(SymbolAtoms.CuartetoSymbol).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.DimensionsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies the AddPreStats handler of StatementsControl to the result of
			// PrintWarning(SharedFieldsRedeclared).
			MUtils.theexecuting(new Compound(SymbolAtoms.AddPreStatsSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.StatementsControlSymbol)).apply(env.lookupVariable(SymbolAtoms.PrintWarningSymbol).apply(env.lookupVariable(SymbolAtoms.SharedFieldsRedeclaredSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is PercentFieldsDecl(ResModifier…, Static(), NewModifier(), ResType,
			// PercentFieldDecl(ResName, ResDimensions, Rest…)). appendFunc splices the original
			// modifiers and the Rest segment in place, so only Static() and NewModifier() are
			// added.
			return env.lookupVariable(SymbolAtoms.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.ResModifierSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.StaticSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.NewModifierSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ResTypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolAtoms.ResNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ResDimensionsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Accepts only a PercentFieldsDeclSymbol-headed compound.
		/// </summary>
		public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentFieldsDeclSymbol)) != null)
			{
				return BindGoalArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The argument list is both where the walk starts and where the ResModifier segment
		/// begins.
		/// </summary>
		public Flowable BindGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveGoalArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search with ResModifier as the prefix segment, BindGoalRest as the test and label
		/// 7 to resume. For (m1 m2 t fd), the tries at m1 and m2 fail because more than two
		/// elements remain; at t the match gives ResModifier=(m1 m2), ResType=t, and fd is matched
		/// next.
		/// </summary>
		public Flowable InterleaveGoalArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeo = cframe;
			Flowable other_exps_last_value = null;
			SegmentAtom segatomexp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ResModifierSymbol, segatomexp));
			for (;(exp != Compound.nil);
			exp = exp.cdr, segatomexp.setEnd(exp))if ((other_exps_last_value = BindGoalRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return other_exps_last_value.interleave(new GenericPromise(this, 7, exp, iseg, cframeo, env, globals));
			}
			return BindGoalRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs exactly two elements left: it binds ResType to the first and matches the second as
		/// a PercentFieldDecl term.
		/// </summary>
		public Flowable BindGoalRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ResTypeSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Three or more remaining elements, or just one, fail here; this is what pins the
			// split in InterleaveGoalArguments.
			if (exp != Compound.nil && (exp.cdr) == Compound.nil)
			{
				return MatchGoalTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a PercentFieldDeclSymbol-headed compound.
		/// </summary>
		public Flowable MatchGoalTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentFieldDeclSymbol)) != null)
			{
				return BindGoalPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ResName and ResDimensions to the first two arguments and fails if either is
		/// missing.
		/// </summary>
		public Flowable BindGoalPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ResNameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ResDimensionsSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Everything after the first two arguments becomes Rest.
			return BindGoalSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest may be empty; this always succeeds.
		/// </summary>
		public Flowable BindGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a FieldDeclSymbol-headed compound.
		/// </summary>
		public Flowable MatchDefinitionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.FieldDeclSymbol)) != null)
			{
				return BindDefinitionPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Name and Dimensions, which the container tests and ExecuteGoalRules read later.
		/// Fewer than two arguments fails.
		/// </summary>
		public Flowable BindDefinitionPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.DimensionsSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindDefinitionSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// InitializerOpt takes every remaining argument, possibly none.
		/// </summary>
		public Flowable BindDefinitionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.InitializerOptSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Argument pattern for closure id 0. It succeeds only on a one-element list and binds
		/// TranslatedBody to that element.
		/// </summary>
		public Flowable BindDefinitionHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && (exp.cdr) == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TranslatedBodySymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to EvaluateRuleBodyTail with the same environment.
		/// </summary>
		public Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			return EvaluateRuleBodyTail(env, globals);
		}
		
		/// <summary>
		/// Matches the first solution of TranslatedBody against (PercentSeq S1… (PercentMethod Str
		/// Ret… (PercentArgs Args…) (PercentSeq Declaration2…) Modif…) S2…), where Str must equal
		/// CallbackText.
		/// </summary>
		public Flowable EvaluateRuleBodyTail(Environment env, Globals globals)
		{
			Sexp subexp = env.lookupVariable(SymbolAtoms.TranslatedBodySymbol).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if ((matchresult = MatchRuleFunctor(subexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// On a match, only the first frame is used, and the result is PercentArgs applied
				// to the spliced Args.
				return env.lookupVariable(SymbolAtoms.PercentArgsSymbol).apply(env.lookupVariable(SymbolAtoms.ArgsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((matchresult = PassThroughRuleFrame(subexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The catch-all matches any other shape, so closure 0 then returns Compound.nil.
				env = env.adjoin((Frame) matchresult.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all that binds nothing and returns its frame unchanged.
		/// </summary>
		public Flowable PassThroughRuleFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Accepts only a PercentSeqSymbol-headed compound.
		/// </summary>
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentSeqSymbol)) != null)
			{
				return BindRuleArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveRuleArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each element as the PercentMethod term, with S1 bound to the elements before it.
		/// The first success is returned and interleaved with a label-6 promise that resumes after
		/// it, so later matching method terms also yield frames.
		/// </summary>
		public Flowable InterleaveRuleArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeo = cframe;
			Flowable other_exps_last_value = null;
			SegmentAtom segatomexp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, segatomexp));
			for (;(exp != Compound.nil);
			exp = exp.cdr, segatomexp.setEnd(exp))if ((other_exps_last_value = ApplyRuleSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return other_exps_last_value.interleave(new GenericPromise(this, 6, exp, iseg, cframeo, env, globals));
			}
			return ApplyRuleSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element at exp must match PercentMethod; label 5 then binds S2 to everything after
		/// it.
		/// </summary>
		public Flowable ApplyRuleSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable body_part_last_value = null;
				// exp.cdr is captured so label 5 knows where S2 starts.
				return (body_part_last_value = MatchRuleSequenceFunctor(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindRuleSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S2 takes the rest of the list, possibly empty.
		/// </summary>
		public Flowable BindRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only a PercentMethodSymbol-headed compound.
		/// </summary>
		public Flowable MatchRuleSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentMethodSymbol)) != null)
			{
				return ApplyRuleTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Str to the method's first argument and keeps the frame only when
		/// CheckRuleCondition holds. Label 4 then searches the remaining arguments.
		/// </summary>
		public Flowable ApplyRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable body_part_last_value = null;
				return (body_part_last_value = FilterRuleResult(BindRuleCondition(exp.car, cframe, env, globals), env, globals)).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The remaining method arguments are both the walking position and the start of the Ret
		/// segment.
		/// </summary>
		public Flowable ApplyRuleAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveRuleAlternatives(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position for a PercentArgs term, with Ret bound to the elements before it,
		/// and resumes through label 3. A method with several PercentArgs/PercentSeq pairs can
		/// yield several frames.
		/// </summary>
		public Flowable InterleaveRuleAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeo = cframe;
			Flowable other_exps_last_value = null;
			SegmentAtom segatomexp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.RetSymbol, segatomexp));
			for (;(exp != Compound.nil);
			exp = exp.cdr, segatomexp.setEnd(exp))if ((other_exps_last_value = ApplyRuleBody(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return other_exps_last_value.interleave(new GenericPromise(this, 3, exp, iseg, cframeo, env, globals));
			}
			return ApplyRuleBody(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element at exp must be a PercentArgs term, and label 2 requires the next element to
		/// be a PercentSeq term.
		/// </summary>
		public Flowable ApplyRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable body_part_last_value = null;
				return (body_part_last_value = MatchRuleTerminal(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the element right after PercentArgs as a PercentSeq term; label 1 binds Modif to
		/// whatever follows.
		/// </summary>
		public Flowable ApplyRuleStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable body_part_last_value = null;
				return (body_part_last_value = MatchRuleStep(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Modif takes every remaining element, possibly none.
		/// </summary>
		public Flowable BindRuleSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleSegmentRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRuleSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.ModifSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only a PercentSeqSymbol-headed compound and binds Declaration2 to all of its
		/// arguments.
		/// </summary>
		public Flowable MatchRuleStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentSeqSymbol)) != null)
			{
				return BindRuleStepArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindRuleStepArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleStepSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Always succeeds, even on an empty argument list.
		/// </summary>
		public Flowable BindRuleStepSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Declaration2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a PercentArgsSymbol-headed compound and binds Args to all of its arguments.
		/// </summary>
		public Flowable MatchRuleTerminal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentArgsSymbol)) != null)
			{
				return BindRuleTerminal(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindRuleTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleTerminalSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Args may be empty; this always succeeds.
		/// </summary>
		public Flowable BindRuleTerminalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgsSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same filter as FilterMatchResult, using the StringEquals test and label 0.
		/// </summary>
		public Flowable FilterRuleResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable subprogramresult = null;
				subprogramresult = CheckRuleCondition(env.adjoin((Frame) matchresult), globals);
				if (subprogramresult == KStream.theEmptyStream)
				{
					subprogramresult = KStream.theEmptyStream;
				}
				else if (subprogramresult.isSingletonStream())
				{
					if (subprogramresult != Globals.FALSE)
					{
						subprogramresult = matchresult;
					}
					else
					{
						subprogramresult = KStream.theEmptyStream;
					}
				}
				else
				{
					subprogramresult = subprogramresult.flatmap(new GenericInternalFunction(this, 0, matchresult));
				}
				return subprogramresult;
			}
		}
		/// <summary>
		/// Str must equal CallbackText under StringEquals.
		/// </summary>
		public Flowable CheckRuleCondition(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StringEqualsSymbol).apply(env.lookupVariable(SymbolAtoms.StrSymbol).cross(Compound.consFunc, ((Sexp) ThreadingAtoms.CallbackText).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds Str to the method's first argument without any check.
		/// </summary>
		public Flowable BindRuleCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.StrSymbol, exp));
			return cframe;
		}
		
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects this
		/// class creates. Labels 0, 8, 9, 10 and 11 are filter steps. Labels 3, 6, 7, 16, 17 and 19
		/// resume a split search: their state holds the position that last succeeded, the segment
		/// start, the frame before the segment binding, env and globals. The remaining labels
		/// continue a list match with arg as the frame built so far.
		/// </summary>
		override public Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rtn = null;
			switch (label)
			{
				
				// Filter continuation: state[0] is the saved frame, which is returned when the
				// test value arg is not FALSE and dropped otherwise. Labels 8 to 11 behave the
				// same way.
				case 0:
					if (arg != Globals.FALSE)
					{
						rtn = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				// List continuations take the rest of the list from state[0], use arg as the
				// frame, and read env and globals from state[1] and state[2].
				case 1:
					rtn = BindRuleSegmentTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2:
					rtn = ApplyRuleStep((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Split resumptions restart the search one element past state[0], using state[2],
				// the frame from before the segment was bound.
				case 3:
					rtn = InterleaveRuleAlternatives(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 4:
					rtn = ApplyRuleAlternatives((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5:
					rtn = BindRuleSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 6:
					rtn = InterleaveRuleArguments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 7:
					rtn = InterleaveGoalArguments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 8:
					if (arg != Globals.FALSE)
					{
						rtn = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 9:
					if (arg != Globals.FALSE)
					{
						rtn = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 10:
					if (arg != Globals.FALSE)
					{
						rtn = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 11:
					if (arg != Globals.FALSE)
					{
						rtn = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				// Label 12 binds Init and ClassName, the last filtered step of a container entry.
				case 12:
					rtn = BindPatternAndTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 13:
					rtn = ApplyReplacementSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 14:
					rtn = ApplyDelayedSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 15:
					rtn = BindPatternSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 16:
					rtn = InterleaveSegmentValues(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 17:
					rtn = InterleaveRestArguments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				// Label 18 is used only by apply for id 1 when exp is CallXOperatorSymbol;
				// state[0] holds globals.
				case 18:
					// The adjoined environment is also stored in the static
					// InternalFunction.addjoinresult, which every user of that field shares.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					rtn = EvaluateRestrictedForm(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 19:
					rtn = InterleaveSegmentArguments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 20:
					rtn = BindSegmentArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return rtn;
		}

		/// <summary>
		/// Selects the entry point in apply; ids 0 to 3 are handled there.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the base ClosureAtom, and each entry point extends it with the frame it
		/// matches.
		/// </summary>
		public SchemeClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the pattern for closureid and runs the body with only the first
		/// matching frame adjoined. When nothing matches, there are three outcomes. If exp is
		/// CallXOperatorSymbol, the result is the empty stream. If exp is any other SymbolAtom,
		/// that symbol is returned. Otherwise it throws UnknownErrorException with exp's text, or
		/// "Out of the language" when exp is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable matchresult = null;
			Flowable rawresult = null;
			switch (closureid)
			{
				
				// Id 3 is the per-element closure mapped by EvaluateDefinitions.
				case 3:
					if ((matchresult = BindSingleArgument(args, env, globals)) != KStream.theEmptyStream)
					{
						rawresult = EvaluateExpression(env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				
				// Id 2 accepts only an empty argument list. PairFrame.nil stands as the match, so
				// the empty-stream fallback below is not taken.
				case 2:
					if (args == Compound.nil)
					{
						matchresult = PairFrame.nil;
						rawresult = EvaluateDefinitions(env.adjoin((Frame) matchresult.getHead()), globals);
					}
					else
					{
						matchresult = KStream.theEmptyStream;
					}
					break;
				
				// Id 1 has two ways of running its body.
				case 1:
					if ((matchresult = BindFirstArgument(args, env, globals)) != KStream.theEmptyStream)
					{
						// For any exp other than CallXOperatorSymbol, only the first frame is used
						// and EvaluateRestrictedForm runs at once.
						if (exp != SymbolAtoms.CallXOperatorSymbol)
						{
							rawresult = EvaluateRestrictedForm(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							Flowable subrawresult = null;
							// With CallXOperatorSymbol, the match stream is flatmapped through
							// label 18 and returned directly, bypassing the fallback below.
							return (subrawresult = matchresult).flatmap(new GenericInternalFunction(this, 18, globals));
						}
					}
					break;
				
				// Id 0 extracts PercentArgs from a PercentSeq body.
				case 0:
					if ((matchresult = BindDefinitionHead(args, env, globals)) != KStream.theEmptyStream)
					{
						rawresult = EvaluateRuleBody(env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				}
			// Entered only when the pattern for closureid failed; a rawresult is set only on a
			// match.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.CallXOperatorSymbol)
				{
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol caller gets its own exp back as the result.
					return exp;
				}
				else
				{
					// Any other caller with unmatched arguments raises an exception instead of
					// getting a value.
					throw new UnknownErrorException((exp != null)?exp.ToString():"Out of the language");
				}
			}
			return rawresult;
		}
	}
}
