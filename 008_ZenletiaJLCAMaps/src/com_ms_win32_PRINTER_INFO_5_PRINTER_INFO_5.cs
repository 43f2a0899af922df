/*
 * Implements a callable closure that takes one argument list, checks that its first value is a
 * one-argument form headed by functor m232, and evaluates a fixed nested call for it. apply
 * matches the incoming args to m8 with MUtils.mmpat in the inherited env and passes the resulting
 * environment to Dispatch. Dispatch reads m8 back and tries MatchFunctor before MatchDefault,
 * adjoining whichever frame is found. MatchFunctor hands the functor's argument list to
 * BindArguments, which binds the single argument to z127. Evaluate runs z113 twice for its effects
 * before building the returned value.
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
    /// Closure object for the PRINTER_INFO_5 constructor.
    /// </summary>
    public class com_ms_win32_PRINTER_INFO_5_PRINTER_INFO_5: ClosureAtom
    {
        
        /// <summary>
        /// The environment given to ClosureAtom is the one apply later matches incoming arguments
        /// in.
        /// </summary>
        public   com_ms_win32_PRINTER_INFO_5_PRINTER_INFO_5(Environment env): base(env) {
            		return ;
        }

        /// <summary>
        /// exp is not read; the environment produced by matching args against m8 becomes Dispatch's
        /// environment.
        /// </summary>
        public   override Flowable apply(Compound args, Flowable exp, Globals globals) {
            var matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args ,env);
return Dispatch(matched, globals);
        }

        public   Flowable Dispatch(Environment env, Globals globals) {
            // getHead takes only the first value bound to m8, so later values are never dispatched
            // on.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable newenv4;
  Frame cframe = PairFrame.nil;
// A functor match is tried first; adjoining its frame makes z127 visible to Evaluate's lookups.
if ((newenv4 = MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame) newenv4.getHead());
 return Evaluate(env, globals);
 }
else if((newenv4 = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
          {env = env.adjoin((Frame) newenv4.getHead());
 return Compound.nil;
          }
// Reached only when both matchers return KStream.theEmptyStream.
return Globals.FALSE;
}

        public   Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;}

        public   Flowable Evaluate(Environment env, Globals globals) {
            // Calls z113 with a one-element list holding m3280's value and forces every solution
            // so its effects happen now; the result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3280).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Same call with z12931's value, made after the m3280 call.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// Returns m234(z1235(m16(z117(m18()), z13281), m236())); each argument list is built by cross with
// Compound.consFunc onto Compound.nil, and z13281 is a constant cast to Sexp, not a lookup.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13281).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        public   Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
// A non-null result means exp is headed by m232; its cdr, the argument list, goes to
// BindArguments, otherwise the empty stream signals no match.
Sexp functor;  if ((functor = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null) return BindArguments(((Compound)functor).cdr, cframe, env, globals);
 return KStream.theEmptyStream;}

        public   Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
// Accepts exactly one argument: (m232 a) binds z127 to a, while an empty list or (m232 a b) falls
// through to the empty stream.
if (exp != Compound.nil && exp.cdr == Compound.nil) {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
return cframe;
}
 return KStream.theEmptyStream;}
    }
}
