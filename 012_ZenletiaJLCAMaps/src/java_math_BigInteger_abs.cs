/*
 * Rewrites the head of a matched argument list by trying three clauses in order, as a callable
 * ClosureAtom. apply matches args against xxxx.m39392, and z139851 tests the bound head against a
 * chain of structural matchers. Each matcher returns either a Frame of new bindings or
 * KStream.theEmptyStream to signal failure. The first clause checks for a z139411 term wrapping a
 * two-argument m39408 term and builds a nested call result. The second matches a bare m39418 term
 * with no arguments, and the third takes whatever is left and returns Compound.nil. If every
 * clause fails, the result is Globals.FALSE.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;



namespace Zenletia.JLCA.Maps {


public class java_math_BigInteger_abs : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
  public java_math_BigInteger_abs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
Zenletia.Kablok.Runtime.evaluator.Globals globals) {

Zenletia.Kablok.Runtime.evaluator.environments.Environment tmp_39857 = null;
// The environment returned here must bind xxxx.m39392, because z139851 looks that name up first.
tmp_39857 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392,args, env);
return z139851(tmp_39857, globals);

  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z139851(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The head of the bound value is the subject that each clause matcher walks.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp_39861 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_39862 = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp_39863 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The first clause succeeds only if z139855, then m39854, z139853 and m39852 all accept. Its
// bindings for m39404 and z139405 are adjoined before the body runs.
if((tmp_39862 = z139855(tmp_39861, tmp_39863,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
       env = env.adjoin(tmp_39862.getHead());
// C# evaluates the innermost calls first. m39396 is applied to (m132), that result goes to z139413
// with m33002, and that result goes to z139413 again with z133003. Separately, z139415 is applied
// to the value bound to m39404 and its result goes to m39414. Finally, m39412 receives both
// results as a two-element list.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39412).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139413).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139413).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39396).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.m132.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.m33002.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.z133003.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39414).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139415).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39404).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}
else if((tmp_39862 = z139857(tmp_39861, tmp_39863,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
       env = env.adjoin(tmp_39862.getHead());
// The body calls the function bound to z139419 with an empty argument list.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139419).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
}
else if((tmp_39862 = m39858(tmp_39861, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
       env = env.adjoin(tmp_39862.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
 else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

}
        /// <summary>
        /// Hands back cframe unchanged and ignores expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m39858(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return (cframe);

    }
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression means the functor matched. That result
        /// is cast to Compound, and its cdr is the argument list passed on to m39856.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z139857(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39418))!=null)return m39856(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m39856(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The argument list must be empty. For example, a bare m39418 term with nothing after it passes,
// but the same functor with one argument fails.
if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return (cframe);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
        /// <summary>
        /// Checks that the outer functor is z139411, then passes its argument list to m39854.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z139855(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139411))!=null)return m39854(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m39854(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Requires exactly one argument: the list must be non-nil and its cdr nil. That single argument is
// then matched by z139853.
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z139853(exp.car,cframe,env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z139853(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The inner term must have functor m39408. Its arguments go to m39852 for length checking and
// binding.
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39408))!=null)return m39852(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m39852(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Exactly two arguments are required. For an inner term with arguments a and b, m39404 is bound to
// a and z139405 to b, in that order, on a frame that starts from cframe. Any other count returns
// KStream.theEmptyStream and the whole first clause fails.
if(exp.Length() == 2) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39404 ,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139405 ,exp.car));
exp = exp.cdr;
return (cframe);
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }
  }
}
