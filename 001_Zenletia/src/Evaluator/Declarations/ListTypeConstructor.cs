/*
 * Sets up a declaration type whose constructor is bound both under a functor and under VjBodyDecl.
 * Its body defines the LocalClasses registry and counter with their ListClosure operations, header
 * and footer comment sequences with BindingListClosure accessors, and the PreProcess and Trans
 * closures. Each defineVariable result is forced with forceAllSolutions before the next
 * definition; each helper returns its last definition for execbody to force.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.Declarations {
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex;
	using InteropConstants = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.InteropConstants;
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog;
public class ListTypeConstructor: TypeConstructor {
 
//Procedimiento estatico para declarar los tipos
public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals){
  // Declares VjBodyDecl as a type before binding functor to a new constructor, which also binds
  // itself under VjBodyDecl.
  env.declareType(SymbolCatalog.VjBodyDecl);
  return env.defineVariable(functor, new ListTypeConstructor(env, globals));
  }
  
//Constructor 
public ListTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.StaticBlockMarker) { 
  // Keeps the environment and globals for later use and registers this instance under its type
  // symbol.
  this.env = e; 
  this.globals = g; 
  this.type = SymbolCatalog.VjBodyDecl;
  e.defineVariable(SymbolCatalog.VjBodyDecl, this); 
  }

//Procedimiento que redefine el metodo execbody definido en TypeCostructor
public override void execbody(Environment env, Globals globals){
   // List primitives come first, then the header and footer operators, then the two bootstrap
   // closures with ids 0 and 1.
   DefineListPrimitives(env, globals).forceAllSolutions();
   DefineCoreOperators(env, globals).forceAllSolutions();
env.defineVariable(SymbolCatalog.PreProcess, new BootstrapClosure(0, env, globals));
   env.defineVariable(SymbolCatalog.Trans, new BootstrapClosure(1, env, globals));
}

/// <summary>
/// Header and footer comments each start as an empty Segment; BindingListClosure ids 0 and 1 serve
/// the header, and ids 2 and 3 serve the footer.
/// </summary>
public Flowable DefineCoreOperators(Environment env, Globals globals){
  ((Sexp)env.defineVariable(SymbolCatalog.HeaderComments, env.lookupVariable((SymbolAtom)SymbolCatalog.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
  ((Sexp)env.defineVariable(SymbolCatalog.AddHeaderComments, new BindingListClosure(0, env, globals))).forceAllSolutions();
  ((Sexp)env.defineVariable(SymbolCatalog.GetHeaderComments, new BindingListClosure(1, env, globals))).forceAllSolutions();
  ((Sexp)env.defineVariable(SymbolCatalog.FooterComments, env.lookupVariable((SymbolAtom)SymbolCatalog.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
  ((Sexp)env.defineVariable(SymbolCatalog.AddFooterComments, new BindingListClosure(2, env, globals))).forceAllSolutions();
  return env.defineVariable(SymbolCatalog.GetFooterComments, new BindingListClosure(3, env, globals));
}

/// <summary>
/// LocalClasses starts as an empty Segment and LocalVarsCount at zero; ListClosure ids 0, 1 and 3
/// become the insert, find and increment operations.
/// </summary>
public Flowable DefineListPrimitives(Environment env, Globals globals){
  ((Sexp)env.defineVariable(SymbolCatalog.LocalClasses, env.lookupVariable((SymbolAtom)SymbolCatalog.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
  ((Sexp)env.defineVariable(SymbolCatalog.InsertLocalClass, new ListClosure(0, env, globals))).forceAllSolutions();
  ((Sexp)env.defineVariable(SymbolCatalog.FindLocalClass, new ListClosure(1, env, globals))).forceAllSolutions();
  ((Sexp)env.defineVariable(SymbolCatalog.LocalVarsCount, InteropConstants.ZeroAtom)).forceAllSolutions();
  return env.defineVariable(SymbolCatalog.IncLocalVarsCounter, new ListClosure(3, env, globals));
}

//metodo heredado del contructor 
public override Flowable match(Compound exp, Environment env, Globals globals){
    // Accepts exactly one argument and binds it to Block; otherwise returns the empty stream as a
    // non-match.
    Frame tempFrame = PairFrame.nil;
      if ( (exp != Compound.nil) && (((Compound)exp).cdr == Compound.nil) ) {
        tempFrame = tempFrame.addBinding(new Binding((SymbolAtom)SymbolCatalog.Block,(Flowable) ((Compound)exp).car));
        return tempFrame;
      }
    return KStream.theEmptyStream;
}
}
}
