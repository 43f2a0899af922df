/*
 * Matches the call's arguments against a pattern, then tests the head of the bound value against
 * three shapes in a fixed order. Each test starts from an empty frame and returns either a frame
 * of new bindings or the empty stream. The first frame that succeeds is adjoined to the
 * environment before the result is looked up or computed. The nested first shape resumes through
 * flatmap, which calls back into call with label 0.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
public class java_net_URLConnection_setDefaultAllowUserInteraction : ClosureAtom {
	public java_net_URLConnection_setDefaultAllowUserInteraction(Environment env) : base(env) {}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Environment env = null;
// Binds the incoming args under key m67056 in an environment built from this.env, and the clauses
// below read them back from there.
env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, this.env);
return m70862(env, globals);
}public Flowable m70862(Environment env, Globals globals)  { 
   Flowable temp = null;
   Frame binder = PairFrame.nil;

Sexp e0;
// Only the head of the bound value is inspected, so every clause tests just that first element.
e0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
// Clauses are tried in order and the first non-empty result wins. Only its first frame is
// adjoined, so any further solutions are dropped.
if (((temp = z170867(e0, binder, env, globals)) != KStream.theEmptyStream)) {
env = env.adjoin(temp.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
 } else if (((temp = z170869(e0, binder, env, globals)) != KStream.theEmptyStream)) {
env = env.adjoin(temp.getHead());
// Looks up the m67184 binding and calls it with an empty argument list, returning whatever it
// yields.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184).apply(Compound.nil, null, globals);
 } else if (((temp = m70870(e0, binder, env, globals)) != KStream.theEmptyStream)) {
env = env.adjoin(temp.getHead());
return Compound.nil;
 } else return Globals.FALSE;
}public Flowable m70870(Sexp expr, Frame cframe, Environment env, Globals globals)  { 
return cframe;
}public Flowable z170869(Sexp exp, Frame cframe, Environment env, Globals globals)  { 

if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183)) != null)) {
return m70868(((Compound)exp).cdr, cframe, env, globals);
 } else return KStream.theEmptyStream;
}public Flowable m70868(Compound exp, Frame cframe, Environment env, Globals globals)  { 

if (((exp != Compound.nil && exp.cdr == Compound.nil))) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076, exp.car));
return cframe;
 } else return KStream.theEmptyStream;
}public Flowable z170867(Sexp exp, Frame cframe, Environment env, Globals globals)  { 

if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)) {
return m70866(((Compound)exp).cdr, cframe, env, globals);
 } else return KStream.theEmptyStream;
}public Flowable m70866(Compound exp, Frame cframe, Environment env, Globals globals)  { 

if ((exp != Compound.nil)) {
  Flowable list = z170865(exp.car, cframe, env, globals);
  // The slot order must match the casts in call: tail, then environment, then globals.
  object[] state = new object[3];
  state[0] = exp.cdr;
  state[1] = env;
  state[2] = globals;
  return list.flatmap(new GenericInternalFunction(this, 0, state));
 } else return KStream.theEmptyStream;
}public Flowable z170863(Compound exp, Frame cframe, Environment env, Globals globals)  { if ((exp != Compound.nil && exp.cdr == Compound.nil))    { cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076, exp.car)); return cframe;
    }
   else return KStream.theEmptyStream;
}public Flowable z170865(Sexp exp, Frame cframe, Environment env, Globals globals)  { 

if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158)) != null)) {
return m70864(((Compound)exp).cdr, cframe, env, globals);
 } else return KStream.theEmptyStream;
}public Flowable m70864(Compound exp, Frame cframe, Environment env, Globals globals)  { 

// Exactly two arguments are required: the first is bound under z167155 and the second under
// z167075.
if ((exp.Length() == 2)) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155, exp.car));
exp = exp.cdr;

cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, exp.car));
exp = exp.cdr;
return cframe;
 } else return KStream.theEmptyStream;
}public override Flowable call(int label, object[] state, Sexp arg){Flowable s = null;switch(label){case 0: s = z170863((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;default: break;}return s;}}}
