/*
 * Runs a rule as a closure that walks the items of Content, derives a name for each, appends it to
 * Result and emits warnings for certain class situations. The closure id fixed at construction
 * decides what apply does with its single argument: id 1 binds Tl and runs SolveFirstClause, id 2
 * binds Ref and runs ApplyRuleSet, and id 0 binds X and runs EvaluateBody. SolveFirstClause
 * defines CompleteDotnetName and Result in its environment, then maps a new id-2 closure built
 * over that same environment across Content, so each ApplyRuleSet runs in a frame adjoined to it.
 * The conditional steps of ApplyRuleSet pass pairs of numbered labels to ifinternalfunction, and
 * ifmethod maps each label to the value or warning for that branch.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot_norrerex
{
	using SymbolTableDotNet = Zenletia.JLCA.SymbolTableDotNet;
	/// <summary>
	/// Instances differ only by closureid; the environment handed to the base is the env that apply
	/// later adjoins argument frames onto.
	/// </summary>
	public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		/// <summary>
		/// Holds the branch bodies named by the ifinternalfunction pairs in ApplyRuleSet, with
		/// labels running from 637 to 652. In every pair the odd label yields a plain TRUE or
		/// FALSE, and the even label holds the warning, the FALSE or the nested test.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val_19457 = null;
			switch(label)
			{
				case 651: 
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 652: 
					// A warning is built from the message variable and a list of arguments,
					// wrapped as a one-element list, and handed to AddPreStats on the
					// StatementsControl object through theexecuting. This message takes no
					// arguments beyond itself; the other warning cases repeat the shape with
					// different arguments.
					ret_val_19457 = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PrintWarning).apply(env.lookupVariable(SymbolNames.LogmMigratedProjectRequiresCompilation1206).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				
				case 649: 
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 650: 
					// After the message comes one extra argument, GetRightSide applied to
					// CompleteDotnetName, so the text refers to part of the computed name rather
					// than the whole of it.
					ret_val_19457 = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PrintWarning).apply(env.lookupVariable(SymbolNames.LogmNotInheritableClass1147).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.GetRightSide).apply(env.lookupVariable(SymbolNames.CompleteDotnetName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				
				case 647: 
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 648: 
					// This FALSE is not returned to the caller but feeds the 650/649 pair chained
					// after it in ApplyRuleSet, so it picks the next branch instead of ending the
					// rule.
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				
				case 645: 
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 646: 
					// Two arguments follow the message: the complete name obtained by calling
					// GetCompleteName on Ref, then CompleteDotnetName, so both the source name and
					// the computed name appear in the warning.
					ret_val_19457 = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PrintWarning).apply(env.lookupVariable(SymbolNames.LogmClassInheritNotSup1077).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetCompleteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.Ref)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.CompleteDotnetName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				
				case 643: 
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 644: 
					ret_val_19457 = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PrintWarning).apply(env.lookupVariable(SymbolNames.LogmTypesExtendingComObjectsShouldOverrideMethods1207).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				
				case 641: 
					// This FALSE goes on to the 644/643 pair chained after the COM test in
					// ApplyRuleSet, where it selects that pair's second label, not its warning.
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				
				case 642: 
					// Calls GetHandle on Ref, asks StIsActivex about that handle, and maps the
					// answer through the 640/639 pair, so the 644/643 pair sees that pair's TRUE
					// or FALSE rather than the raw StIsActivex value.
					ret_val_19457 = env.lookupVariable(SymbolNames.StIsActivex).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.Ref)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(640, 639, this, env, globals));
					break;
				
				case 639: 
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 640: 
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				
				case 637: 
					ret_val_19457 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 638: 
					// The message arguments are AwtMenuComponentClass followed by
					// CompleteDotnetName, the same constant that ApplyRuleSet compares the
					// complete name against before choosing this label.
					ret_val_19457 = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PrintWarning).apply(env.lookupVariable(SymbolNames.LogmClassCallSuperclass1102).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, KnownNames.AwtMenuComponentClass.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.CompleteDotnetName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				
			}
			// A label that matches no case leaves the value at null, and null is what is returned.
			return ret_val_19457;
		}
		
		
		/// <summary>
		/// Chooses the path apply takes, 0, 1 or 2; the initializer value is replaced by the
		/// constructor's cid.
		/// </summary>
		private int closureid = 0;
		
		
		/// <summary>
		/// Only cid and env are stored; env becomes the base closure environment that every later
		/// apply call extends.
		/// </summary>
		public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Accepts exactly one argument, a non-nil list whose cdr is nil. For example (a) yields a
		/// frame binding Tl to a, while () or (a b) yield theEmptyStream, which apply treats as no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame patterns = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				patterns = patterns.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Tl, exp.car));
				return patterns;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs in apply's adjoined environment and sets up the shared state before any item is
		/// processed. The definitions must come before the mapping, because ApplyRuleSet sets
		/// CompleteDotnetName and rebuilds Result but never defines them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// CompleteDotnetName starts as EmptyString; each ApplyRuleSet overwrites it with
			// setVariable before reading it.
			env.defineVariable(SymbolNames.CompleteDotnetName, KnownNames.EmptyString).forceAllSolutions();
			// Result starts as the Segment built from no arguments; each item later adds one
			// element to it.
			env.defineVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// The id-2 closure built here captures this environment, so its Ref frame is adjoined
			// onto the frame that holds CompleteDotnetName and Result. MapSegment receives that
			// closure and Content as its two arguments.
			env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure3(2, env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Content).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Result is joined to nil with appendFunc, where the other calls use consFunc, before
			// PercentExtends gets it; that value is the rule's result.
			return env.lookupVariable(SymbolNames.PercentExtends).apply(env.lookupVariable(SymbolNames.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Same single-argument test as BindFirstArgument, but binds Ref, the item that
		/// ApplyRuleSet inspects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame patterns = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				patterns = patterns.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Ref, exp.car));
				return patterns;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Processes one item bound to Ref. Each step is forced with forceAllSolutions and its
		/// value is dropped, and only the final setVariable is returned. Step order matters:
		/// CompleteDotnetName is set first because CheckComClass and later steps read it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// CompleteDotnetName comes from TempPatchContract applied to the result of Arrow on
			// Ref.
			env.setVariable(SymbolNames.CompleteDotnetName, env.lookupVariable(SymbolNames.TempPatchContract).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Ref).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Compares Ref's complete name with AwtMenuComponentClass; the 638 label carries the
			// warning and 637 gives TRUE.
			env.lookupVariable(SymbolNames.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetCompleteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.Ref)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, KnownNames.AwtMenuComponentClass.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(638, 637, this, env, globals)).forceAllSolutions();
			// The COM check chains two pairs. Reading the first label of a pair as the true
			// branch, a COM class goes to 642, where an ActiveX handle gives FALSE (then 643, no
			// warning) and any other handle gives TRUE (then 644, warning). A class that is not
			// COM gives FALSE at 641, then 643.
			CheckComClass(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(642, 641, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(644, 643, this, env, globals)).forceAllSolutions();
			// Tests whether Ref's complete name is in a Segment holding only WfcEnumClass; label
			// 646 carries the warning.
			env.lookupVariable(SymbolNames.SegmentIncludes).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetCompleteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.Ref)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(KnownNames.WfcEnumClass.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(646, 645, this, env, globals)).forceAllSolutions();
			// Looks up CompleteDotnetName in SealedClasses with Gethash and tests the result with
			// Null. Reading first labels as the true branch, a missing entry gives 648 FALSE, then
			// 649 with no warning. A present entry gives 647 TRUE, then the 650 warning.
			env.lookupVariable(SymbolNames.Null).apply(env.lookupVariable(SymbolNames.Gethash).apply(env.lookupVariable(SymbolNames.CompleteDotnetName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.SealedClasses).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(648, 647, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(650, 649, this, env, globals)).forceAllSolutions();
			// Tests CompleteDotnetName against a Segment of four class constants; label 652 gives
			// a warning with no arguments.
			env.lookupVariable(SymbolNames.SegmentIncludes).apply(env.lookupVariable(SymbolNames.CompleteDotnetName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(KnownNames.WinFormsFormClass.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, KnownNames.WinFormsUserControlClass.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, KnownNames.WebPageClass.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, KnownNames.ServletSupportClass.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(652, 651, this, env, globals)).forceAllSolutions();
			// PercentId of CompleteDotnetName is placed in a one-element list, joined to Result
			// with appendFunc, wrapped back in Segment and stored in Result. This setVariable
			// value is what apply returns for the item.
			return env.setVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolNames.PercentId).apply(env.lookupVariable(SymbolNames.CompleteDotnetName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Needs DotnetSymbolTable to be a NativeTypedExpression wrapping a SymbolTableDotNet and
		/// throws UnknownErrorException otherwise. It unwraps CompleteDotnetName to a string, so it
		/// must run after that variable is set for the current item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckComClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(env.lookupVariable(SymbolNames.DotnetSymbolTable) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
				return ((SymbolTableDotNet) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) env.lookupVariable(SymbolNames.DotnetSymbolTable)).getNativeInstance()).IsComClass(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapString(env.lookupVariable(SymbolNames.CompleteDotnetName)))?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("calling a method to a invalid type");
		}
		/// <summary>
		/// Same single-argument test, binding X for EvaluateBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame patterns = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				patterns = patterns.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, exp.car));
				return patterns;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls SetContextClassification on X with TypeName as its only argument and returns that
		/// call's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.SetContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.X)).apply(env.lookupVariable(SymbolNames.TypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds the arguments according to closureid, then runs the matching body in env adjoined
		/// with the head of the binding result as a frame. The closure's own env is used, not one
		/// supplied by the caller, so bodies see the variables defined where the closure was made.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// patterns starts as null, so a closureid outside 0 to 2 leaves both values null; the
			// fallback below is skipped and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val_19456 = null, patterns = null;
			switch(closureid)
			{
				case 2: 
					patterns = BindSecondArgument(args, env, globals);
					if(patterns != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ret_val_19456 = ApplyRuleSet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) patterns.getHead()), globals);
					break;

				case 1: 
					patterns = BindFirstArgument(args, env, globals);
					if(patterns != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ret_val_19456 = SolveFirstClause(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) patterns.getHead()), globals);
					break;

				case 0: 
					patterns = BindThirdArgument(args, env, globals);
					if(patterns != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ret_val_19456 = EvaluateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) patterns.getHead()), globals);
					break;

			}
			// Runs only when the argument count was wrong. If exp is CallXOperator the result is
			// theEmptyStream; another SymbolAtom is returned as it is; anything else throws, with
			// "Out of the language" when exp is null.
			if(patterns == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				if(exp == SymbolNames.CallXOperator)
					ret_val_19456 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					ret_val_19456 = exp;
				else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			}
			return ret_val_19456;
		}
	}
}
