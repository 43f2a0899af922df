/*
 * Matches expressions against fixed shapes and filters the binding frames that result. Matcher
 * methods either check an expression's head with WfeHelper.wfeFunctorCheckExpression and then bind
 * its arguments, or walk an argument list one element at a time, adding bindings to a Frame. Each
 * frame is then passed to a guard method, which evaluates a call in the environment extended by
 * that frame and keeps or drops the frame by the result. Failure is signalled by returning
 * KStream.theEmptyStream, compared by reference. Later steps are deferred through
 * GenericInternalFunction callbacks that carry numbered indices.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    
    public partial class com_ms_util_EventLog_reportEvent : ClosureAtom {
        /// <summary>
        /// Guard for one frame: evaluates m5886 in the environment extended by the frame. It yields
        /// the frame itself when the test passes, the empty stream when it fails, and a deferred
        /// flatmap when the test gives several values.
        /// </summary>
        public Flowable z15889(Flowable matchresult, Environment env, Globals globals) {
            // An empty match stays empty, so the cast to Frame below is reached only for a real
            // frame.
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable FUNCTORCHECK_15889 = null;
            // adjoin puts the frame's bindings in front of env, so the test sees the variables the
            // matcher bound.
            FUNCTORCHECK_15889 = m5886(env.adjoin((Frame)matchresult), globals);
            // Three outcomes. An empty result drops the frame. A single value keeps the frame
            // unless it is Globals.FALSE, so any other value, such as a number or a list, counts
            // as true. A result with more values is flatmapped through internal function 22, which
            // is handed the original frame.
            if ((object)FUNCTORCHECK_15889 == (object)KStream.theEmptyStream) FUNCTORCHECK_15889 = KStream.theEmptyStream; else if (FUNCTORCHECK_15889.isSingletonStream()) if ((object)FUNCTORCHECK_15889 != (object)Globals.FALSE) FUNCTORCHECK_15889 = matchresult; else FUNCTORCHECK_15889 = KStream.theEmptyStream; else FUNCTORCHECK_15889 = FUNCTORCHECK_15889.flatmap(new GenericInternalFunction(this, 22, new object[] {matchresult}));
            return FUNCTORCHECK_15889;
        }
        
        /// <summary>
        /// Builds the test by applying the function bound to z15809 to a two-element list. The list
        /// holds the value of m5656 and the result of applying m5828 to a one-element list of the
        /// constant z11573. Each list is formed with cross and Compound.consFunc and ends in
        /// Compound.nil.
        /// </summary>
        public Flowable m5886(Environment env, Globals globals) {
            return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.z11573).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)) as Flowable, null, globals);
        }
        
        /// <summary>
        /// Binds the whole matched expression to m5656 and returns the extended frame. It does no
        /// check on exp, so it acts as a wildcard, and the binding is the one m5886 reads back.
        /// </summary>
        public Flowable z15887(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656, exp as Flowable));
            return cframe;
        }
        
        /// <summary>
        /// Same guard shape as z15889, but it tests z15881 and hands multi-valued results to
        /// internal function 21.
        /// </summary>
        public Flowable m5884(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable FUNCTORCHECK_15889 = null;
            FUNCTORCHECK_15889 = z15881(env.adjoin((Frame)matchresult), globals);
            if ((object)FUNCTORCHECK_15889 == (object)KStream.theEmptyStream) FUNCTORCHECK_15889 = KStream.theEmptyStream; else if (FUNCTORCHECK_15889.isSingletonStream()) if ((object)FUNCTORCHECK_15889 != (object)Globals.FALSE) FUNCTORCHECK_15889 = matchresult; else FUNCTORCHECK_15889 = KStream.theEmptyStream; else FUNCTORCHECK_15889 = FUNCTORCHECK_15889.flatmap(new GenericInternalFunction(this, 21, new object[] {matchresult}));
            return FUNCTORCHECK_15889;
        }
        
        /// <summary>
        /// Applies z15809 to the value bound to z15655 and to the result of calling z15821 with an
        /// empty argument list, Compound.nil.
        /// </summary>
        public Flowable z15881(Environment env, Globals globals) {
            return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821).apply(Compound.nil, null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)) as Flowable, null, globals);
        }
        
        /// <summary>
        /// Wildcard binding of the matched expression to z15655, the variable that z15881 reads.
        /// </summary>
        public Flowable m5882(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655, exp as Flowable));
            return cframe;
        }
        
        /// <summary>
        /// Guard over m5876; multi-valued results go to internal function 20 together with the
        /// frame.
        /// </summary>
        public Flowable z15879(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable FUNCTORCHECK_15889 = null;
            FUNCTORCHECK_15889 = m5876(env.adjoin((Frame)matchresult), globals);
            if ((object)FUNCTORCHECK_15889 == (object)KStream.theEmptyStream) FUNCTORCHECK_15889 = KStream.theEmptyStream; else if (FUNCTORCHECK_15889.isSingletonStream()) if ((object)FUNCTORCHECK_15889 != (object)Globals.FALSE) FUNCTORCHECK_15889 = matchresult; else FUNCTORCHECK_15889 = KStream.theEmptyStream; else FUNCTORCHECK_15889 = FUNCTORCHECK_15889.flatmap(new GenericInternalFunction(this, 20, new object[] {matchresult}));
            return FUNCTORCHECK_15889;
        }
        
        /// <summary>
        /// Same call shape as z15881, but with z15637 and m5810. z15871 also uses m5810, so both
        /// tests compare against the same no-argument call.
        /// </summary>
        public Flowable m5876(Environment env, Globals globals) {
            return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5810).apply(Compound.nil, null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)) as Flowable, null, globals);
        }

        /// <summary>
        /// Binds the expression to z15637, the variable that m5876 reads.
        /// </summary>
        public Flowable z15877(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, exp as Flowable));
            return cframe;
        }
        
        /// <summary>
        /// Guard over z15871; multi-valued results go to internal function 19 together with the
        /// frame.
        /// </summary>
        public Flowable m5874(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable FUNCTORCHECK_15889 = null;
            FUNCTORCHECK_15889 = z15871(env.adjoin((Frame)matchresult), globals);
            if ((object)FUNCTORCHECK_15889 == (object)KStream.theEmptyStream) FUNCTORCHECK_15889 = KStream.theEmptyStream; else if (FUNCTORCHECK_15889.isSingletonStream()) if ((object)FUNCTORCHECK_15889 != (object)Globals.FALSE) FUNCTORCHECK_15889 = matchresult; else FUNCTORCHECK_15889 = KStream.theEmptyStream; else FUNCTORCHECK_15889 = FUNCTORCHECK_15889.flatmap(new GenericInternalFunction(this, 19, new object[] {matchresult}));
            return FUNCTORCHECK_15889;
        }
        
        public Flowable z15871(Environment env, Globals globals) {
            return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5810).apply(Compound.nil, null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)) as Flowable, null, globals);
        }
        
        /// <summary>
        /// Binds the expression to m5636, the variable that z15871 reads.
        /// </summary>
        public Flowable m5872(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636, exp as Flowable));
            return cframe;
        }
        
        /// <summary>
        /// Matches a compound whose head is z15635 and passes its argument list, the cdr, to m5868.
        /// Anything else gives the empty stream.
        /// </summary>
        public Flowable z15869(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The result is cast with as, so a non-Compound return from the helper also takes the
            // failure path.
            Compound functorExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635) as Compound;
            if(functorExp != null)
                return m5868(functorExp.cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments. For (a b) it binds z15631 to a and m5632 to b and
        /// returns the frame, while (a) or (a b c) fail with the empty stream. No guard runs here.
        /// </summary>
        public Flowable m5868(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631, exp.car as Flowable));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, exp.car as Flowable));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a compound headed by m5644 and walks its arguments with z15865; a different head
        /// gives the empty stream.
        /// </summary>
        public Flowable m5866(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Compound functorExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644) as Compound;
            if(functorExp != null)
                return z15865(functorExp.cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// One step of a walk over the argument list. It matches the first element with z15843 and
        /// filters the result through z15845. For each surviving frame it calls internal function
        /// 18 with the remaining elements, env and globals. An empty list fails, so at least one
        /// element must be present.
        /// </summary>
        public Flowable z15865(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != (object)Compound.nil) return z15845(z15843(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same walking step, using m5848 to match, m5850 to filter and internal function 17 to
        /// continue; an empty remainder fails.
        /// </summary>
        public Flowable z15841(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != (object)Compound.nil) return m5850(m5848(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same walking step, using z15853 to match, z15855 to filter and internal function 16 to
        /// continue.
        /// </summary>
        public Flowable m5846(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != (object)Compound.nil) return z15855(z15853(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same walking step, using m5858 to match, m5860 to filter and internal function 15 to
        /// continue.
        /// </summary>
        public Flowable z15851(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != (object)Compound.nil) return m5860(m5858(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Final walking step: it succeeds only when exactly one element is left, which it matches
        /// with m5862 and guards with m5864. Zero elements, or two or more, fail.
        /// </summary>
        public Flowable m5856(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != (object)Compound.nil && exp.cdr == (object)Compound.nil) return m5864(m5862(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Guard over z15861; multi-valued results go to internal function 14 together with the
        /// frame.
        /// </summary>
        public Flowable m5864(Flowable matchresult, Environment env, Globals globals) {
            if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable FUNCTORCHECK_15889 = null;
            FUNCTORCHECK_15889 = z15861(env.adjoin((Frame)matchresult), globals);
            if ((object)FUNCTORCHECK_15889 == (object)KStream.theEmptyStream) FUNCTORCHECK_15889 = KStream.theEmptyStream; else if (FUNCTORCHECK_15889.isSingletonStream()) if ((object)FUNCTORCHECK_15889 != (object)Globals.FALSE) FUNCTORCHECK_15889 = matchresult; else FUNCTORCHECK_15889 = KStream.theEmptyStream; else FUNCTORCHECK_15889 = FUNCTORCHECK_15889.flatmap(new GenericInternalFunction(this, 14, new object[] {matchresult}));
            return FUNCTORCHECK_15889;
        }
        
        /// <summary>
        /// Applies z15809 to the value of z15833 and to the result of z15827 called with two
        /// arguments. Those arguments are the result of calling m5834 with no arguments and the
        /// constant m154.
        /// </summary>
        public Flowable z15861(Environment env, Globals globals) {
            return
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15833).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15827).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5834).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m154).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)) as Flowable, null, globals);
        }
    }
}
