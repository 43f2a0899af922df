/*
 * A closure that dispatches on the shape of its matched argument. apply binds the arguments
 * through pattern m12756, and z116501 tests the head of that binding. A head that passes the
 * z112777 functor check with exactly two arguments gets its arguments bound to z112773 and m12774,
 * and m16504 computes the result. Any other head goes to a clause that yields Compound.nil, with
 * Globals.FALSE as the last resort. The body runs z112761 on z116485 for its effects first, then
 * returns a z112763 call that ends with the static value z16273.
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
public class com_ms_win32_MDICREATESTRUCT_cy :
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
 public com_ms_win32_MDICREATESTRUCT_cy(
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){
 }
 override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){
  Zenletia.Kablok.Runtime.evaluator.environments.Environment matched=null;

  // The environment from mmpat is the only state handed to z116501. Each later lookup of m12756,
  // z112773 and the other names resolves through it or through frames adjoined to it.
  matched= Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);


 return z116501(matched,globals);
 }

 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
  z116501(
  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){

  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head=env.lookupVariable(
   Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

  Zenletia.Kablok.Runtime.evaluator.streams.Flowable next=null;
  Zenletia.Kablok.Runtime.evaluator.environments.Frame
   cframe=PairFrame.nil;

  // The clauses are ordered: z116503 is checked first, and z116505 only runs when z116503 returns
  // the empty stream. Each clause starts from the empty PairFrame.nil.
  if ((next=z116503(head,cframe,env,globals)) !=
      KStream.theEmptyStream){
   // Adjoining the clause frame gives m16504 access to the arguments bound by m16502.
   env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)next.getHead());
 return m16504(env,globals);
  }
  else if ((next=z116505(head,PairFrame.nil,env,globals)) !=
            KStream.theEmptyStream){
   env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)next.getHead());
  return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
  }
  else return Globals.FALSE;
 }
 /// <summary>
 /// Fallback clause: it adds no bindings and returns the frame it received, whatever the head is.
 /// </summary>
 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
  z116505(
  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){

  return cframe;
 }

 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
  m16504(
  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){
  // This call runs only for its effects: forceAllSolutions forces every solution of applying
  // z112761 to the value of z116485, and nothing from it is returned.
  env.lookupVariable(
   Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
   env.lookupVariable(
    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116485).cross(Compound.consFunc,
     Compound.nil),
    null,
    globals).forceAllSolutions();

  // The result is z112763 applied to a list built with Compound.consFunc: z112779 applied to the
  // first bound argument, followed by the static value z16273.
  return
  env.lookupVariable(
   Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
   env.lookupVariable(
    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
    env.lookupVariable(
     Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,
      Compound.nil),
     null,
     globals).cross(Compound.consFunc,
      Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z16273.cross(Compound.consFunc,
       Compound.nil)),
    null,
    globals);
 }

 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
  z116503(
  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){
  // wfeFunctorCheckExpression returns null unless the expression passes the check against z112777.
  // A non-null result is cast to Compound, and its cdr is passed on as the argument list.
  if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
       Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
   return m16502(((Compound)exp).cdr,cframe,env,globals);
  else return KStream.theEmptyStream;
 }

 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable
  m16502(
  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  Zenletia.Kablok.Runtime.evaluator.Globals globals){
  // The arity must be exactly two. For (z112777 x y), z112773 is bound to x and then m12774 to y.
  // Any other length returns the empty stream, which sends z116501 to the fallback clause.
  if (exp.Length()==2){
   cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,
    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
   // This advances past the first argument, so the next car is the value bound to m12774.
   exp=exp.cdr;
   cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,
    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
   return cframe;
  }
  else return KStream.theEmptyStream;
 }
}
}
