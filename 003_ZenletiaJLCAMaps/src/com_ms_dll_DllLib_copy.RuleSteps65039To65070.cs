/*
 * Implements the matching and guard steps for rule clauses. Binders add one pattern variable to a
 * candidate frame. Guards re-evaluate a predicate in the environment extended by that frame. List
 * walkers chain a binder, its guard and a flatmap over the remaining elements. Results travel as
 * Flowable values: KStream.theEmptyStream means no match, a Frame means one match, and other
 * streams carry several results. Each guard must run after its binder, because the predicate reads
 * the new binding back through lookupVariable.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
     public partial class com_ms_dll_DllLib_copy : ClosureAtom
     {
        public Flowable z165069(Environment env, Globals globals)
        {
            // Calls the function bound to z164689 on a two-element argument list: the current
            // m64558 value, then the result of calling m64690 on the list (z164691 called with no
            // arguments, the constant m392). Each list is built by crossing with Compound.consFunc
            // onto nil, so values keep the order written here.
            return (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
                .apply((env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)
                .cross(Compound.consFunc, 
                    (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690)
                    .apply((env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164691)
                    .apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, 
                        ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392).cross(Compound.consFunc, (Flowable) Compound.nil)
                    ), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)
                ), null, globals);
        }

        public Flowable m65070(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Records the matched term under m64558 and returns the extended frame; a guard sees
            // it only after env.adjoin with that frame.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable)exp));
            return cframe;
        }

        public Flowable z165067(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty match short-circuits, so the predicate is never evaluated without the
            // bindings it depends on.
            if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
            else {
                Flowable z165068 = null;
                // Evaluates the predicate m65064 in env extended with the candidate frame, so its
                // lookups see the freshly bound values.
                z165068 = m65064((env).adjoin((Frame)(object)matchresult), globals);
                // C# pairs each dangling else with the nearest if, which gives three outcomes. An
                // empty result rejects the frame. A single value keeps matchresult unless that
                // value is Globals.FALSE, which yields the empty stream. A result with several
                // values is flatmapped through internal function 120, which receives matchresult.
                // For example, a singleton non-FALSE result returns the very frame passed in.
                if ((z165068 == KStream.theEmptyStream)) z165068 = KStream.theEmptyStream;
                else if ((z165068).isSingletonStream()) if ((z165068 != Globals.FALSE)) z165068 = matchresult;
                else z165068 = KStream.theEmptyStream;
                else z165068 = (z165068).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 120, new object[] { matchresult }));
                return z165068;
            }
        }

        public Flowable m65064(Environment env, Globals globals)
        {
            // Predicate for z165067: z164689 applied to the current z164557 value and the
            // no-argument result of z164697.
            return (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
                .apply((env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)
                .cross(Compound.consFunc, 
                    (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                    .apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)
                ), null, globals);
        }

        public Flowable z165065(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds z164557, the variable that m65064 reads back.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable)exp));
            return cframe;
        }

        public Flowable m65062(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when the head of exp does not match m64576,
            // and then the result is the empty stream. Otherwise only the argument list (cdr) goes
            // on to z165061.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)) return z165061(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z165061(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly two arguments. For (a b), z164573 is bound to a and m64556 to b. One
            // or three arguments give the empty stream with no bindings added.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }

        public Flowable z165059(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor check as m65062, here against z164583; the arguments are matched
            // element by element starting at m65058.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)) return m65058(((Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable m65058(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails. Otherwise the first element is bound by z165041 and
            // filtered by the guard z165043 before the tail is touched.
            if ((exp != Compound.nil)) {
                Flowable z165060 = z165043(z165041(exp.car, cframe, env, globals), env, globals);
                // Each surviving result is handed, with the unmatched tail exp.cdr, env and
                // globals, to internal function 119, so matching of the remaining elements
                // continues per surviving frame.
                return z165060.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 119, new object[] { exp.cdr, env, globals }));
            } else return KStream.theEmptyStream;
        }

        public Flowable z165039(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                // Same shape as m65058: m65046 binds the head element to m64558, and the guard
                // m65048 checks it through z165045, which reads that binding back. The tail
                // continues through internal function 118.
                Flowable z165040 = m65048(m65046(exp.car, cframe, env, globals), env, globals);
                return z165040.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 118, new object[] { exp.cdr, env, globals }));
            } else return KStream.theEmptyStream;
        }

        public Flowable m65044(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                // Same shape again: z165051 binds the head element to z164703, z165053 guards it
                // using m65050, and the tail continues through internal function 117.
                Flowable z165045 = z165053(z165051(exp.car, cframe, env, globals), env, globals);
                return z165045.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 117, new object[] { exp.cdr, env, globals }));
            } else return KStream.theEmptyStream;
        }

        public Flowable z165049(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only a one-element list. The sole element is bound to m64708 and checked by
            // z165057, and since no tail remains there is no flatmap continuation. Empty lists and
            // lists of two or more elements give the empty stream.
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) return z165057(z165055(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z165057(Flowable matchresult, Environment env, Globals globals)
        {
            // Same guard logic as z165067, with m65054 as the predicate and internal function 116
            // for results with several values.
            if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
            else {
                Flowable z165058 = null;
                z165058 = m65054((env).adjoin((Frame)(object)matchresult), globals);
                if ((z165058 == KStream.theEmptyStream)) z165058 = KStream.theEmptyStream;
                else if ((z165058).isSingletonStream()) if ((z165058 != Globals.FALSE)) z165058 = matchresult;
                else z165058 = KStream.theEmptyStream;
                else z165058 = (z165058).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 116, new object[] { matchresult }));
                return z165058;
            }
        }

        public Flowable m65054(Environment env, Globals globals)
        {
            // Predicate for z165057: z164689 applied to the current m64708 value and the
            // no-argument result of z164697.
            return (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
                .apply((env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708)
                .cross(Compound.consFunc, 
                    (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                    .apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)
                ), null, globals);
        }

        public Flowable z165055(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds m64708 so that m65054 can read it once the frame is adjoined.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, (Flowable)exp));
            return cframe;
        }

        public Flowable z165053(Flowable matchresult, Environment env, Globals globals)
        {
            // Same guard logic as z165067, using m65050 as the predicate and internal function 115
            // for results with several values.
            if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
            else {
                Flowable z165054 = null;
                z165054 = m65050((env).adjoin((Frame)(object)matchresult), globals);
                if ((z165054 == KStream.theEmptyStream)) z165054 = KStream.theEmptyStream;
                else if ((z165054).isSingletonStream()) if ((z165054 != Globals.FALSE)) z165054 = matchresult;
                else z165054 = KStream.theEmptyStream;
                else z165054 = (z165054).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 115, new object[] { matchresult }));
                return z165054;
            }
        }

        public Flowable m65050(Environment env, Globals globals)
        {
            // Predicate for z165053: z164689 applied to the current z164703 value and the
            // no-argument result of z164697.
            return (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
                .apply((env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703)
                .cross(Compound.consFunc, 
                    (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                    .apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)
                ), null, globals);
        }

        public Flowable z165051(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds z164703, the value m50650's lookup depends on.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable)exp));
            return cframe;
        }

        public Flowable m65048(Flowable matchresult, Environment env, Globals globals)
        {
            // Same guard logic as z165067, using z165045 as the predicate and internal function
            // 114 for results with several values.
            if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
            else {
                Flowable z165042 = null;
                z165042 = z165045((env).adjoin((Frame)(object)matchresult), globals);
                if ((z165042 == KStream.theEmptyStream)) z165042 = KStream.theEmptyStream;
                else if ((z165042).isSingletonStream()) if ((z165042 != Globals.FALSE)) z165042 = matchresult;
                else z165042 = KStream.theEmptyStream;
                else z165042 = (z165042).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 114, new object[] { matchresult }));
                return z165042;
            }
        }

        public Flowable z165045(Environment env, Globals globals)
        {
            // Predicate for m65048. It shares the m64558 first argument with z165069 but takes
            // z164697's no-argument result as the second.
            return (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
                .apply((env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)
                .cross(Compound.consFunc, 
                    (env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                    .apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)
                ), null, globals);
        }

        public Flowable m65046(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same binding as m65070: records the term under m64558 and returns the extended
            // frame.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable)exp));
            return cframe;
        }

        public Flowable z165043(Flowable matchresult, Environment env, Globals globals)
        {
            // Same guard logic as z165067, using m65040 as the predicate and internal function 113
            // for results with several values; m65058 relies on it to filter its first element.
            if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
            else {
                Flowable z165044 = null;
                z165044 = m65040((env).adjoin((Frame)(object)matchresult), globals);
                if ((z165044 == KStream.theEmptyStream)) z165044 = KStream.theEmptyStream;
                else if ((z165044).isSingletonStream()) if ((z165044 != Globals.FALSE)) z165044 = matchresult;
                else z165044 = KStream.theEmptyStream;
                else z165044 = (z165044).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 113, new object[] { matchresult }));
                return z165044;
            }
        }

    }
}
