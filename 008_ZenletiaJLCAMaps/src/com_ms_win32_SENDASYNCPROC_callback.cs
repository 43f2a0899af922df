/*
 * Implements a callable closure that matches its argument list, breaks one nested expression into
 * named bindings, and evaluates a fixed nested call built from those bindings. apply binds the
 * arguments under m8 through MUtils.mmpat and passes the resulting environment to m4518. m4518
 * takes the head of m8 and requires an m232 form whose first argument is an m30 form of exactly
 * two items, followed by exactly four more items. Each matcher returns either a Frame of new
 * bindings or KStream.theEmptyStream. The second half of the match runs through flatmap with a
 * GenericInternalFunction that re-enters this class via call with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_SENDASYNCPROC_callback:ClosureAtom
{
/// <summary>
/// The env given here is the base environment that apply extends with the matched arguments.
/// </summary>
public com_ms_win32_SENDASYNCPROC_callback(
 Environment env):
      base(
          env)
{
}
public override Flowable apply(
 Compound args,
 Flowable exp,
 Globals globals)
{
Environment newEnv=
 null;
// Binds the whole argument compound against pattern m8 on top of the closure's own environment, so
// m4518 can read it back with lookupVariable.
newEnv=
MUtils.mmpat(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,
 args,
 env);
return this.m4518(
 newEnv,
 globals);
}
public Flowable m4518 (
 Environment env,
 Globals globals)
{
// Only the first element of the value bound to m8 is inspected; any later arguments are not
// examined here.
Sexp expr=
 env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable alternative=
 null;
Frame myCframe=
  PairFrame.nil;
// The matcher chain yields a stream of frames, and only its head frame is adjoined, so if several
// frames matched, just the first is used.
if((alternative=
     z14523 (
      expr,
      myCframe,
      env,
      globals))!=
 KStream.theEmptyStream)
{
env=
     env.adjoin(
      (Frame)
      alternative.getHead());
return
     m4524 (
      env,
      globals);
}
else
    if((alternative=
       z14525 (
        expr,
       PairFrame.nil,
        env,
        globals))!=
 KStream.theEmptyStream)
{
env=
     env.adjoin(
      (Frame)
      alternative.getHead());
// Reached when the full destructuring fails. z14525 returns the empty PairFrame it was given, so
// this branch returns Compound.nil whenever that frame differs from the empty stream;
// Globals.FALSE covers the remaining case.
return
    Compound.nil;
}
else
    return
     Globals.FALSE;
}
public Flowable z14525 (
 Sexp expr,
Frame cframe,
 Environment env,
 Globals globals)
{
return cframe;
}
public Flowable m4524 (
 Environment env,
 Globals globals)
{
// Applies z113 to the one-element list holding z14511 only for its effects: forceAllSolutions
// drains every solution, and the result is discarded before the return value is built.
env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).
       apply(
        env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14511).
         cross(
          (InternalFunction)
          Compound.consFunc,
          Compound.nil),
        null,
        globals).forceAllSolutions();
// Passes z1235 a two-item list. The first item is m16 applied to (m32 of m26, the constant
// z11917). The second is m236 applied to the four m32 results for m2118, z12119, m2120 and z13511,
// in that order. Each cross with Compound.consFunc links an item onto the tail it is given, and
// Compound.nil ends every list.
return
env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).
       apply(
        env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).
         apply(
          env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).
           apply(
            env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).
             cross(
              (InternalFunction)
              Compound.consFunc,
              Compound.nil),
            null,
            globals).
           cross(
            (InternalFunction)
            Compound.consFunc,
            ((Sexp)
            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917).
             cross(
              (InternalFunction)
              Compound.consFunc,
              Compound.nil)),
          null,
          globals).
         cross(
          (InternalFunction)
          Compound.consFunc,
          env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).
           apply(
            env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).
             apply(
              env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).
               cross(
                (InternalFunction)
                Compound.consFunc,
                Compound.nil),
              null,
              globals).
             cross(
              (InternalFunction)
              Compound.consFunc,
              env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).
               apply(
                env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).
                 cross(
                  (InternalFunction)
                  Compound.consFunc,
                  Compound.nil),
                null,
                globals).
               cross(
                (InternalFunction)
                Compound.consFunc,
                env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).
                 apply(
                  env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).
                   cross(
                    (InternalFunction)
                    Compound.consFunc,
                    Compound.nil),
                  null,
                  globals).
                 cross(
                  (InternalFunction)
                  Compound.consFunc,
                  env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).
                   apply(
                    env.lookupVariable(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511).
                     cross(
                      (InternalFunction)
                      Compound.consFunc,
                      Compound.nil),
                    null,
                    globals).
                   cross(
                    (InternalFunction)
                    Compound.consFunc,
                    Compound.nil)))),
            null,
            globals).
           cross(
            (InternalFunction)
            Compound.consFunc,
            Compound.nil)),
        null,
        globals);
}
public Flowable z14523 (
 Sexp exp,
Frame cframe,
 Environment env,
 Globals globals)
{
// A null result from wfeFunctorCheckExpression is treated as no m232 functor; otherwise the cdr,
// the items after the functor, is matched next.
if((exp=
      WfeHelper.wfeFunctorCheckExpression (
       exp,
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=
 null)
{
return
      m4522 (
       ((Compound)
       exp).cdr,
       cframe,
       env,
       globals);
}
else
    return
     KStream.theEmptyStream;
}
public Flowable m4522 (
 Compound exp,
 Frame cframe,
 Environment env,
 Globals globals)
{
// An empty argument tail fails at once, because the m30 form must come first.
if(exp!=
 Compound.nil)
{
// Worked case: for the tail ((m30 a b) w x y z), z14521 matches (m30 a b), binding m26 to a and
// z127 to b, and the saved tail (w x y z) is later matched by z14519.
Flowable alternative=
  z14521 (
   exp.car,
   cframe,
   env,
   globals);
com_ms_win32_SENDASYNCPROC_callback closure=
 this;
// k4521 must equal the case label 0 in call, and the order exp.cdr, env, globals must match the
// casts of state[0], state[1] and state[2] there.
int k4521=
 0;
object[]args4521=
 {
  exp.cdr,
  env,
  globals
 };
GenericInternalFunction lambda=
 new
  GenericInternalFunction(
   closure,
   k4521,
   args4521);
// flatmap hands each frame from the first match to the lambda, which continues matching with that
// frame, so an empty stream from either step leaves no frames.
return
     alternative.flatmap(
      (InternalFunction)
      lambda);
}
else
    return
     KStream.theEmptyStream;
}
public Flowable z14519 (
 Compound exp,
 Frame cframe,
 Environment env,
 Globals globals)
{
// The tail must hold exactly four items, bound by position to m2118, z12119, m2120 and z13511,
// with each step advancing exp by one cdr; a tail of three or five items returns the empty stream.
if(exp.Length()==
 4)
{
cframe=
     cframe.addBinding(
      new
       Binding(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118,
       (Flowable)
       exp.car));
exp=
     exp.cdr;
cframe=
     cframe.addBinding(
      new
       Binding(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119,
       (Flowable)
       exp.car));
exp=
     exp.cdr;
cframe=
     cframe.addBinding(
      new
       Binding(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120,
       (Flowable)
       exp.car));
exp=
     exp.cdr;
cframe=
     cframe.addBinding(
      new
       Binding(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511,
       (Flowable)
       exp.car));
exp=
     exp.cdr;
// The extended frame is returned directly as the Flowable result.
return cframe;
}
else
    return
     KStream.theEmptyStream;
}
public Flowable z14521 (
 Sexp exp,
Frame cframe,
 Environment env,
 Globals globals)
{
// Only an m30-headed form is accepted here; m4520 checks its arguments.
if((exp=
      WfeHelper.wfeFunctorCheckExpression (
       exp,
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=
 null)
{
return
      m4520 (
       ((Compound)
       exp).cdr,
       cframe,
       env,
       globals);
}
else
    return
     KStream.theEmptyStream;
}
public Flowable m4520 (
 Compound exp,
 Frame cframe,
 Environment env,
 Globals globals)
{
// Exactly two items are required, the first bound to m26 and the second to z127; (m30 a) or (m30 a
// b c) yields the empty stream.
if(exp.Length()==
 2)
{
cframe=
     cframe.addBinding(
      new
       Binding(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,
       (Flowable)
       exp.car));
exp=
     exp.cdr;
cframe=
     cframe.addBinding(
      new
       Binding(
      pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,
       (Flowable)
       exp.car));
exp=
     exp.cdr;
return cframe;
}
else
    return
     KStream.theEmptyStream;
}
/// <summary>
/// Callback entry for the GenericInternalFunction built in m4522. Label 0 resumes matching of the
/// saved tail, and arg is the Frame produced by z14521.
/// </summary>
public override Flowable call (
 int label,
 object[]state,
 Sexp arg)
{
Flowable alternative=
 null;
switch(label)
{
case 
 0:
alternative=
z14519 (
 (Compound)
 state[0],
 (Frame)
 arg,
 (Environment)
 state[1],
 (Globals)
 state[2]);
break;
}
// Any label other than 0 leaves alternative null, and that null is returned as is.
return alternative;
}
}
}
