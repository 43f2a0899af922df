/*
 * Defines the type constructor bound to DollarImport and registered under VjImportDecl. match
 * accepts a two-element expression and binds PackageRef and AllClasses. execbody then sends a
 * classification of AllClasses to PackageRef and defines LongName from PackageRef's AppendNames.
 * It also binds GetCompleteName and Trans to RuleClosure2 instances 0 and 1. LongName is defined
 * in the same environment the closures capture, so their bodies can look it up.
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
  public class RuleType:TypeConstructor{

    /// <summary>
    /// Declares the VjImportDecl type before binding functor, and the constructor also binds
    /// VjImportDecl to the new instance.
    /// </summary>
    public static Flowable DeclareRuleType(SymbolAtom functor,Environment env,Globals globals){
      env.declareType(SymbolNames.VjImportDecl);
      return env.defineVariable(functor,new RuleType(env,globals));
    }
    public override void execbody(Environment env,Globals globals){
      // Labels 623/624 turn each element of AllClasses into PackageName or TypeName, and the
      // resulting list goes to PackageRef's SetContextClassification. forceAllSolutions makes that
      // call run before LongName is computed.
      MUtils.theexecuting(new Compound(SymbolNames.SetContextClassification,Compound.nil),env.lookupVariable(SymbolNames.PackageRef))
.apply(
env.lookupVariable(SymbolNames.AllClasses).flatmap(
new ifinternalfunction(624,623,this,env,globals)
).cross(Compound.consFunc,Compound.nil)
,(Flowable)null,globals).forceAllSolutions();
      env.defineVariable(SymbolNames.LongName,MUtils.theexecuting(new Compound(SymbolNames.AppendNames,Compound.nil),env.lookupVariable(SymbolNames.PackageRef))
.apply(Compound.nil,(Flowable)null,globals));
      env.defineVariable(SymbolNames.GetCompleteName,new RuleClosure2(0,env,globals));
      env.defineVariable(SymbolNames.Trans,new RuleClosure2(1,env,globals));
    }
    /// <summary>
    /// Accepts only a two-element list: for example, (p c) binds PackageRef to p and AllClasses to
    /// c. Any other length fails with theEmptyStream.
    /// </summary>
    public override Flowable match(Compound exp,Environment env,Globals globals){
      Frame cframe=PairFrame.nil;
      if(exp.Length()==2){
        cframe=cframe.addBinding(new Binding(SymbolNames.PackageRef,exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(SymbolNames.AllClasses,exp.car));
        exp=exp.cdr;
        return cframe;
      }
      else return KStream.theEmptyStream;
    }
    public override Flowable ifmethod(int label, Environment env, Globals globals) {
      Flowable result=null;
      switch(label){
case 623:
result=env.lookupVariable(SymbolNames.TypeName); 
break;

case 624:
result=env.lookupVariable(SymbolNames.PackageName); 
break;

      }
      return result;
    }
    public RuleType(Environment e,Globals g):base(SymbolNames.DollarImport){
      env=e;
      globals=g;
      type=SymbolNames.VjImportDecl;
      e.defineVariable(SymbolNames.VjImportDecl,this);
    }
  }
}
