/*
 * Matches the head of the argument bound under m20458 against three shapes in order and computes a
 * result for the first shape that fits. The first shape is a z120477 form whose single argument is
 * an m20474 form with exactly two arguments, bound as m20470 and z120471; it yields a chain of
 * nested function applications built from environment lookups. The second shape is a z120497 form
 * with no arguments, which calls m20498 with no arguments; any other head yields Compound.nil.
 * Every matcher takes the frame built so far and returns either an extended frame on success or
 * KStream.theEmptyStream on failure.
 */
using System ;
using Zenletia.Kablok.Runtime ;
using Zenletia.Kablok.Runtime.parser ;
using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
using Zenletia.Kablok.Runtime.evaluator ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime.matcher ;
namespace Zenletia.JLCA.Maps {
public class java_io_FilterReader_ready : ClosureAtom {
public java_io_FilterReader_ready (Environment env) : base (env){
}
public override Flowable apply (Compound args,Flowable exp,Globals globals) {
Environment env_0=(Environment)null;
// MUtils.mmpat binds the incoming args under m20458 on top of the environment this closure
// captured, and evaluate reads them back from there.
env_0 =  MUtils.mmpat (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,this.env);
return (evaluate(env_0,globals));
}
public Flowable evaluate (Environment env,Globals globals) {
// The head of the bound argument list is the single expression that the matchers below test.
Sexp var_0=(Sexp)env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
Flowable temp_0=(Flowable)null;
Frame cenv_0=PairFrame.nil;
// The order of the tests matters, because matchAny accepts anything and would shadow both specific
// forms if it ran first.
if ((temp_0 =  matchCallForm (var_0,cenv_0,env,globals)) != KStream.theEmptyStream) {
 	 // The head of the match result is adjoined to env as a frame, so m20470 and z120471 can be
 	 // looked up in the body.
 	 env = env.adjoin ((Frame)temp_0.getHead()); 
// The body nests its calls from the inside out: m20488's function gets the bound m20470 value
// paired with the constant z120871, that result paired with m20528's zero-argument result goes to
// m20490, then on to m20526, and m20870 finally receives that value paired with the constant
// m3852.
return (env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20870).apply ((Compound)env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply ((Compound)env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply ((Compound)env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply ((Compound)env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross ((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross ((InternalFunction)Compound.consFunc,((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120871).cross ((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross ((InternalFunction)Compound.consFunc,env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply (Compound.nil,null,globals).cross ((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross ((InternalFunction)Compound.consFunc,((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m3852).cross ((InternalFunction)Compound.consFunc,Compound.nil)),null,globals));}//else if 
else if ((temp_0 =  matchEmptyForm (var_0,cenv_0,env,globals)) != KStream.theEmptyStream) {
 	 env = env.adjoin ((Frame)temp_0.getHead()); 
return (env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply (Compound.nil,null,globals));}//else if 
else if ((temp_0 =  matchAny (var_0,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
 	 env = env.adjoin ((Frame)temp_0.getHead()); 
return (Compound.nil);}
// This is reached only if the frame from matchAny compares equal to KStream.theEmptyStream.
return (Globals.FALSE);}
public Flowable matchAny (Sexp expr,Frame cframe,Environment env,Globals globals) {
return (cframe);}
public Flowable matchEmptyForm (Sexp exp,Frame cframe,Environment env,Globals globals) {
// A non-null result from wfeFunctorCheckExpression means the functor matched, and the form's
// argument list (its cdr) must then be empty.
if ((exp =  WfeHelper.wfeFunctorCheckExpression (exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null) return (matchNoArgs(((Compound)exp).cdr,cframe,env,globals));
else return (KStream.theEmptyStream);}
public Flowable matchNoArgs (Compound exp,Frame cframe,Environment env,Globals globals) {
if (exp == Compound.nil) return (cframe);
else return (KStream.theEmptyStream);}
public Flowable matchCallForm (Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp =  WfeHelper.wfeFunctorCheckExpression (exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null) return (matchSingleArg(((Compound)exp).cdr,cframe,env,globals));
else return (KStream.theEmptyStream);}
public Flowable matchSingleArg (Compound exp,Frame cframe,Environment env,Globals globals) {
// Exactly one argument is accepted, so the list must be non-nil and its cdr nil; for example, a
// z120477 form with two arguments fails here.
if (exp != Compound.nil && exp.cdr == Compound.nil) return (matchPairForm(exp.car,cframe,env,globals));
else return (KStream.theEmptyStream);}
public Flowable matchPairForm (Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp =  WfeHelper.wfeFunctorCheckExpression (exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null) return (bindPairArgs(((Compound)exp).cdr,cframe,env,globals));
else return (KStream.theEmptyStream);}
public Flowable bindPairArgs (Compound exp,Frame cframe,Environment env,Globals globals) {
// A two-element list binds its first element to m20470 and its second to z120471; a list of one or
// three elements returns KStream.theEmptyStream without binding anything.
if (exp.Length() == 2) {
// addBinding returns the extended frame, so the result has to be reassigned to cframe or the
// binding is lost.
cframe = cframe.addBinding (new Binding ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,(Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car));
exp = exp.cdr;
return (cframe);
}else return KStream.theEmptyStream;}

}
}
