/*
 * Fills an evaluator environment with eleven applet-method bindings. It runs
 * PrimitiveInitializer.initializeprimitives, forces the nil from CreateEmptyResult, then defines
 * each symbol from SymbolAtoms in env. Each symbol is bound to a new RuleClosure, AppletMethodFlow
 * or RuleClosure2 built over the same env and globals. Each value defineVariable returns is cast
 * to Sexp and forced before the next definition.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.Evaluator.MapFunctionMethod
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_nbq_gvodujpo_nfuipe_norrerex;

/// <summary>JLCA package initializator class
/// </summary>
public class AppletScript:FileBase
{
	/// <summary>
	/// Returns the constant 1 after all definitions. An exception from a constructor or a force
	/// propagates out, and the bindings already made stay in env.
	/// </summary>
	public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		PrimitiveInitializer.initializeprimitives(env);
		// The nil returned here is forced once more by the next line, on top of the 40 forces
		// inside CreateEmptyResult.
		Flowable f1 = CreateEmptyResult(env,globals);
		f1.forceAllSolutions();
		SymbolAtom modifMethodSymbol = SymbolAtoms.ModifMethodSymbol;
		// RuleClosure instances differ only by their integer argument: 0 here, 1 for resize and 5
		// for getimage.
		Flowable f2 = new RuleClosure(0,env,globals);
		((Sexp)env.defineVariable(modifMethodSymbol, f2)).forceAllSolutions();
		SymbolAtom resizeSymbol = SymbolAtoms.AppletResizeMethod;
		Flowable f3 = new RuleClosure(1,env,globals);
		((Sexp)env.defineVariable(resizeSymbol, f3)).forceAllSolutions();
		SymbolAtom getImageSymbol = SymbolAtoms.AppletGetImageMethod;
		Flowable f4 = new RuleClosure(5,env,globals);
		((Sexp)env.defineVariable(getImageSymbol, f4)).forceAllSolutions();
		SymbolAtom getAppletInfoSymbol = SymbolAtoms.AppletGetInfoMethod;
		// AppletMethodFlow gets 0 to 3 in binding order: getappletinfo, getparameterinfo, init,
		// isactive.
		Flowable f5 = new AppletMethodFlow(0,env,globals);
		((Sexp)env.defineVariable(getAppletInfoSymbol, f5)).forceAllSolutions();
		SymbolAtom getParameterInfoSymbol = SymbolAtoms.AppletGetParameterInfoMethod;
		Flowable f6 = new AppletMethodFlow(1,env,globals);
		((Sexp)env.defineVariable(getParameterInfoSymbol, f6)).forceAllSolutions();
		SymbolAtom initSymbol = SymbolAtoms.AppletInitMethod;
		Flowable f7 = new AppletMethodFlow(2,env,globals);
		((Sexp)env.defineVariable(initSymbol, f7)).forceAllSolutions();
		SymbolAtom isActiveSymbol = SymbolAtoms.AppletIsActiveMethod;
		Flowable f8 = new AppletMethodFlow(3,env,globals);
		((Sexp)env.defineVariable(isActiveSymbol, f8)).forceAllSolutions();
		SymbolAtom startSymbol = SymbolAtoms.AppletStartMethod;
		// RuleClosure2 gets 0 to 3 in binding order: start, stop, getdocumentbase, getparameter.
		Flowable f9 = new RuleClosure2(0,env,globals);
		((Sexp)env.defineVariable(startSymbol, f9)).forceAllSolutions();
		SymbolAtom stopSymbol = SymbolAtoms.AppletStopMethod;
		Flowable f10 = new RuleClosure2(1,env,globals);
		((Sexp)env.defineVariable(stopSymbol, f10)).forceAllSolutions();
		SymbolAtom getDocumentBaseSymbol = SymbolAtoms.AppletGetDocumentBaseMethod;
		Flowable f11 = new RuleClosure2(2,env,globals);
		((Sexp)env.defineVariable(getDocumentBaseSymbol, f11)).forceAllSolutions();
		SymbolAtom getParameterSymbol = SymbolAtoms.AppletGetParameterMethod;
		Flowable f12 = new RuleClosure2(3,env,globals);
		((Sexp)env.defineVariable(getParameterSymbol, f12)).forceAllSolutions();
		return 1;
	}
	
	/// <summary>
	/// Forces the shared Compound.nil object 40 times and returns that same object, not a new empty
	/// value.
	/// </summary>
	public Flowable CreateEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		for (int i = 0; i < 40; i++)
		{
			((Sexp)Compound.nil).forceAllSolutions();
		}
		return Compound.nil;
	}
}
}
