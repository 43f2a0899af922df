/*
 * Keeps two values in the closure's environment, the LocalClasses sequence and the LocalVarsCount
 * number, and offers operations on them as closures. Each ListClosure's closureid picks one
 * operation: 0 appends an entry, 1 finds the entry whose first element equals a name, 3 increments
 * the counter, and 2 is the search that 1 installs under Find. apply matches the argument list
 * with one of the Match*Frame methods, extends the environment with those bindings and runs the
 * body method. The search's branches are numbered labels that ifinternalfunction objects carry and
 * ifmethod dispatches on.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.Declarations {
	using InteropConstants = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.InteropConstants;
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog;
public class ListClosure: ClosureAtom {
  /// <summary>
  /// Runs one branch of the search for Name in List; a label outside these cases leaves the result
  /// null.
  /// </summary>
  public override Flowable ifmethod(int label, Environment env, Globals globals){
    Flowable ifresult =null;
    switch (label) {
      case 667: {
          // Entries are sequences themselves: the first element of List's first entry is compared
          // with Name, and label 666 or 665 follows.
          ifresult = env.lookupVariable((SymbolAtom)SymbolCatalog.IsEqual).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.SegmentFirst).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.SegmentFirst).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.List).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable((SymbolAtom)SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap( new ifinternalfunction(666, 665, this, env, globals));;
          break;
      }
      case 668: {
          // An empty List means no entry matched, so the search yields nil.
          ifresult = Compound.nil;
          break;
      }
      case 665: {
          // Tests the TRUE constant so the search moves on to label 664; label 663 would give
          // FALSE.
          ifresult = ((Sexp)Globals.TRUE).flatmap(new ifinternalfunction(664, 663, this, env, globals));;
          break;
      }
      case 666: {
          // Match found: the whole first entry is the result, not just its name.
          ifresult = env.lookupVariable((SymbolAtom)SymbolCatalog.SegmentFirst).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.List).cross(Compound.consFunc, Compound.nil), null, globals);;
          break;
      }
      case 663: {
          ifresult = Globals.FALSE;
          break;
      }
      case 664: {
          // Recurses through Find on the rest of List. Find is bound in the environment
          // EvaluateWithClosure set up, where Name stays bound. Example: with Name b and List ((a
          // ..) (b ..)), a is checked, then the search recurses on ((b ..)) and returns (b ..).
          ifresult = env.lookupVariable((SymbolAtom)SymbolCatalog.Find).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.SegmentRest).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.List).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);;
          break;
      }
    }
    return ifresult;
  }
  
  /// <summary>
  /// Adds one to LocalVarsCount and stores the sum back, so 0 becomes 1 on the first call.
  /// </summary>
  public Flowable DefineSequence(Environment env, Globals globals){
    return env.setVariable((SymbolAtom)SymbolCatalog.LocalVarsCount, env.lookupVariable((SymbolAtom)SymbolCatalog.PlusSymbol).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.LocalVarsCount).cross(Compound.consFunc, ((Sexp)InteropConstants.OneAtom).cross(Compound.consFunc, Compound.nil)), null, globals));
  }
  
  /// <summary>
  /// Accepts exactly one argument and binds it to Name; any other arity yields the empty stream,
  /// which apply treats as no match.
  /// </summary>
  public Flowable MatchCondFrame(Compound exp, Environment env, Globals globals){
    Frame tempFrame = PairFrame.nil;
    if ( (exp != Compound.nil) && (((Compound)exp).cdr == Compound.nil) ) {
          tempFrame = tempFrame.addBinding(new Binding((SymbolAtom)SymbolCatalog.Name,(Flowable) ((Compound)exp).car));
          return tempFrame;
    }
    return KStream.theEmptyStream;
  }
  
  /// <summary>
  /// Defines Find as a ListClosure with id 2 in this environment first, so the search closure
  /// captures the Name binding, then starts it on the whole LocalClasses.
  /// </summary>
  public Flowable EvaluateWithClosure(Environment env, Globals globals){
    ((Sexp)env.defineVariable((SymbolAtom)SymbolCatalog.Find, new ListClosure(2, env, globals))).forceAllSolutions();
    return env.lookupVariable((SymbolAtom)SymbolCatalog.Find).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.LocalClasses).cross(Compound.consFunc, Compound.nil), null, globals);
  }
  
  /// <summary>
  /// Same one-argument check as MatchCondFrame, binding the argument to List.
  /// </summary>
  public Flowable MatchHeadFrame(Compound exp, Environment env, Globals globals){
    Frame tempFrame = PairFrame.nil;
    if ( (exp != Compound.nil) && (((Compound)exp).cdr == Compound.nil) ) {
          tempFrame = tempFrame.addBinding(new Binding((SymbolAtom)SymbolCatalog.List,(Flowable) ((Compound)exp).car));
          return tempFrame;
    }
    return KStream.theEmptyStream;
  }
  
  /// <summary>
  /// Starts the search: label 668 handles an empty List and 667 checks its head.
  /// </summary>
  public Flowable ExpandList(Environment env, Globals globals){
    return env.lookupVariable((SymbolAtom)SymbolCatalog.IsEmptySegment).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.List).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(668, 667, this, env, globals));;
  }
  
  /// <summary>
  /// One-argument check binding the argument to Data.
  /// </summary>
  public Flowable MatchTailFrame(Compound exp, Environment env, Globals globals){
    Frame tempFrame = PairFrame.nil;
    if ( (exp != Compound.nil) && (((Compound)exp).cdr == Compound.nil) ) {
          tempFrame = tempFrame.addBinding(new Binding((SymbolAtom)SymbolCatalog.Data,(Flowable) ((Compound)exp).car));
          return tempFrame;
    }
    return KStream.theEmptyStream;
  }
  
  /// <summary>
  /// Appends Data as one new element at the end of LocalClasses and stores the rebuilt sequence
  /// back through Segment; no check is made, so duplicates are kept.
  /// </summary>
  public Flowable AppendToSequence(Environment env, Globals globals){
    return env.setVariable((SymbolAtom)SymbolCatalog.LocalClasses, env.lookupVariable((SymbolAtom)SymbolCatalog.Segment).apply((Compound)env.lookupVariable((SymbolAtom)SymbolCatalog.LocalClasses).cross(Compound.appendFunc, env.lookupVariable((SymbolAtom)SymbolCatalog.Data).cross(Compound.consFunc, Compound.nil)), null, globals));
  }
  
  /// <summary>
  /// Set at construction; picks which operation apply runs.
  /// </summary>
  private int closureid = 0;
  public ListClosure(int cid, Environment env, Globals globals):base(env) {   closureid = cid;  }
  /// <summary>
  /// Returns the body's result on a match. When the arguments don't fit, it returns the empty
  /// stream for CallXOperator, returns exp itself if it is a symbol, and throws otherwise.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals){
    Flowable ifresult = null;
    Flowable argumr = null;
    switch (closureid) {
      case 2: {
          argumr = MatchHeadFrame(args, env, globals);
          if (argumr != KStream.theEmptyStream) {
ifresult = ExpandList(env.adjoin((Frame)argumr.getHead()), globals);;
          }


          break;
      }
      // Takes no arguments; any argument makes the call a non-match.
      case 3:  {
          //argumentos de la forma ()
          if (args == Compound.nil) {
argumr = PairFrame.nil;
ifresult = DefineSequence(env.adjoin((Frame)argumr.getHead()), globals);

          } else {
argumr = KStream.theEmptyStream;
          }


          break;
      }
      case 1: {
          argumr = MatchCondFrame(args, env, globals);
          if (argumr != KStream.theEmptyStream) {
            ifresult = EvaluateWithClosure(env.adjoin((Frame)argumr.getHead()), globals);;
          }

          break;
      }
      case 0: {
          argumr = MatchTailFrame(args, env, globals);
          if (argumr != KStream.theEmptyStream) {
ifresult = AppendToSequence(env.adjoin((Frame)argumr.getHead()), globals);;
          }

          break;
      }
    }
    if (argumr == KStream.theEmptyStream) {
//clausula default: si no encuentra la forma especial retorna el que esta dentro del applyspecial 
      if (exp == SymbolCatalog.CallXOperator) return KStream.theEmptyStream;
      else if (exp is SymbolAtom) return exp;
      else throw new UnknownErrorException (((exp == null) ? "Out of the language" : exp.ToString()));
    }
    return ifresult;
  }
}
}
