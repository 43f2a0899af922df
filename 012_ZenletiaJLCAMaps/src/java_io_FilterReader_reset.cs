/*
 * Matches the head of the argument bound under m20458 against three shapes in order, using
 * matchers that return an extended frame on success or KStream.theEmptyStream on failure. A
 * z120477 form wrapping a two-argument m20474 form returns the environment's value for z120507 as
 * it is, without applying it. A z120497 form with no arguments returns the result of calling
 * m20498 with no arguments, and any other head yields Compound.nil. The first matching shape
 * decides the result, so the catch-all matcher comes last.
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
public class java_io_FilterReader_reset : ClosureAtom {
public java_io_FilterReader_reset (Environment env) : base (env){
}
public override Flowable apply (Compound args,Flowable exp,Globals globals) {
Environment env_0=(Environment)null;
// The caller's args are bound under m20458 in an environment layered over this closure's captured
// env.
env_0 =  MUtils.mmpat (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,this.env);
return (evaluate(env_0,globals));
}
public Flowable evaluate (Environment env,Globals globals) {
// Only the head of the bound value is inspected, and any later elements are ignored.
Sexp var_0=(Sexp)env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
Flowable temp_0=(Flowable)null;
Frame cenv_0=PairFrame.nil;
if ((temp_0 =  matchCallForm (var_0,cenv_0,env,globals)) != KStream.theEmptyStream) {
 	 // The frame produced by the successful match is adjoined here, before the lookup.
 	 env = env.adjoin ((Frame)temp_0.getHead()); 
// z120507 is not among the names the match binds, so its value comes from an enclosing environment
// and is returned without being called.
return (env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507));}//else if 
else if ((temp_0 =  matchEmptyForm (var_0,cenv_0,env,globals)) != KStream.theEmptyStream) {
 	 env = env.adjoin ((Frame)temp_0.getHead()); 
return (env.lookupVariable ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply (Compound.nil,null,globals));}//else if 
else if ((temp_0 =  matchAny (var_0,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
 	 env = env.adjoin ((Frame)temp_0.getHead()); 
return (Compound.nil);}
// Globals.FALSE is returned only when even the catch-all match compares equal to the empty stream.
return (Globals.FALSE);}
public Flowable matchAny (Sexp expr,Frame cframe,Environment env,Globals globals) {
return (cframe);}
public Flowable matchEmptyForm (Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp =  WfeHelper.wfeFunctorCheckExpression (exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null) return (matchNoArgs(((Compound)exp).cdr,cframe,env,globals));
else return (KStream.theEmptyStream);}
public Flowable matchNoArgs (Compound exp,Frame cframe,Environment env,Globals globals) {
// Only a form with no arguments passes; any trailing argument makes the empty-form match fail.
if (exp == Compound.nil) return (cframe);
else return (KStream.theEmptyStream);}
public Flowable matchCallForm (Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp =  WfeHelper.wfeFunctorCheckExpression (exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null) return (matchSingleArg(((Compound)exp).cdr,cframe,env,globals));
else return (KStream.theEmptyStream);}
public Flowable matchSingleArg (Compound exp,Frame cframe,Environment env,Globals globals) {
// The single argument must itself be an m20474 form, which matchPairForm checks next.
if (exp != Compound.nil && exp.cdr == Compound.nil) return (matchPairForm(exp.car,cframe,env,globals));
else return (KStream.theEmptyStream);}
public Flowable matchPairForm (Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp =  WfeHelper.wfeFunctorCheckExpression (exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null) return (bindPairArgs(((Compound)exp).cdr,cframe,env,globals));
else return (KStream.theEmptyStream);}
public Flowable bindPairArgs (Compound exp,Frame cframe,Environment env,Globals globals) {
// Both elements are bound in order, the first as m20470 and the second as z120471, each through a
// new frame returned by addBinding.
if (exp.Length() == 2) {
cframe = cframe.addBinding (new Binding ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,(Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding ( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car));
exp = exp.cdr;
return (cframe);
}else return KStream.theEmptyStream;}

}
}
