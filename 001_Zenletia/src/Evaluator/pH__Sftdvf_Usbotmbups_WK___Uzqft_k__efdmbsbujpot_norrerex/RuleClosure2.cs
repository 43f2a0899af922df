/*
 * Evaluates the two rule closures that RuleType.execbody binds as GetCompleteName and Trans.
 * closureid 0 accepts an empty argument list, and closureid 1 accepts a one-element list. Either
 * apply path matches the arguments and adjoins the resulting frame to the captured environment. It
 * then evaluates a body that reads LongName, AllClasses and related variables from that
 * environment. Conditional sub-expressions are ifinternalfunction objects holding a pair of
 * labels, and ifmethod runs the body for each label. BuildOutput forces the RenamedLongName
 * definition before building its result stream, because labels 629 and 632 look that name up.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot_norrerex{
  public class RuleClosure2:ClosureAtom{

    /// <summary>
    /// Selects the body that apply runs: 0 runs ExpandRules on an empty argument list, and 1 runs
    /// BuildOutput on a one-element list.
    /// </summary>
    private int closureid = 0;
    public RuleClosure2(int cid, Environment env, Globals globals):base(env){
      closureid=cid;
    }

    /// <summary>
    /// Maps each label to one branch body, and the labels come in the pairs passed to
    /// ifinternalfunction (625/626, 627/628, 629/630, 631/632, 633/634, 635/636); an unknown label
    /// yields null.
    /// </summary>
    public override Flowable ifmethod(int label, Environment env, Globals globals) {
      Flowable result=null;
      switch(label){
case 635:
// Applies Segment to an empty list, the alternative to 636, which builds segments from each
// element of AllClasses through labels 631/632.
result=env.lookupVariable(SymbolNames.Segment).apply(Compound.nil,(Flowable)null,globals); 
break;

case 636:
result=env.lookupVariable(SymbolNames.AllClasses).flatmap(
new ifinternalfunction(632,631,this,env,globals)
); 
break;

case 633:
result=Globals.TRUE; 
break;

case 634:
result=Globals.FALSE; 
break;

// Compares the left side of LongName with CurrentPackageName, and that comparison chooses between
// 630 (Segment of an empty list) and 629.
case 631:
result=env.lookupVariable(SymbolNames.Equal).apply(
env.lookupVariable(SymbolNames.GetLeftSide).apply(
env.lookupVariable(SymbolNames.LongName).cross(Compound.consFunc,Compound.nil)
,(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.CurrentPackageName).cross(Compound.consFunc,Compound.nil))
,(Flowable)null,globals).flatmap(
new ifinternalfunction(630,629,this,env,globals)
); 
break;

case 632:
result=env.lookupVariable(SymbolNames.Segment).apply(
env.lookupVariable(SymbolNames.PercentImport).apply(
env.lookupVariable(SymbolNames.RenamedLongName).cross(Compound.consFunc,Compound.nil)
,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)
,(Flowable)null,globals); 
break;

// Joins the right side of RenamedLongName, AssignmentSeparator and RenamedLongName into one
// string, then wraps it with PercentImport and Segment.
case 629:
result=env.lookupVariable(SymbolNames.Segment).apply(
env.lookupVariable(SymbolNames.PercentImport).apply(
env.lookupVariable(SymbolNames.StringAppend).apply(
env.lookupVariable(SymbolNames.GetRightSide).apply(
env.lookupVariable(SymbolNames.RenamedLongName).cross(Compound.consFunc,Compound.nil)
,(Flowable)null,globals).cross(Compound.consFunc,(     (Sexp)KnownNames.AssignmentSeparator).cross(Compound.consFunc,env.lookupVariable(SymbolNames.RenamedLongName).cross(Compound.consFunc,Compound.nil)))
,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)
,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)
,(Flowable)null,globals); 
break;

case 630:
result=env.lookupVariable(SymbolNames.Segment).apply(Compound.nil,(Flowable)null,globals); 
break;

// Labels 627 and 628 give a type handle or a package handle for LongName, and BuildOutput picks
// one of them for each element of AllClasses.
case 627:
result=env.lookupVariable(SymbolNames.StGetTypeHandle).apply(env.lookupVariable(SymbolNames.LongName).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals); 
break;

case 628:
result=env.lookupVariable(SymbolNames.StGetPackageHandle).apply(env.lookupVariable(SymbolNames.LongName).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals); 
break;

case 625:
result=env.lookupVariable(SymbolNames.LongName); 
break;

// Appends WildcardSuffix to LongName, while 625 returns LongName unchanged; ExpandRules chooses
// between them for each element of AllClasses.
case 626:
result=env.lookupVariable(SymbolNames.StringAppend).apply(
env.lookupVariable(SymbolNames.LongName).cross(Compound.consFunc,(     (Sexp)KnownNames.WildcardSuffix).cross(Compound.consFunc,Compound.nil))
,(Flowable)null,globals); 
break;

      }
      return result;
    }
    /// <summary>
    /// Matches only a list of exactly one element: the nil test rejects the empty list, and the cdr
    /// test rejects longer lists. Failure is signalled by theEmptyStream, which apply compares by
    /// reference.
    /// </summary>
    public Flowable MatchSingleton(Compound exp, Environment env,Globals globals){
      Frame cframe= PairFrame.nil;
      if(exp!=Compound.nil && exp.cdr==Compound.nil) return cframe;
      else return KStream.theEmptyStream;
    }
    public Flowable BuildOutput(Environment env,Globals globals){
      // RenameIfNeeded gets LongName, TypeName, LongName and the per-class handles from labels
      // 627/628. forceAllSolutions evaluates the binding now, so labels 629 and 632 can find
      // RenamedLongName when the returned stream is consumed.
      env.defineVariable(SymbolNames.RenamedLongName,env.lookupVariable(SymbolNames.RenameIfNeeded).apply(
env.lookupVariable(SymbolNames.LongName).cross(Compound.consFunc,     env.lookupVariable(SymbolNames.TypeName).cross(Compound.consFunc,env.lookupVariable(SymbolNames.LongName).cross(Compound.consFunc,env.lookupVariable(SymbolNames.AllClasses).flatmap(
new ifinternalfunction(628,627,this,env,globals)
).cross(Compound.consFunc,Compound.nil))))
,(Flowable)null,globals)).forceAllSolutions();
      // Labels 633/634 turn the StIsSystemImport result for LongName into TRUE or FALSE. That
      // value then picks between 635 (Segment of an empty list) and 636 (segments built from
      // AllClasses).
      return env.lookupVariable(SymbolNames.StIsSystemImport).apply(env.lookupVariable(SymbolNames.LongName).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).flatmap(
new ifinternalfunction(634,633,this,env,globals)
).flatmap(
new ifinternalfunction(636,635,this,env,globals)
);
    }
    /// <summary>
    /// Yields LongName or LongName plus WildcardSuffix for each element of AllClasses, as chosen by
    /// labels 625/626.
    /// </summary>
    public Flowable ExpandRules(Environment env,Globals globals) => env.lookupVariable(SymbolNames.AllClasses).flatmap(
new ifinternalfunction(626,625,this,env,globals)
);

    public override Flowable apply(Compound args,Flowable exp,Globals globals){
      Flowable result=null;
      Flowable intermediate=null;
      switch(this.closureid){
      case 1:
        intermediate=this.MatchSingleton(args,env,globals);
        if(intermediate!=KStream.theEmptyStream) result=this.BuildOutput(env.adjoin((Frame)(object)intermediate.getHead()),globals);
        break;
      case 0:
        // Any non-empty argument list leaves intermediate as theEmptyStream and falls through to
        // the fallback below.
        if(args==Compound.nil){ intermediate=PairFrame.nil; result=this.ExpandRules(env.adjoin((Frame)(object)intermediate.getHead()),globals);} else intermediate=KStream.theEmptyStream;
        break;
      }
      // When there is no match, a CallXOperator caller gets an empty stream and any other symbol
      // is returned unchanged. Anything else, null included, raises UnknownErrorException.
      if(intermediate==KStream.theEmptyStream){if(exp==SymbolNames.CallXOperator) result=KStream.theEmptyStream; else if(exp is SymbolAtom) result=exp; else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());

      }
      return result;
    }
  }
}
