/*
 * Evaluates rule clauses over streams of solutions. Each list-walking method passes the head of an
 * argument list to a match step that binds it into a frame. It then hands that frame to a guard,
 * which evaluates a condition with the frame adjoined to the environment. A non-empty stream
 * counts as success, and the remaining elements travel in a GenericInternalFunction continuation
 * joined with flatmap. z178029 stores the element under the key m77906 and m78028 reads it back
 * through that same key, so the bind must run before the guard. m78034 separately runs two calls
 * for their effects, then builds and applies a nested expression.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    public partial class com_ms_dxmedia_StaticsBase_bSpline : ClosureAtom
    {
        /// <summary>
        /// Runs two calls only for their side effects, forcing every solution so that they finish
        /// before the returned expression is built; their results are discarded.
        /// </summary>
        public Flowable m78034(Environment env, Globals globals)
        {
            // Applies the function bound to z177845 to a one-element list holding the value of
            // m77846; cross with Compound.consFunc prepends onto Compound.nil to form that list.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177845).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77846).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The single argument is itself a call, m77916 applied to the value of m77856, wrapped
            // in a one-element list for z177915.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z177917 applied to two elements. The first starts from m77848 applied to the
            // result of z177849 called with an empty list, then applies z177847 three times, each
            // to the previous result followed by one constant (m66822, then z166823, then
            // z178035). The second is z177919 applied to the five results of m77916 on z177879,
            // z177887, z177895, z177901 and m77906. This result is returned without
            // forceAllSolutions.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177849).apply(((Compound)(Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m66822)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166823)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z178035)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        ///We are emulating a while by using recursion
        /// </summary>
        public Flowable z178033(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check against z177913 ends the walk with no
            // solutions; otherwise the cdr of the checked expression is walked element by element.
            exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)));
            if (exp != null)
            {
                return m78032(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        ///We are emulating a while by using recursion
        /// </summary>
        public Flowable m78032(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty list returns the empty stream, so a clause with no elements gives no
            // solutions rather than one. For a non-empty list, the car goes to z178007, and the
            // cdr is packed with env and globals into the continuation numbered 47, which flatmap
            // applies to the resulting stream.
            if (exp != Compound.nil)
            {
                return z178007(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 47, 
                            new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        ///Sequence Expression
        ///Executes all expression in sequence
        /// </summary>
        public Flowable z178005(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The head is matched by m78010 and checked by m78012 before the tail, env and globals
            // go to the continuation numbered 46; cframe is used for the head only and is not
            // carried forward.
            if (exp != Compound.nil)
            {
                return m78012(m78010(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 46, 
                            new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        ///Sequence Expression
        ///Executes all expression in sequence
        /// </summary>
        public Flowable m78008(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Same shape as z178005, with z178015 as the match step, z178017 as the guard and
                // 45 as the continuation number.
                return z178017(z178015(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 45, 
                            new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        ///Sequence Expression
        ///Executes all expression in sequence
        /// </summary>
        public Flowable z178013(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Same shape as z178005, with m78020 as the match step, m78022 as the guard and 44
                // as the continuation number.
                return m78022(m78020(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 44, 
                            new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        ///Sequence Expression
        ///Executes all expression in sequence
        /// </summary>
        public Flowable m78018(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Same shape as z178005, with z178025 as the match step, z178027 as the guard and
                // 43 as the continuation number.
                return z178027(z178025(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 43, 
                            new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable z178023(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a list of exactly one element is accepted: for (a) the element is bound by
            // z178029 and tested by z178031, while an empty list or (a b) yields the empty stream.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return z178031(z178029(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable z178031(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty match stream means the bind failed, so the guard is never evaluated.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable res = null;
            // The frame returned by z178029 is cast back to Frame and adjoined to env so that the
            // lookup of m77906 in m78028 sees the bound element.
            res = m78028(env.adjoin(((Frame)(matchresult))), globals);
            // Each else binds to the nearest if, whatever the indentation. A single non-FALSE
            // result returns the original frame, and a single FALSE result returns the empty
            // stream. Any other non-empty stream is flatmapped with the continuation numbered 42,
            // which carries the frame.
            if (res == KStream.theEmptyStream)
                res = KStream.theEmptyStream;
            else
                if (res.isSingletonStream())
                    if (res != Globals.FALSE)
                        res = matchresult;
                else
                    res = KStream.theEmptyStream;
            else
                res = res.flatmap(new GenericInternalFunction(this, 42, 
                            new object[] {
                                    matchresult}));
            return res;
        }
        
        public Flowable m78028(Environment env, Globals globals)
        {
            // Calls m77880 with two arguments, the value bound under m77906 and z177889 applied to
            // a one-element list holding the constant m67160; z178031 interprets the outcome.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable z178029(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binding exp under m77906 is what the guard later reads; the frame returned by
            // addBinding is kept and returned directly as a one-frame match result.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Same test as z178031, with m78024 as the guard and 41 as the continuation number for
        /// results that are neither empty nor a single value.
        /// </summary>
        public Flowable z178027(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable res = null;
            res = m78024(env.adjoin(((Frame)(matchresult))), globals);
            if (res == KStream.theEmptyStream)
                res = KStream.theEmptyStream;
            else
                if (res.isSingletonStream())
                    if (res != Globals.FALSE)
                        res = matchresult;
                else
                    res = KStream.theEmptyStream;
            else
                res = res.flatmap(new GenericInternalFunction(this, 41, 
                            new object[] {
                                    matchresult}));
            return res;
        }
    }
}
