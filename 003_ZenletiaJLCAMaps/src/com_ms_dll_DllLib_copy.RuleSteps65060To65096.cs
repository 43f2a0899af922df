/*
 * Matches the elements of an s-expression against a rule pattern and produces a stream of binding
 * frames, one frame for each way the pattern fits. Sequence matchers walk a Compound list one car
 * at a time. Each matches the head, then passes the remaining cdr, env and globals to a numbered
 * GenericInternalFunction continuation through flatmap. Binder methods extend the current frame by
 * binding one variable to the matched subexpression. Guard filters then adjoin that frame to the
 * environment, evaluate a test, and either keep or drop the frame. KStream.theEmptyStream is the
 * shared "no match" value and is compared by reference at every step, so a failure stops the chain
 * at once.
 */
#pragma warning disable
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_dll_DllLib_copy : ClosureAtom
    {
        /// <summary>
        /// Guard expression: builds the two-element argument list (value of z164703, result of
        /// calling z164697 with no arguments) by crossing each part with consFunc onto a
        /// nil-terminated tail, then applies the function bound to z164689 to that list.
        /// </summary>
        public Flowable z165095(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(
                    (InternalFunction)Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                        .apply((Compound)Compound.nil, (Flowable)null, globals)
                        .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Binder for z164703: the frame it returns is itself the match result, which the guard
        /// filters later cast back to Frame.
        /// </summary>
        public Flowable m65096(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter: only a non-empty matchresult is cast to Frame, so the empty sentinel must
        /// be rejected first.
        /// </summary>
        public Flowable z165093(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            // Adjoining the frame makes the bindings just made visible to the lookups in m65090.
            Flowable result = m65090(env.adjoin((Frame)matchresult), globals);
            if ((object)result == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            // A single guard value is the verdict: anything other than Globals.FALSE returns
            // matchresult unchanged, while FALSE turns it into the empty stream.
            if (result.isSingletonStream())
                return (object)result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            // With several guard values, the stream goes to continuation 129 on this object, which
            // receives matchresult through the captured array.
            return result.flatmap(new GenericInternalFunction(this, 129, new object[] { matchresult }));
        }

        /// <summary>
        /// Guard expression: the argument list is (m64558, m64690(z164691(), m392)). The inner call
        /// applies m64690 to a list holding the no-argument result of z164691 and the constant
        /// m392. The outer function bound to z164689 then receives both.
        /// </summary>
        public Flowable m65090(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(
                    (InternalFunction)Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164691)
                            .apply((Compound)Compound.nil, (Flowable)null, globals)
                            .cross((InternalFunction)Compound.consFunc,
                                ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392)
                                    .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                        (Flowable)null, globals)
                        .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Binder for m64558, the variable tested by the guard m65090.
        /// </summary>
        public Flowable z165091(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same keep-or-drop logic as z165093, but tested with guard z165085 and continued through
        /// continuation 128.
        /// </summary>
        public Flowable m65088(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = z165085(env.adjoin((Frame)matchresult), globals);
            if ((object)result == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (result.isSingletonStream())
                return (object)result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return result.flatmap(new GenericInternalFunction(this, 128, new object[] { matchresult }));
        }

        /// <summary>
        /// Guard expression: applies z164689 to (value of z164557, z164697()), testing the variable
        /// that m65086 binds.
        /// </summary>
        public Flowable z165085(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(
                    (InternalFunction)Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                        .apply((Compound)Compound.nil, (Flowable)null, globals)
                        .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Binder for z164557.
        /// </summary>
        public Flowable m65086(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Entry for a functor term: the term must first pass the check against z164561 before its
        /// arguments are matched.
        /// </summary>
        public Flowable z165083(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the check failed, and the method returns the empty stream.
            // Otherwise exp is treated as a Compound whose cdr holds the arguments.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561);
            if ((object)exp != null)
                return m65082(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Sequence matcher: matches the first element with m65062 and leaves the rest of the list
        /// to continuation 127.
        /// </summary>
        public Flowable m65082(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty list yields no matches, so at least one element is required.
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = m65062(exp.car, cframe, env, globals);
            // Each frame from matching the head is passed with the captured cdr, env and globals
            // to continuation 127. If the head produces no frames, this branch ends.
            return matches.flatmap(new GenericInternalFunction(this, 127, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Sequence matcher: the head goes through z165065, and its result goes through z165067,
        /// before the rest is continued by number 126.
        /// </summary>
        public Flowable m65060(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = z165067(z165065(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 126, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Same shape as m65060, using m65070 then m65072 for the head and continuation 125 for the
        /// rest.
        /// </summary>
        public Flowable z165063(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            // Nesting order matters: m65072 filters the frame that m65070 produced, so the guard
            // sees the binding that m65070 just made.
            Flowable matches = m65072(m65070(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 125, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Same shape as m65060: the head is bound by z165075 to z164703 and filtered by z165077,
        /// and the rest is handled by continuation 124.
        /// </summary>
        public Flowable m65068(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = z165077(z165075(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 124, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Matches only a list of exactly one element. For example, (x) binds x through z165079 and
        /// is then guarded by z165081, while () and (x y) both give the empty stream.
        /// </summary>
        public Flowable z165073(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Checking nil before reading cdr keeps exp.cdr from being read on the nil list.
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
                return z165081(z165079(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for the m64708 binding: an empty guard result or a single FALSE drops the
        /// frame, and multiple values go to continuation 123.
        /// </summary>
        public Flowable z165081(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = m65078(env.adjoin((Frame)matchresult), globals);
            if ((object)result == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (result.isSingletonStream())
                return (object)result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return result.flatmap(new GenericInternalFunction(this, 123, new object[] { matchresult }));
        }

        /// <summary>
        /// Guard expression: applies z164689 to (value of m64708, z164697()), testing the variable
        /// that z165079 binds.
        /// </summary>
        public Flowable m65078(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross(
                    (InternalFunction)Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                        .apply((Compound)Compound.nil, (Flowable)null, globals)
                        .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Binder for m64708, used by the single-element matcher z165073.
        /// </summary>
        public Flowable z165079(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter run after z165075 binds z164703: a single non-FALSE value keeps the frame,
        /// and multiple values go to continuation 122.
        /// </summary>
        public Flowable z165077(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = m65074(env.adjoin((Frame)matchresult), globals);
            if ((object)result == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (result.isSingletonStream())
                return (object)result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return result.flatmap(new GenericInternalFunction(this, 122, new object[] { matchresult }));
        }

        /// <summary>
        /// Guard expression built the same way as z165095: z164689 is applied to (value of z164703,
        /// z164697()).
        /// </summary>
        public Flowable m65074(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(
                    (InternalFunction)Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                        .apply((Compound)Compound.nil, (Flowable)null, globals)
                        .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Binder for z164703, identical to m65096; its frame is passed straight into z165077 by
        /// m65068.
        /// </summary>
        public Flowable z165075(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for the frame returned by m65070: it evaluates z165069 in the adjoined
        /// environment and sends multiple values to continuation 121.
        /// </summary>
        public Flowable m65072(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = z165069(env.adjoin((Frame)matchresult), globals);
            if ((object)result == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (result.isSingletonStream())
                return (object)result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            return result.flatmap(new GenericInternalFunction(this, 121, new object[] { matchresult }));
        }
    }
}
