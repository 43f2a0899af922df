/*
 * Runs a single clause-style dispatch over the first value of a matched argument list, as a
 * callable ClosureAtom. apply matches args against the pattern xxxx.m39392 to get an environment,
 * then m39844 takes the head of the value bound there and tries two clause matchers in order. The
 * first matcher that returns something other than KStream.theEmptyStream has its frame head
 * adjoined to the environment, and that clause's body gives the result. Globals.FALSE is returned
 * when neither matcher succeeds.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;



namespace Zenletia.JLCA.Maps {


public class java_math_BigInteger : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
  public java_math_BigInteger(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
Zenletia.Kablok.Runtime.evaluator.Globals globals) {

Zenletia.Kablok.Runtime.evaluator.environments.Environment tmp_39845 = null;
// MUtils.mmpat gives the environment that m39844 reads, so the lookup of xxxx.m39392 there relies
// on this match having bound that name.
tmp_39845 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392,args, env);
return m39844(tmp_39845, globals);

  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m39844(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Only the head of the bound value is tested by the clause matchers.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp_39848 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_39849 = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp_39850 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Clause order matters: z139845 is tried first, and m39846 is reached only if z139845 returns
// KStream.theEmptyStream.
if((tmp_39849 = z139845(tmp_39848, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
       env = env.adjoin(tmp_39849.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39396).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.z139397.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}
else if((tmp_39849 = m39846(tmp_39848, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
       env = env.adjoin(tmp_39849.getHead());
// The second clause returns Compound.nil after extending env with the matcher's frame.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
 else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

}
        /// <summary>
        /// Returns the frame it is given without reading expr, so it adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m39846(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return (cframe);

    }
        /// <summary>
        /// Like m39846, it returns cframe untouched and never inspects expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z139845(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return (cframe);

    }
  }
}
