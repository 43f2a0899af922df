/*
 * Implements a callable closure that takes one argument list, checks that its first value is a
 * two-argument form headed by functor m30, and evaluates a fixed call on the first argument. apply
 * matches args to m8 with MUtils.mmpat in the inherited env, and Dispatch reads m8 back, tries
 * MatchFunctor then MatchDefault, and adjoins the frame found. BindArguments binds the two
 * arguments to m26 and z127. Evaluate runs z113 twice for its effects and then returns a value
 * built from m26.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps 
{
    ///<summary>	
    /// Closure object for the pPortName member of PRINTER_INFO_5.
    /// </summary>
    public class com_ms_win32_PRINTER_INFO_5_pPortName: ClosureAtom
    {
        
        /// <summary>
        /// The environment given to ClosureAtom is the one apply later matches incoming arguments
        /// in.
        /// </summary>
        public   com_ms_win32_PRINTER_INFO_5_pPortName(Environment env): base(env) {
            		return ;
        }

        /// <summary>
        /// exp is not read; the matched environment is passed on to Dispatch.
        /// </summary>
        public   override Flowable apply(Compound args, Flowable exp, Globals globals) {
            var matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args ,env);
return Dispatch(matched, globals);
        }

        public   Flowable Dispatch(Environment env, Globals globals) {
            // Only the first value bound to m8 is dispatched on.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable newenv1;
  Frame cframe = PairFrame.nil;
// The functor match is tried first; its frame supplies the m26 binding Evaluate looks up.
if ((newenv1 = MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame) newenv1.getHead());
 return Evaluate(env, globals);
 }
else if((newenv1 = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
          {env = env.adjoin((Frame) newenv1.getHead());
 return Compound.nil;
          }
// Reached only when both matchers return the empty stream.
return Globals.FALSE;
}

        public   Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;}

        public   Flowable Evaluate(Environment env, Globals globals) {
            // Forces every solution of z113 on m3280's value so its effects happen first; the
            // result is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3280).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Same call for z12931, after the m3280 call.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// Returns m16(m32(a), m3116), where a is the first argument bound to m26 and m3116 is a constant
// cast to Sexp.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3116).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public   Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Non-null means exp is headed by m30; its argument list is then bound.
Sexp functor;  if ((functor = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return BindArguments(((Compound)functor).cdr, cframe, env, globals);
 return KStream.theEmptyStream;}

        public   Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
// Needs exactly two arguments: (m30 a b) binds m26 to a and z127 to b; any other count returns the
// empty stream.
if (exp.Length() == 2) {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
 return KStream.theEmptyStream;}
    }
}
