/*
 * Matches argument lists of Kablok rule terms element by element and yields a stream of binding
 * frames, one per successful match. A functor check first strips a term's head, then each list
 * element is bound to a pattern variable in the frame. A guard then evaluates a test in the
 * environment extended with that frame. A match that passes hands the list's tail, env and globals
 * to a numbered GenericInternalFunction continuation. A failure at any point collapses to
 * KStream.theEmptyStream, which every later step passes through unchanged.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_dll_DllLib_copy : ClosureAtom
    {
        /// <summary>
        /// Binds variable z164557 to the whole term with no test, so it always succeeds and the
        /// frame itself is the one-element result stream.
        /// </summary>
        public Flowable m64902(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Entry match for terms whose functor is z164561: wfeFunctorCheckExpression returns null
        /// on a functor mismatch, giving no matches; otherwise the argument list after the head
        /// goes to m64898.
        /// </summary>
        public Flowable z164899(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null) return m64898(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument with z164877 and feeds every resulting frame into
        /// continuation 67 with the rest of the list. An empty argument list never matches.
        /// </summary>
        public Flowable m64898(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // flatmap runs the continuation once per frame produced for the first element, so
                // several frames can fan out into several final results.
                return z164877(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 67, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the current element to z164557, filters it through guard z164883, then continues
        /// with the tail via continuation 66; an empty list yields nothing.
        /// </summary>
        public Flowable z164875(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z164883(z164881(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 66, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same bind-guard-continue step as z164875, but for variable m64558, guard m64888 and
        /// continuation 65.
        /// </summary>
        public Flowable m64878(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m64888(m64886(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 65, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same bind-guard-continue step for variable z164703, guard z164893 and continuation 64.
        /// </summary>
        public Flowable m64884(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z164893(z164891(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 64, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Last element of a list: it matches only when exactly one element remains, with no
        /// continuation. For example, (a) binds a to m64708 and runs guard z164897, while (a b) or
        /// () yield the empty stream.
        /// </summary>
        public Flowable z164889(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) return z164897(z164895(exp.car, cframe, env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard for m64708: turns the test result into match results, keeping the frame when the
        /// test holds.
        /// </summary>
        public Flowable z164897(Flowable matchresult, Environment env, Globals globals)
        {
            // A failed earlier match is propagated directly, so the test is never evaluated
            // without bindings.
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable value = null;
                // Adjoining the frame to env makes the just-bound pattern variables visible to the
                // test's variable lookups.
                value = m64894(env.adjoin((Frame)matchresult), globals);
                // Three outcomes: an empty test stream rejects the match; a single value keeps the
                // frame unless it is Globals.FALSE, so any non-FALSE value such as 0 or nil counts
                // as true; a multi-valued stream is resolved per value by continuation 63.
                if (value == KStream.theEmptyStream) value = KStream.theEmptyStream;
                else if (value.isSingletonStream()) if (value != Globals.FALSE) value = matchresult;
                    else value = KStream.theEmptyStream;
                else
                {
                    // The frame travels in the continuation's state, so each test value can be
                    // checked separately against the same bindings.
                    value = value.flatmap(new GenericInternalFunction(this, 63, new object[] { matchresult }));
                }
                return value;
            }
        }
        /// <summary>
        /// Test behind z164897: calls the function in z164689 with two arguments, the value bound
        /// to m64708 and the result of calling z164697 with no arguments. The argument list is
        /// built with cross and Compound.consFunc, ending in nil.
        /// </summary>
        public Flowable m64894(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the current element to m64708 unconditionally; any filtering happens afterwards in
        /// z164897.
        /// </summary>
        public Flowable z164895(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard for z164703, with the same empty, singleton and multi-valued handling as z164897;
        /// multi-valued results go to continuation 62.
        /// </summary>
        public Flowable z164893(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable value = null;
                value = m64890(env.adjoin((Frame)matchresult), globals);
                if (value == KStream.theEmptyStream) value = KStream.theEmptyStream;
                else if (value.isSingletonStream()) if (value != Globals.FALSE) value = matchresult;
                    else value = KStream.theEmptyStream;
                else
                {
                    value = value.flatmap(new GenericInternalFunction(this, 62, new object[] { matchresult }));
                }
                return value;
            }
        }
        /// <summary>
        /// Test behind z164893: z164689 applied to the value of z164703 and the no-argument result
        /// of z164697.
        /// </summary>
        public Flowable m64890(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the element to z164703 so that m64890 can read it through the adjoined
        /// environment.
        /// </summary>
        public Flowable z164891(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard for m64558 with the same three-way handling of the test result; multi-valued
        /// results go to continuation 61.
        /// </summary>
        public Flowable m64888(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable value = null;
                value = z164885(env.adjoin((Frame)matchresult), globals);
                if (value == KStream.theEmptyStream) value = KStream.theEmptyStream;
                else if (value.isSingletonStream()) if (value != Globals.FALSE) value = matchresult;
                    else value = KStream.theEmptyStream;
                else
                {
                    value = value.flatmap(new GenericInternalFunction(this, 61, new object[] { matchresult }));
                }
                return value;
            }
        }
        /// <summary>
        /// Test behind m64888: z164689 applied to the value of m64558 and the no-argument result of
        /// z164697.
        /// </summary>
        public Flowable z164885(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the element to m64558 before m64888 tests it.
        /// </summary>
        public Flowable m64886(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Guard for z164557 with the same three-way handling; multi-valued results go to
        /// continuation 60.
        /// </summary>
        public Flowable z164883(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable value = null;
                value = m64880(env.adjoin((Frame)matchresult), globals);
                if (value == KStream.theEmptyStream) value = KStream.theEmptyStream;
                else if (value.isSingletonStream()) if (value != Globals.FALSE) value = matchresult;
                    else value = KStream.theEmptyStream;
                else
                {
                    value = value.flatmap(new GenericInternalFunction(this, 60, new object[] { matchresult }));
                }
                return value;
            }
        }
        /// <summary>
        /// Test behind z164883, with one extra level of nesting: z164689 receives z164557's value
        /// and the result of m64690. m64690 is itself applied to the no-argument result of z164879
        /// and the constant m392.
        /// </summary>
        public Flowable m64880(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164879).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds the element to z164557, the same variable m64902 binds, before guard z164883
        /// checks it.
        /// </summary>
        public Flowable z164881(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Matches an element whose functor is m64576 and passes its arguments to m64876; a functor
        /// mismatch yields the empty stream.
        /// </summary>
        public Flowable z164877(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null) return m64876(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly two arguments, binding the first to z164573 and the second to m64556.
        /// For example, (x y) binds both and returns the frame, while (x) or (x y z) yield no
        /// match.
        /// </summary>
        public Flowable m64876(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                // Each binding is added to the frame before the list is advanced, so the second
                // addBinding sees the frame that already holds the first.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, (Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, (Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry match for terms whose functor is z164583; their argument list is handled by
        /// z164873.
        /// </summary>
        public Flowable m64874(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null) return z164873(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds and tests the first argument through m64856 and guard m64858, then continues with
        /// the tail via continuation 59; an empty argument list fails.
        /// </summary>
        public Flowable z164873(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m64858(m64856(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 59, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Bind-guard-continue step using z164861 for binding, z164863 as guard and continuation
        /// 58.
        /// </summary>
        public Flowable m64854(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The continuation receives exp.cdr rather than exp, so each step consumes exactly
                // one element before the next matcher runs.
                return z164863(z164861(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 58, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
    }
}
