/*
 * Defines the type constructor bound to DollarExtends and registered under VjExtends. match never
 * fails, because it binds the whole expression, whatever its length, as a SegmentAtom under
 * Content. execbody applies MapSegment to a RuleClosure3 with id 0 together with Content, forcing
 * all solutions. It then binds Trans to a RuleClosure3 with id 1.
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
  public class SegmentPatternType:TypeConstructor{

    /// <summary>
    /// Declares VjExtends before binding functor to a new instance, and the constructor also
    /// registers that instance under VjExtends.
    /// </summary>
    public static Flowable DeclareSegmentType(SymbolAtom functor,Environment env,Globals globals){
      env.declareType(SymbolNames.VjExtends);
      return env.defineVariable(functor,new SegmentPatternType(env,globals));
    }
    public override void execbody(Environment env,Globals globals){
      env.lookupVariable(SymbolNames.MapSegment).apply(
new RuleClosure3(0,env,globals)
.cross(Compound.consFunc,env.lookupVariable(SymbolNames.Content).cross(Compound.consFunc,Compound.nil))
,null,globals).forceAllSolutions();
      env.defineVariable(SymbolNames.Trans,new RuleClosure3(1,env,globals));
    }
    public override Flowable match(Compound exp,Environment env,Globals globals){
      Frame cframe=PairFrame.nil;
      return MatchSegment(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// The assignment's value is the extended frame, and nothing here tests exp, so every
    /// expression, the empty list included, matches with Content bound.
    /// </summary>
    public Flowable MatchSegment(Compound exp, Compound iseg,Frame cframe,Environment env,Globals globals) => cframe=cframe.addBinding(new Binding(SymbolNames.Content,new SegmentAtom(exp,Compound.nil)));
    public SegmentPatternType(Environment e,Globals g):base(SymbolNames.DollarExtends){
      env=e;
      globals=g;
      type=SymbolNames.VjExtends;
      e.defineVariable(SymbolNames.VjExtends,this);
    }
  }
}
