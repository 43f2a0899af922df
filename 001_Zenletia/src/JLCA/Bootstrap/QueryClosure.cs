using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Bootstrap {
  /// <summary>
  /// The methods of the values that PatternMatchForm builds, picked by closureid. Ids 0 to 2 are
  /// the clauses of z113597: 0 hands its one argument back, 1 and 2 match nothing so the other
  /// clause answers. Id 4 is the z113653 method, which the other two constructors of the type give
  /// a RuleClosure and a TranslationRuleClosure; here it hands its one argument back.
  /// </summary>
  public class QueryClosure : ClosureAtom {
    public Flowable BindArgument(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe=cframe.addBinding(new Binding(Definitions.z113723,exp.car));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    public Flowable LookupArgument(Environment env,Globals globals) {
      return env.lookupVariable(Definitions.z113723);
    }
    private int closureid=0;
    public QueryClosure(int cid,Environment env,Globals globals) : base(env) {
      this.closureid=cid;
    }
    public override Flowable apply(Compound args,Flowable exp,Globals globals) {
      Flowable returnvalue=null;
      Flowable boundFrame=null;
      switch(closureid) {
        case 0:
        case 4:
          if ((boundFrame=BindArgument(args,env,globals)) != KStream.theEmptyStream) {
            returnvalue=LookupArgument(env.adjoin((Frame) boundFrame.getHead()),globals);
          }
          break;
        case 1:
        case 2:
          boundFrame=KStream.theEmptyStream;
          break;
      }
      if (boundFrame == KStream.theEmptyStream) if (exp == Definitions.z113633) returnvalue=KStream.theEmptyStream; else if (exp is SymbolAtom) returnvalue=exp; else throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
      return returnvalue;
    }
  }
}
