/*
 * A callable closure for the Kablok runtime. apply matches its arguments against the pattern
 * m12756, and m16482 takes the head of that binding and tries two clauses in order. If the first
 * clause yields a frame, that frame is adjoined and m16484 builds the result. If the second clause
 * yields one instead, the result is Compound.nil. If neither does, the result is Globals.FALSE.
 * Neither clause matcher here inspects the head.
 */
using System ;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps{
public class com_ms_win32_MDICREATESTRUCT :
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
 public com_ms_win32_MDICREATESTRUCT(
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){
 }
 override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){
  Zenletia.Kablok.Runtime.evaluator.environments.Environment matched=null;

  // The environment returned by mmpat is the only state passed on, and m16482 reads m12756 back
  // out of it, so both places must use the same pattern name.
  matched= Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);


 return m16482(matched,globals);
 }

 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
  m16482(
  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){

  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(
   Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

  Zenletia.Kablok.Runtime.evaluator.streams.Flowable next=null;
  Zenletia.Kablok.Runtime.evaluator.environments.Frame
   cframe=PairFrame.nil;

  // The first clause whose matcher does not return KStream.theEmptyStream wins. Each matcher
  // starts from the empty PairFrame.nil, so no bindings carry over from one clause to the next.
  if ((next=z116483(head,PairFrame.nil,env,globals)) !=
      KStream.theEmptyStream){
   // Adjoining the head of the matcher's result puts the clause's bindings on top of the matched
   // arguments before the body runs.
   env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)next.getHead());
   return m16484(env,globals);
  }
  else if((next=z116487(head,PairFrame.nil,env,globals)) !=
           KStream.theEmptyStream){
   env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)next.getHead());
  return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
  }
  else return Globals.FALSE;
 }
 /// <summary>
 /// Second clause: it adds no bindings and returns the frame it was given.
 /// </summary>
 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
  z116487(
  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){

  return cframe;
 }

 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
  m16484(
  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){
  // This call runs only for its effects: forceAllSolutions drives every solution of applying
  // z112761 to the value of z116485, and the stream is then dropped.
  env.lookupVariable(
   Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
   env.lookupVariable(
    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116485).cross(Compound.consFunc,
     Compound.nil),
    null,
    globals).forceAllSolutions();

  // The result is z112763 applied to a list assembled with Compound.consFunc. The list holds
  // m12764 applied to the result of z112765 (called with Compound.nil), followed by the static
  // value m16486.
  return
  env.lookupVariable(
   Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
   env.lookupVariable(
    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(
    env.lookupVariable(
     Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(
     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
     null,
     globals).cross(Compound.consFunc,
      Compound.nil),
     null,
     globals).cross(Compound.consFunc,
      Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16486.cross(Compound.consFunc,
       Compound.nil)),
    null,
    globals);
 }
 /// <summary>
 /// First clause: like z116487, it returns its input frame untouched, so the head never decides
 /// which clause is taken.
 /// </summary>
 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
  z116483(
  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){

  return cframe;
 }
}
}
