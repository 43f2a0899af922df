/*
 * Implements a rule closure whose integer id picks one of five rule bodies, which build results
 * from environment variables such as Classes and ImportsOrComments. apply checks the argument
 * count for the chosen id. It binds the single argument (ids 1 to 4), or nothing (id 0), in a
 * frame adjoined to the captured environment, then runs the matching Run method. RunSetupRule, the
 * largest body, initialises shared variables, then creates closures with ids 2, 3 and 4 and maps
 * them over ImportsOrComments and Classes, so those nested rules read and update the same
 * variables, such as ImportSegment. Conditional values are passed to flatmap as ifinternalfunction
 * objects that carry two labels and this closure, and ifmethod computes the value for each label.
 * Most statements pass their stream to forceAllSolutions before the next statement runs, so
 * statement order fixes the order of side effects.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;

using LispFlowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using LispCompound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using LispEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using LispSexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using LispFrame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using LispStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using LispSymbol = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using LispUtility = Zenletia.Kablok.Runtime.matcher.MUtils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot_norrerex
{
	/// <summary>
	/// Code structure where the information about the closures is stored.
	/// Contains all the general information about a closure and (a subset of the lisp code)
	/// </summary>
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Chooses the rule body that apply runs and is set once in the constructor. RunSetupRule
		/// creates ids 2, 3 and 4 itself; ids outside 0 to 4 match no case in apply.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// The environment goes to the base class and is the one apply later extends with argument
		/// bindings. Closures created inside RunSetupRule receive that rule's extended environment,
		/// so they see the variables it sets.
		/// </summary>
		public RuleClosure(int cid, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) 
		{
		 	this.closureid = cid;
		}

		/// <summary>
		/// Binds the arguments of this closure and runs the rule it stands for.
		/// </summary>
		public override LispFlowable apply(LispCompound args, LispFlowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			LispFlowable result = null;
			LispFlowable bindings = null;

			// Each case first checks arity through a Bind method: ids 1 to 4 accept exactly one
			// argument and id 0 accepts none. On success the frame is adjoined to the closure's
			// environment and the rule body runs in it. For an id outside 0 to 4 no case matches,
			// bindings and result stay null, and apply returns null without reaching the fallback
			// below.
			switch (closureid)
			{
				// Id 4 binds ImportStat and runs CollectSolutions; RunSetupRule maps this closure
				// over ImportsOrComments after the classes are processed.
				case 4:
					bindings = BindQueryArgument(args, env, globals);
					if ((object) bindings != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = CollectSolutions(env.adjoin((LispFrame)(object)bindings.getHead()), globals);
					break;
				// Id 3 binds Stat and runs RunSegmentRule; RunSetupRule maps this closure over
				// Classes.
				case 3:
					bindings = BindPatternArgument(args, env, globals);
					if ((object) bindings != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = RunSegmentRule(env.adjoin((LispFrame)(object)bindings.getHead()), globals);
					break;
				// Id 2 binds X and runs RunBranchRule; RunSetupRule maps this closure over
				// ImportsOrComments before the classes are processed.
				case 2:
					bindings = BindGoalArgument(args, env, globals);
					if ((object) bindings != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = RunBranchRule(env.adjoin((LispFrame)(object)bindings.getHead()), globals);
					break;
				// Id 1 binds Tl and runs RunSetupRule, the full setup-and-assemble body.
				case 1:
					bindings = BindTargetArgument(args, env, globals);
					if ((object) bindings != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = RunSetupRule(env.adjoin((LispFrame)(object)bindings.getHead()), globals);
					break;
				// Id 0 takes no arguments: only the nil compound passes, and the rule runs in the
				// environment extended by the empty PairFrame. Any argument makes bindings the
				// empty stream, so the fallback below handles the call.
				case 0:
					if ((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = RunInitialRule(env.adjoin((LispFrame)(object)bindings.getHead()), globals);
					}
					else bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
			}

			// Fallback for an arity mismatch. Example: closure 3 called with (a b) gets
			// theEmptyStream from BindPatternArgument. If exp is the CallXOperator symbol the call
			// yields the empty stream, another symbol is returned as is, and anything else raises
			// UnknownErrorException with exp's text, or "Out of the language" when exp is null.
			if ((object) bindings == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp == (object) SymbolNames.CallXOperator) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is LispSymbol) result = exp;
				else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}

		/// <summary>
		/// The central method: Responds to a call from a code block. 
		/// </summary>
		public override LispFlowable ifmethod(int label, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			LispFlowable result = null;

			// Labels come in pairs, each pair handed to one ifinternalfunction in a flatmap:
			// 609/610 and 611/612 in RunInitialRule, 613/614, 615/616 and 617/618 in RunSetupRule,
			// 619/620 in RunBranchRule, and 621/622 in the namespace part of ResultUnit. Each case
			// reads the env parameter, which is the environment given to that ifinternalfunction.
			// An unlisted label returns null.
			switch (label)
			{
				// Namespace contents as a segment holding CurrentPackageName. Its partner 622 is
				// the empty segment, so the PercentNamespace form in ResultUnit receives either
				// the package name or nothing.
				case 621:
					result = env.lookupVariable(SymbolNames.Segment).
							apply(env.lookupVariable(SymbolNames.CurrentPackageName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				case 622:
					result = env.lookupVariable(SymbolNames.Segment).
							apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);								
					break;
				// Label 619 is the TRUE constant and label 620 registers an import; RunBranchRule
				// flatmaps this pair over the TRUE or FALSE returned by TryMatchBranches.
				case 619: result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; break;
				// GetCompleteName is invoked on the value of X through MUtils.theexecuting, and
				// its result becomes the single argument to StAddImport.
				case 620:
					result = env.lookupVariable(SymbolNames.StAddImport).
							apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetCompleteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),										 
										env.lookupVariable(SymbolNames.X)).
										apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).
										cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				// File name when a package is set: StringAppend of CurrentPackageName,
				// KnownNames.Dot and Filename, in that order. Its partner 618 is Filename alone,
				// and RunSetupRule chooses between them by comparing CurrentPackageName with the
				// empty string.
				case 617: 
					result = env.lookupVariable(SymbolNames.StringAppend).
							 apply(env.lookupVariable(SymbolNames.CurrentPackageName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							 	KnownNames.Dot.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							 	env.lookupVariable(SymbolNames.Filename).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					break;
				case 618: 
					result = env.lookupVariable(SymbolNames.Filename);
					break;
				// Package name taken as SegmentFirst of PackageNameOpt. Its partner 616 is
				// KnownNames.EmptyString, and the choice rests on EmptySegment applied to
				// PackageNameOpt.
				case 615: 
					result = env.lookupVariable(SymbolNames.SegmentFirst).
							 apply(env.lookupVariable(SymbolNames.PackageNameOpt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				case 616: 
					result = KnownNames.EmptyString;
					break;
				// Import segment seeded with a PercentImport form of KnownNames.SystemNamespace;
				// its partner 614 is an empty segment. RunSetupRule picks between them by
				// comparing TargetLanguage with Vb7, and CollectSolutions later appends translated
				// imports to whichever was chosen.
				case 613:
					result =  env.lookupVariable(SymbolNames.Segment).
						    apply(
						    	env.lookupVariable(SymbolNames.PercentImport).
						    	apply( KnownNames.SystemNamespace.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
						    	cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						    , null, globals);
					break;
				case 614: 
					result = env.lookupVariable(SymbolNames.Segment).
						    apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				// Labels 609 to 612 compute the same values as 615 to 618 and serve
				// RunInitialRule, which uses the same EmptySegment and Equal tests.
				case 611: 
					result = env.lookupVariable(SymbolNames.StringAppend).
							 apply(env.lookupVariable(SymbolNames.CurrentPackageName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							 	KnownNames.Dot.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							 	env.lookupVariable(SymbolNames.Filename).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					break;
				case 612: 
					result = env.lookupVariable(SymbolNames.Filename);
					break;
				case 609: 
					result = env.lookupVariable(SymbolNames.SegmentFirst).
							 apply(env.lookupVariable(SymbolNames.PackageNameOpt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				case 610: 
					result = KnownNames.EmptyString;
					break;
			} // End of switch.

		return result; 
		}

		
		/// <summary>
		/// Accepts exactly one argument and binds it as Tl in a fresh frame. Example: (u) gives a
		/// one-binding frame, while nil or (u v) gives theEmptyStream, which apply treats as an
		/// arity mismatch.
		/// </summary>
		public LispFlowable BindTargetArgument(LispCompound exp, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

LispFrame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// exp.cdr is read only after the nil check, so the short-circuit && keeps an empty argument list
// from being dereferenced.
if ( (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 )
 {
  result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Tl, (LispFlowable) exp.car));
 return result;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Runs in a fixed order: initialise shared variables, handle imports, process classes inside a
/// file and block bracket, collect translated imports, then assemble and post-process ResultUnit.
/// Later steps read variables written by earlier ones, so reordering statements changes what is
/// read.
/// </summary>
public LispFlowable RunSetupRule(LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

// ImportSegment starts as one of two segments chosen by Equal(TargetLanguage, Vb7) through labels
// 614/613; CollectSolutions appends to it once per import later on.
env.setVariable(SymbolNames.ImportSegment,env.lookupVariable(SymbolNames.Equal).apply(env.lookupVariable(SymbolNames.TargetLanguage).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Vb7).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(614,613,this,env,globals))).forceAllSolutions();
// Both class stacks start as empty segments; RunInitialRule resets them the same way.
env.setVariable(SymbolNames.InnerClassStack,env.lookupVariable(SymbolNames.Segment).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(SymbolNames.InnerClassStackComplete,env.lookupVariable(SymbolNames.Segment).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
// CurrentPackageName comes from PackageNameOpt or the empty string (labels 616/615), and
// CurrentClassName copies it on the next line. Both must be set before the file-name step and the
// namespace part of ResultUnit read CurrentPackageName.
env.setVariable(SymbolNames.CurrentPackageName,env.lookupVariable(SymbolNames.EmptySegment).apply(env.lookupVariable(SymbolNames.PackageNameOpt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(616,615,this,env,globals))).forceAllSolutions();
env.setVariable(SymbolNames.CurrentClassName,env.lookupVariable(SymbolNames.CurrentPackageName)).forceAllSolutions();
// Per-unit state is set here: the section keyword, a fresh Bag for NewVarCountersDecls and a fresh
// HashTable for RenamingLabels, replacing values from any earlier run in this environment.
env.setVariable(SymbolNames.CurrentSection,KnownNames.DeclarationsKeyword).forceAllSolutions();
env.setVariable(SymbolNames.NewVarCountersDecls,env.lookupVariable(SymbolNames.Bag).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(SymbolNames.RenamingLabels,env.lookupVariable(SymbolNames.HashTable).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
// StringType wraps KnownNames.JavaStringClass through DollarId. The next statement applies
// SetContextClassification on StringType with TypeName as its argument, so StringType must be set
// first.
env.setVariable(SymbolNames.StringType,env.lookupVariable(SymbolNames.DollarId).apply(KnownNames.JavaStringClass.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.SetContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolNames.StringType)).apply(env.lookupVariable(SymbolNames.TypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
// StSetCurrentFile receives the file name picked by Equal(CurrentPackageName, EmptyString) through
// labels 618/617; constant type handles are initialised after it.
env.lookupVariable(SymbolNames.StSetCurrentFile).apply(env.lookupVariable(SymbolNames.Equal).apply(env.lookupVariable(SymbolNames.CurrentPackageName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, KnownNames.EmptyString.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(618,617,this,env,globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(SymbolNames.InitConstantTypeHandles).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
// CurrentMigFilename keeps Filename for the class-title lookup below. CurrentFileName becomes what
// WriteDebug returns for the class title, which is computed from the object of GetProject's result
// and CurrentMigFilename.
env.setVariable(SymbolNames.CurrentMigFilename,env.lookupVariable(SymbolNames.Filename)).forceAllSolutions();
env.lookupVariable(SymbolNames.WriteDebug).apply(KnownNames.CurrentFileNameExpression.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
env.setVariable(SymbolNames.CurrentFileName,env.lookupVariable(SymbolNames.WriteDebug).apply(env.lookupVariable(SymbolNames.CsldprojectinfoGetclasstitle).apply(env.lookupVariable(SymbolNames.CrsprojectinfoGetsimpobject).apply(env.lookupVariable(SymbolNames.GetProject).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolNames.CurrentMigFilename).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
// CodeBehindManager is initialised through theexecuting with the (Init) compound before any import
// or class is processed.
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.Init, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolNames.CodeBehindManager)).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
// MapSegment applies closure 2 to ImportsOrComments, and for each DollarImport form that closure
// calls StAddImport. The closure captures this rule's environment, so it sees the variables set
// above.
env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure(2,env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ImportsOrComments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
// InitFile receives SegmentLength of Classes. Each RunCommitRule call below sends one AdvanceFile,
// and FinishFile closes the count after the classes are done.
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.InitFile, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolNames.AdvanceControl)).apply(env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.Classes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
// This block opens before the classes are mapped and closes after ResolveFirstMatch. Between those
// points ResultantBlock is defined as a PercentSeq whose arguments are the spliced results of
// closure 3 (RunCommitRule) over Classes.
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.InitNewBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolNames.StatementsControl)).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
((LispSexp)env.defineVariable(SymbolNames.ResultantBlock,env.lookupVariable(SymbolNames.PercentSeq).apply(env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure(3,env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Classes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
// ResolveFirstMatch replaces ResultantBlock with the segment of that PercentSeq's arguments, bound
// as Content, or with FALSE when the head is not a PercentSeq form. Example: (PercentSeq c1 c2)
// becomes a SegmentAtom over (c1 c2), which the appendFunc in ResultUnit splices.
env.setVariable(SymbolNames.ResultantBlock,this.ResolveFirstMatch(env,globals)).forceAllSolutions();
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.CloseBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolNames.StatementsControl)).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.FinishFile, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolNames.AdvanceControl)).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
// Closure 4 runs CollectSolutions over ImportsOrComments and appends each translated import to
// ImportSegment. This must finish before the next statement, which defines ResultUnit as a
// PercentUnit of: translated Comments1 spliced, a PercentNamespace over the 621/622 result,
// translated Comments2 spliced, PercentImports of ImportSegment, and ResultantBlock spliced.
env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure(4,env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ImportsOrComments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
((LispSexp)env.defineVariable(SymbolNames.ResultUnit,env.lookupVariable(SymbolNames.PercentUnit).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Comments1).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolNames.PercentNamespace).apply(env.lookupVariable(SymbolNames.Equal).apply(env.lookupVariable(SymbolNames.CurrentPackageName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, KnownNames.EmptyString.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(622,621,this,env,globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Comments2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolNames.PercentImports).apply(env.lookupVariable(SymbolNames.ImportSegment).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ResultantBlock).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals))).forceAllSolutions();
// A second block brackets the ChangeEventMethods pass. That pass rewrites ResultUnit from
// AwtSpecialMethods, GlobalSender and the unit itself, and the rewritten value is what the rule
// returns.
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.InitNewBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolNames.StatementsControl)).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
env.setVariable(SymbolNames.ResultUnit,env.lookupVariable(SymbolNames.ChangeEventMethods).apply(env.lookupVariable(SymbolNames.AwtSpecialMethods).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.GlobalSender).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ResultUnit).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.CloseBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolNames.StatementsControl)).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
return env.lookupVariable(SymbolNames.ResultUnit);
}		 
/// <summary>
/// Same single-argument check as BindTargetArgument, binding ImportStat for CollectSolutions.
/// </summary>
public LispFlowable BindQueryArgument(LispCompound exp, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

LispFrame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 )
 {
  result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ImportStat, (LispFlowable) exp.car));
 return result;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Translates ImportStat with Arrow into TranslatedImportStat, defined in this rule's frame. It
/// then sets ImportSegment to a new segment of the old contents followed by the spliced
/// translation. Example: ImportSegment (i1) and translation (t2) give (i1 t2). The method returns
/// whatever setVariable returns.
/// </summary>
public LispFlowable CollectSolutions(LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

((LispSexp)env.defineVariable(SymbolNames.TranslatedImportStat,env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.ImportStat).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
return env.setVariable(SymbolNames.ImportSegment,env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.ImportSegment).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolNames.TranslatedImportStat).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
}
/// <summary>
/// Takes the head of ResultantBlock's stream and matches it with MatchExpression against an empty
/// frame. On a match it returns Content from the extended environment; otherwise it returns FALSE.
/// The extended environment is used only for this lookup.
/// </summary>
public LispFlowable ResolveFirstMatch(LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

LispSexp theobject = env.lookupVariable(SymbolNames.ResultantBlock).getHead();
LispFlowable fcontent;LispFrame bindingframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!((fcontent = MatchExpression(theobject,bindingframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env = env.adjoin((LispFrame)(object)fcontent.getHead());
return env.lookupVariable(SymbolNames.Content);
}
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
/// <summary>
/// wfeFunctorCheckExpression returns null when exp is not a PercentSeq form. Otherwise the cdr of
/// the returned form, which is its argument list, goes to ContinueSegment.
/// </summary>
public LispFlowable MatchExpression(LispSexp exp, LispFrame cframe, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentSeq)) != null) return ContinueSegment(((LispCompound)exp).cdr,cframe,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public LispFlowable ContinueSegment(LispCompound exp, LispFrame cframe, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return AddSegmentBinding(exp,exp,cframe,env,globals); }
/// <summary>
/// Binds Content to a SegmentAtom over the whole argument list, so once the functor has matched,
/// every argument is captured and no further check can fail.
/// </summary>
public LispFlowable AddSegmentBinding(LispCompound exp, LispCompound iseg, LispFrame cframe, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Content, (LispFlowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// Single-argument check binding Stat for RunCommitRule.
/// </summary>
public LispFlowable BindPatternArgument(LispCompound exp, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

LispFrame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 )
 {
  result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Stat, (LispFlowable) exp.car));
 return result;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Delegates to RunCommitRule, which handles one class: clear the class globals, process Stat, then
/// advance the file count.
/// </summary>
public LispFlowable RunSegmentRule(LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return this.RunCommitRule(env,globals); }
public LispFlowable RunCommitRule(LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

// Class-level globals are cleared first, so the processing on the next statement,
// ProcessStatementFromBlock applied to Stat and stored as Result, starts from cleared state.
env.lookupVariable(SymbolNames.CleanCurrentClassGlobalVars).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
((LispSexp)env.defineVariable(SymbolNames.Result,env.lookupVariable(SymbolNames.ProcessStatementFromBlock).apply(env.lookupVariable(SymbolNames.Stat).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
// AdvanceFile follows processing, once per call, matching the SegmentLength count given to
// InitFile.
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.AdvanceFile, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(SymbolNames.AdvanceControl)).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
return env.lookupVariable(SymbolNames.Result);
}
/// <summary>
/// Single-argument check binding X for RunBranchRule.
/// </summary>
public LispFlowable BindGoalArgument(LispCompound exp, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

LispFrame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
 )
 {
  result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, (LispFlowable) exp.car));
 return result;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// TryMatchBranches yields TRUE or FALSE. flatmap with labels 620/619 turns that into either an
/// StAddImport call for X or the TRUE constant.
/// </summary>
public LispFlowable RunBranchRule(LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return this.TryMatchBranches(env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(620,619,this,env,globals)); }
/// <summary>
/// Matches the head of X against a DollarImport form; on a match, ImpContents is bound in a local
/// environment and TRUE is returned. Otherwise PassThroughFrame returns the empty frame it is
/// given, and either outcome of that branch gives FALSE. Only TRUE or FALSE leaves the method, and
/// the adjoined environments are not passed on.
/// </summary>
public LispFlowable TryMatchBranches(LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

LispSexp theobject = env.lookupVariable(SymbolNames.X).getHead();
LispFlowable fcontent;LispFrame bindingframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!((fcontent = MatchBranchExpression(theobject,bindingframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env = env.adjoin((LispFrame)(object)fcontent.getHead());
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}if (!((fcontent = PassThroughFrame(theobject,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env = env.adjoin((LispFrame)(object)fcontent.getHead());
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
/// <summary>
/// Returns the given frame unchanged, acting as the catch-all branch in TryMatchBranches.
/// </summary>
public LispFlowable PassThroughFrame(LispSexp expr, LispFrame cframe, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe;
}
/// <summary>
/// Works like MatchExpression, but tests for the DollarImport functor.
/// </summary>
public LispFlowable MatchBranchExpression(LispSexp exp, LispFrame cframe, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarImport)) != null) return ContinueBranchSegment(((LispCompound)exp).cdr,cframe,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public LispFlowable ContinueBranchSegment(LispCompound exp, LispFrame cframe, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return AddBranchSegmentBinding(exp,exp,cframe,env,globals); }
/// <summary>
/// Binds ImpContents to a SegmentAtom over all arguments of the import form.
/// </summary>
public LispFlowable AddBranchSegmentBinding(LispCompound exp, LispCompound iseg, LispFrame cframe, LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ImpContents, (LispFlowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// Reached with no arguments. Resets the class stacks, the package and class names and the current
/// file, initialises constant type handles, and returns PreProcessObject applied to Classes instead
/// of building ResultUnit.
/// </summary>
public LispFlowable RunInitialRule(LispEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 

env.setVariable(SymbolNames.InnerClassStack,env.lookupVariable(SymbolNames.Segment).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(SymbolNames.InnerClassStackComplete,env.lookupVariable(SymbolNames.Segment).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
// Package name and file name use labels 610/609 and 612/611, which make the same choices as
// RunSetupRule.
env.setVariable(SymbolNames.CurrentPackageName,env.lookupVariable(SymbolNames.EmptySegment).apply(env.lookupVariable(SymbolNames.PackageNameOpt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(610,609,this,env,globals))).forceAllSolutions();
env.setVariable(SymbolNames.CurrentClassName,env.lookupVariable(SymbolNames.CurrentPackageName)).forceAllSolutions();
env.lookupVariable(SymbolNames.StSetCurrentFile).apply(env.lookupVariable(SymbolNames.Equal).apply(env.lookupVariable(SymbolNames.CurrentPackageName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, KnownNames.EmptyString.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(612,611,this,env,globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(SymbolNames.InitConstantTypeHandles).apply((LispCompound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
// PreProcessObject's result is returned as is, without the forceAllSolutions call the steps above
// end with.
return env.lookupVariable(SymbolNames.PreProcessObject).apply(env.lookupVariable(SymbolNames.Classes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (LispCompound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
}
}
