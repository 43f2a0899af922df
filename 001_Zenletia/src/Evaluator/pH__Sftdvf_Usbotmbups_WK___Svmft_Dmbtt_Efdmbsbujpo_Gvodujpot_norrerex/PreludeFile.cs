/*
 * Fills an evaluator environment with its prelude bindings. It first installs the primitive
 * functions, then binds a fixed series of symbols, each to a numbered closure object built over
 * the same env and globals. Every definition is forced as soon as it is made. One binding,
 * ListOfAppletMethods, is a data value instead: nested cons lists built from AppletStrings
 * constants and token constructors looked up in env. All of this happens in one call to
 * initialize, strictly in statement order.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Obj=System.Object;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
	/// <summary>
	/// PreludeFile adds one member to its FileBase parent, initialize, which does all the binding
	/// work.
	/// </summary>
	public class PreludeFile:Zenletia.Kablok.Runtime.utils.FileBase
	{

		/// <summary>
		/// Every closure receives this env and globals, and so does every apply call inside the
		/// ListOfAppletMethods expression. Each cons list there is built with
		/// cross(Compound.consFunc, tail) and ends in Compound.nil. Each Elems call gets a list
		/// whose head is an AppletStrings value, followed by the results of token constructors. For
		/// example, the first entry applies Elems to ResizeName, then VoidToken applied to nil,
		/// then IdToken applied to a one-element list holding JavaAwtDimensionName. The eleven
		/// Elems results form one list, which is passed to Segment.
		/// </summary>
		public  int initialize(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// The primitives are installed before anything else because the ListOfAppletMethods
		// statement looks up Segment, Elems, VoidToken, IdToken, IntegerToken, BooleanToken and
		// ArrayToken, and these must already be bound in env when that statement runs. Each
		// following statement casts the value defineVariable returns to Sexp and calls
		// forceAllSolutions on it at once. ToFieldDecl, ToCallParam,
		// InsertDisposeMethodForUserControls, NeedsBaseCall and
		// ExtractJavaDocsCommentsOfMethodBody are each defined twice, with different closure kinds
		// or indices. How a repeat combines with the earlier binding is decided by defineVariable,
		// so reordering these pairs may change the result.
		PrimitiveFunctionSetup.initializeprimitives(env);
((Sexp)env.defineVariable(SymbolConstants.ToFieldDecl, new GoalClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.ToFieldDecl, new GoalClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.ToCallParam, new GoalClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.ToCallParam, new GoalClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.NeedRenamePredicate, new ChainAtom(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.RenameExtendsCallbackClass, new ChainAtom(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.CutExtends, new ChainAtom(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.CutImplements, new ChainAtom(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.InsertDisposeMethodForUserControls, new PredicateFlowable(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.InsertDisposeMethodForUserControls, new PredicateFlowable(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.AxProcess, new PredicateFlowable(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.NeedsBaseCall, new PredicateFlowable(4,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.NeedsBaseCall, new PatternClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.ExtractJavaDocsCommentsOfMethodBody, new PatternClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.ExtractJavaDocsCommentsOfMethodBody, new PatternClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.UserControlRegisterFunctions, new PatternClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.BuildProperty, new RuleClosure2(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.IncludeOninit, new RuleClosure2(5,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.IncludePageloadRef, new RuleClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.ServletModifMethod, new RuleClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.MakeAppletMethod, new RuleClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.ListOfAppletMethods, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.ResizeName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.VoidToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp)AppletStrings.JavaAwtDimensionName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.ResizeName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.VoidToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IntegerToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IntegerToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.GetAppletInfoMethod).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp)AppletStrings.JavaLangStringName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.GetParameterInfoMethod).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ArrayToken).apply(env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp)AppletStrings.JavaLangStringName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)AppletStrings.IntegerTwo).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.GetDocumentBaseMethod).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp)AppletStrings.JavaNetUrlName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.GetImageMethod).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp)AppletStrings.SystemDrawingImageName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp)AppletStrings.JavaNetUrlName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.GetImageMethod).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp)AppletStrings.SystemDrawingImageName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp)AppletStrings.JavaNetUrlName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdToken).apply(((Sexp)AppletStrings.JavaLangStringName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.InitName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.VoidToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.IsActiveName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.BooleanToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.StartName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.VoidToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Elems).apply(((Sexp)AppletStrings.StopName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.VoidToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))))))))))), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.IncludeAppletMethods, new RuleClosure(4,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.ModifSpecialAppletMethods, new SpecialFormClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.ModifGetParameter, new SpecialFormClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolConstants.GetMigratedClassName, new SpecialFormClosure(4,env,globals))).forceAllSolutions();

			// The return value is the constant 1 and does not depend on anything the definitions
			// produced.
			return 1;
		}
	}
}
