/*
 * Pattern-matching steps for a rule evaluator that works on streams of binding frames. Binder
 * methods extend a frame with one pattern variable bound to an expression. Guard methods evaluate
 * a test in the environment extended with that frame, then keep, drop or fan out the match. List
 * walkers match an argument list element by element. KStream.theEmptyStream means no match, and
 * each step passes it on unchanged. Multi-valued results are deferred with flatmap and a
 * GenericInternalFunction that carries an integer tag and an argument array back to this instance
 * as its DelayedCallInterface.
 */
using System;
namespace Zenletia.JLCA.Maps
{
    using InternalFunction = Kablok.Runtime.evaluator.streams.InternalFunction;
    using KStream = Kablok.Runtime.evaluator.streams.KStream;
    using Flowable = Kablok.Runtime.evaluator.streams.Flowable;
    using Globals = Kablok.Runtime.evaluator.Globals;
    using Environment = Kablok.Runtime.evaluator.environments.Environment;
    using Frame = Kablok.Runtime.evaluator.environments.Frame;
    using GenericInternalFunction = Kablok.Runtime.utils.GenericInternalFunction;
    using DelayedCallInterface = Kablok.Runtime.utils.DelayedCallInterface;
    using Sexp = Kablok.Runtime.parser.sexpressions.Sexp;
    using ClosureAtom = Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using Compound = Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using WfeHelper = Kablok.Runtime.matcher.WfeHelper;
    public partial class com_ms_dll_DllLib_copy : ClosureAtom
    {
        /// <summary>
        /// Test expression that reads the variable m64708 as bound by m65124. It looks up the
        /// function bound to z164689 and calls it with two arguments: the value of m64708, and the
        /// result of applying z164697 to an empty list. Each cross with Compound.consFunc puts one
        /// part in front of the rest, and the list ends in Compound.nil.
        /// </summary>
        public Flowable z165123(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds m64708 to the whole expression without checking its shape. The extended frame is
        /// the success result itself.
        /// </summary>
        public Flowable m65124(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The frame that addBinding returns is the one handed back, so later steps see the new
            // binding only through the return value.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
            return cframe;
        }
        /// <summary>
        /// Guard for a frame produced by m65120, using the test z165119. Results: empty test means
        /// no match; a single non-FALSE value keeps matchresult; a single FALSE drops it; several
        /// values are deferred through flatmap.
        /// </summary>
        public Flowable m65122(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty input means an earlier step already failed, so there is nothing to test.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable tmp0x9e48 = null;
                // The cast relies on a non-empty match result being a Frame, as the binder methods
                // return. env.adjoin makes that frame's bindings visible to the lookups inside the
                // test.
                tmp0x9e48 = z165119(env.adjoin((Frame)matchresult), globals);
                // Example: a test yielding the single value 1 returns matchresult unchanged, and a
                // test yielding only FALSE returns the empty stream.
                if (tmp0x9e48 == KStream.theEmptyStream)
                    tmp0x9e48 = KStream.theEmptyStream;
                else if (tmp0x9e48.isSingletonStream())
                    if (tmp0x9e48 != Globals.FALSE)
                        tmp0x9e48 = matchresult;
                    else
                        tmp0x9e48 = KStream.theEmptyStream;
                else
                {
                    // The test produced more than one value, so each one is handled by the
                    // continuation tagged 137, with matchresult as its only argument.
                    Flowable anon247___ = tmp0x9e48;
                    com_ms_dll_DllLib_copy anon248___ = this;
                    int tmp0xba44 = 137;
                    object[] tmp0xa044 = new object[1];
                    tmp0xa044[0] = matchresult;
                    tmp0x9e48 = anon247___.flatmap(
                        new GenericInternalFunction((DelayedCallInterface)anon248___, tmp0xba44, tmp0xa044)
                    );
                }

                return tmp0x9e48;
            }
        }
        /// <summary>
        /// Same shape as z165123, but the first argument is the value of z164703, which m65120
        /// binds.
        /// </summary>
        public Flowable z165119(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds z164703 to the expression without a shape check. The guard m65122 then tests this
        /// binding through z165119.
        /// </summary>
        public Flowable m65120(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
            return cframe;
        }
        /// <summary>
        /// Guard for a frame produced by z165115, using the test m65114. It follows the same keep,
        /// drop or defer rules as m65122, and defers under tag 136.
        /// </summary>
        public Flowable z165117(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable tmp0x9e3a = null;
                // The frame's binding of m64558 becomes visible to m65114 through env.adjoin.
                tmp0x9e3a = m65114(env.adjoin((Frame)matchresult), globals);
                if (tmp0x9e3a == KStream.theEmptyStream)
                    tmp0x9e3a = KStream.theEmptyStream;
                else if (tmp0x9e3a.isSingletonStream())
                    if (tmp0x9e3a != Globals.FALSE)
                        tmp0x9e3a = matchresult;
                    else
                        tmp0x9e3a = KStream.theEmptyStream;
                else
                {
                    // Several test values are deferred per value under tag 136, carrying
                    // matchresult.
                    Flowable anon245___ = tmp0x9e3a;
                    com_ms_dll_DllLib_copy anon246___ = this;
                    int tmp0xba36 = 136;
                    object[] tmp0xa036 = new object[1];
                    tmp0xa036[0] = matchresult;
                    tmp0x9e3a = anon245___.flatmap(
                        new GenericInternalFunction((DelayedCallInterface)anon246___, tmp0xba36, tmp0xa036)
                    );
                }

                return tmp0x9e3a;
            }
        }
        /// <summary>
        /// Calls the function bound to z164689 with two arguments. The first is the value of
        /// m64558. The second is the result of applying m64690 to a two-element list: the result of
        /// calling m64742 with no arguments, and the constant m392.
        /// </summary>
        public Flowable m65114(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64742).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds m64558 to the expression without a shape check. It is the binder whose result
        /// z165117 filters.
        /// </summary>
        public Flowable z165115(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
            return cframe;
        }
        /// <summary>
        /// Guard for a frame produced by m65110, using the test z165109. Deferred cases use tag
        /// 135.
        /// </summary>
        public Flowable m65112(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable tmp0x9e2c = null;
                // Bindings from the matched frame, including z164557, reach z165109 through
                // env.adjoin.
                tmp0x9e2c = z165109(env.adjoin((Frame)matchresult), globals);
                if (tmp0x9e2c == KStream.theEmptyStream)
                    tmp0x9e2c = KStream.theEmptyStream;
                else if (tmp0x9e2c.isSingletonStream())
                    if (tmp0x9e2c != Globals.FALSE)
                        tmp0x9e2c = matchresult;
                    else
                        tmp0x9e2c = KStream.theEmptyStream;
                else
                {
                    // Several test values are deferred per value under tag 135, carrying
                    // matchresult.
                    Flowable anon243___ = tmp0x9e2c;
                    com_ms_dll_DllLib_copy anon244___ = this;
                    int tmp0xba28 = 135;
                    object[] tmp0xa028 = new object[1];
                    tmp0xa028[0] = matchresult;
                    tmp0x9e2c = anon243___.flatmap(
                        new GenericInternalFunction((DelayedCallInterface)anon244___, tmp0xba28, tmp0xa028)
                    );
                }

                return tmp0x9e2c;
            }
        }
        /// <summary>
        /// Same shape as z165123, but the first argument is the value of z164557, which m65110
        /// binds.
        /// </summary>
        public Flowable z165109(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds z164557 to the expression without a shape check. It is paired with the guard
        /// m65112.
        /// </summary>
        public Flowable m65110(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
            return cframe;
        }
        /// <summary>
        /// Matches an expression whose functor is m64576. wfeFunctorCheckExpression yields null on
        /// a mismatch, which becomes the empty stream. Otherwise the argument list, the cdr of the
        /// checked compound, goes to m65106.
        /// </summary>
        public Flowable z165107(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
                return m65106(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly two arguments: z164573 is bound to the first and m64556 to the second.
        /// Any other count fails. Example: arguments (a b) give a frame with z164573 = a and m64556
        /// = b.
        /// </summary>
        public Flowable m65106(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car));
                // Each cdr step moves exp to the next argument. The final step leaves exp at the
                // empty tail, and nothing reads it afterwards.
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an expression whose functor is z164583 and passes its argument list to z165103.
        /// A functor mismatch fails.
        /// </summary>
        public Flowable m65104(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
                return z165103(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first element with m65086 and filters the frames with the guard m65088. Each
        /// surviving frame goes through flatmap to the continuation tagged 134. An empty list fails
        /// here rather than matching.
        /// </summary>
        public Flowable z165103(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable tmp0x9e1e = m65088(m65086(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_copy anon241___ = this;
                int tmp0xba1a = 134;
                // The continuation receives the list tail, env and globals, which it needs to go
                // on matching the remaining elements.
                object[] tmp0xa01a = new object[3];
                tmp0xa01a[0] = exp.cdr;
                tmp0xa01a[1] = env;
                tmp0xa01a[2] = globals;
                return tmp0x9e1e.flatmap(
                    new GenericInternalFunction((DelayedCallInterface)anon241___, tmp0xba1a, tmp0xa01a)
                );
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same walk as z165103: the head is matched by z165091 and filtered by z165093, and the
        /// tail is continued under tag 133. An empty list fails.
        /// </summary>
        public Flowable m65084(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable tmp0x9e1a = z165093(z165091(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_copy anon239___ = this;
                int tmp0xba16 = 133;
                object[] tmp0xa016 = new object[3];
                tmp0xa016[0] = exp.cdr;
                tmp0xa016[1] = env;
                tmp0xa016[2] = globals;
                return tmp0x9e1a.flatmap(
                    new GenericInternalFunction((DelayedCallInterface)anon239___, tmp0xba16, tmp0xa016)
                );
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same walk again: the head is matched by m65096 and filtered by m65098, and the tail is
        /// continued under tag 132. An empty list fails.
        /// </summary>
        public Flowable z165089(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable tmp0x9e16 = m65098(m65096(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_copy anon237___ = this;
                int tmp0xba12 = 132;
                object[] tmp0xa012 = new object[3];
                tmp0xa012[0] = exp.cdr;
                tmp0xa012[1] = env;
                tmp0xa012[2] = globals;
                return tmp0x9e16.flatmap(
                    new GenericInternalFunction((DelayedCallInterface)anon237___, tmp0xba12, tmp0xa012)
                );
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a list of exactly one element, binding it with m65100 and filtering with m65102.
        /// No continuation is needed because there is no tail. Example: (x) is tested, while () and
        /// (x y) both fail.
        /// </summary>
        public Flowable m65094(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m65102(m65100(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard for a frame produced by m65100, using the test z165099. It keeps, drops or defers
        /// exactly as the other guards do, and defers under tag 131.
        /// </summary>
        public Flowable m65102(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable tmp0x9e08 = null;
                // The binding of m64708 from the matched frame is what z165099 reads through
                // env.adjoin.
                tmp0x9e08 = z165099(env.adjoin((Frame)matchresult), globals);
                if (tmp0x9e08 == KStream.theEmptyStream)
                    tmp0x9e08 = KStream.theEmptyStream;
                else if (tmp0x9e08.isSingletonStream())
                    if (tmp0x9e08 != Globals.FALSE)
                        tmp0x9e08 = matchresult;
                    else
                        tmp0x9e08 = KStream.theEmptyStream;
                else
                {
                    Flowable anon235___ = tmp0x9e08;
                    com_ms_dll_DllLib_copy anon236___ = this;
                    // Several test values are deferred per value under tag 131, carrying
                    // matchresult.
                    int tmp0xba04 = 131;
                    object[] tmp0xa004 = new object[1];
                    tmp0xa004[0] = matchresult;
                    tmp0x9e08 = anon235___.flatmap(
                        new GenericInternalFunction((DelayedCallInterface)anon236___, tmp0xba04, tmp0xa004)
                    );
                }

                return tmp0x9e08;
            }
        }
        /// <summary>
        /// Builds the same call as z165123. It reads m64708 as bound by m65100.
        /// </summary>
        public Flowable z165099(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds m64708 to the expression without a shape check. It feeds the guard m65102 used by
        /// m65094.
        /// </summary>
        public Flowable m65100(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
            return cframe;
        }
        /// <summary>
        /// Guard for a frame produced by m65096, using the test z165095. An empty test or a lone
        /// FALSE drops the match, any other single value keeps it, and several values are deferred.
        /// </summary>
        public Flowable m65098(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable tmp0x9df6 = null;
                // env.adjoin exposes the frame produced by m65096 to the lookups made by z165095.
                tmp0x9df6 = z165095(env.adjoin((Frame)matchresult), globals);
                if (tmp0x9df6 == KStream.theEmptyStream)
                    tmp0x9df6 = KStream.theEmptyStream;
                else if (tmp0x9df6.isSingletonStream())
                    if (tmp0x9df6 != Globals.FALSE)
                        tmp0x9df6 = matchresult;
                    else
                        tmp0x9df6 = KStream.theEmptyStream;
                else
                {
                    Flowable anon233___ = tmp0x9df6;
                    com_ms_dll_DllLib_copy anon234___ = this;
                    // The tag 130 selects this guard's continuation, and the array passes
                    // matchresult to it.
                    int tmp0xb9f8 = 130;
                    object[] tmp0x9ff8 = new object[1];
                    tmp0x9ff8[0] = matchresult;
                    tmp0x9df6 = anon233___.flatmap(
                        new GenericInternalFunction((DelayedCallInterface)anon234___, tmp0xb9f8, tmp0x9ff8)
                    );
                }

                return tmp0x9df6;
            }
        }
    }
}
