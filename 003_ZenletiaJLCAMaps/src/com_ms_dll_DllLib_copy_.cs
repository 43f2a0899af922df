/*
 * Pattern-matching routines for a rule runtime: each method takes an expression, a frame of
 * bindings being built, an environment and globals, and returns a Flowable of frames, where
 * KStream.theEmptyStream means no match. Binding methods add one variable binding to the frame and
 * return that frame. Guard methods adjoin the frame to the environment, call the function bound to
 * xxxx.z164689 on the bound value plus a second computed argument, and keep or drop the frame
 * depending on whether the answer is Globals.FALSE. List walkers require a non-nil list, match its
 * first element with a bind-then-guard pair, and pass the tail to a numbered
 * GenericInternalFunction continuation through flatmap; the one-element variants instead require
 * the tail to be nil. z164853 runs a functor check before matching the argument list.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;

    public partial class com_ms_dll_DllLib_copy : ClosureAtom
    {
        /// <summary>
        /// Matches the first element of a non-empty list by binding it to xxxx.z164703 (m64866),
        /// then filtering that frame with the guard in m64868. The tail is handed to continuation
        /// 57 for each frame that survives. Binding must come first because the guard reads the
        /// variable through the frame it is given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164859(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // nil means nothing is left to match, so this step fails outright instead of
            // succeeding on an empty list.
            if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // m64866 returns the extended frame itself, and m64868 accepts it as a Flowable;
                // ms is either empty, that frame, or the frames produced for a multi-valued guard.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ms = this.m64868(this.m64866(exp.car, cframe, env, globals), env, globals);
                // exp.cdr, env and globals travel in the argument array so continuation 57 can
                // keep matching the remaining elements against each frame ms yields; when ms is
                // empty, no frame reaches the continuation.
                return ms.flatmap( new GenericInternalFunction(this, 57, new Object[]{ exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a list of exactly one element. For example, (a) binds a to xxxx.m64708 and
        /// runs the guard in m64872, while () or (a b) both give the empty stream. No continuation
        /// is used because no tail remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64864(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.m64872(this.m64870(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Filters a candidate frame with the guard computed by z164869. The result is the frame
        /// unchanged, the empty stream, or a stream built by continuation 56 when the guard yields
        /// more than one value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64872(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A step that has already failed short-circuits here, so the guard never runs without
            // its binding.
            if ((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The Flowable is cast back to a Frame and adjoined to env so that the guard's lookup
            // of xxxx.m64708 resolves to the value bound by m64870.
            result = this.z164869(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            // A guard that produces no values rejects the frame.
            if ((result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // A single guard value acts as a boolean. Anything other than the Globals.FALSE
                // object, compared by reference, keeps the original frame. For example, a true
                // answer returns matchresult unchanged, and FALSE returns the empty stream.
                if (result.isSingletonStream())
                {
                    if ((result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // A guard yielding more than one value is not decided here. Each value goes to
                    // continuation 56, which carries matchresult in its argument array.
                    result = result.flatmap( new GenericInternalFunction(this, 56, new Object[]{ matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Guard for the xxxx.m64708 binding. It looks up the function bound to xxxx.z164689 and
        /// applies it to a two-element list built with cross and consFunc. The first element is the
        /// current value of xxxx.m64708; the second is the result of calling the xxxx.z164697
        /// function on nil. For example, if m64708 holds v and z164697 returns r, the call receives
        /// (v r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164869(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds xxxx.m64708 to exp in the current frame and returns the frame that addBinding
        /// produces; that frame is the one-frame input for the guard step, so callers must use the
        /// return value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64870(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
            return cframe;
        }

        /// <summary>
        /// Same filter shape as m64872, but driven by z164865, which guards the xxxx.z164703
        /// binding made by m64866. Non-singleton guard output goes to continuation 55 with
        /// matchresult attached.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64868(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Adjoining the frame is what makes xxxx.z164703 visible to z164865's lookups.
            result = this.z164865(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if ((result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // A single value other than Globals.FALSE keeps the frame; Globals.FALSE drops it.
                if (result.isSingletonStream())
                {
                    if ((result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap( new GenericInternalFunction(this, 55, new Object[]{ matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the argument list (value of xxxx.z164703, result of the xxxx.z164697 function on
        /// nil) and applies the xxxx.z164689 function to it. This differs from z164869 only in
        /// which bound variable supplies the first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164865(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Records exp under xxxx.z164703 in the frame and returns the extended frame for m64868 to
        /// test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64866(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for the xxxx.m64558 binding, using m64860 as the test. A single non-FALSE
        /// answer keeps matchresult; multi-valued answers go to continuation 54.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164863(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The frame is adjoined so that m64860 reads the xxxx.m64558 value bound by z164861.
            result = this.m64860(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if ((result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Only a singleton answer is compared with Globals.FALSE; several answers are
                // passed on unresolved.
                if (result.isSingletonStream())
                {
                    if ((result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap( new GenericInternalFunction(this, 54, new Object[]{ matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Applies the xxxx.z164689 function to (value of xxxx.m64558, result of xxxx.z164697 on
        /// nil), following the same two-element pattern as the other simple guards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64860(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds xxxx.m64558 to exp in the frame and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164861(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
            return cframe;
        }

        /// <summary>
        /// Guard filter for the xxxx.z164557 binding, evaluated by z164855. A rejected or empty
        /// guard gives the empty stream; multi-valued answers go to continuation 53 together with
        /// matchresult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64858(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Adjoining the frame lets z164855 read xxxx.z164557 as bound by m64856.
            result = this.z164855(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if ((result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // A single non-FALSE answer returns the candidate frame itself, not the guard's
                // value.
                if (result.isSingletonStream())
                {
                    if ((result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap( new GenericInternalFunction(this, 53, new Object[]{ matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the other guards, the second argument is itself a nested call. The xxxx.m64690
        /// function is applied to the list (result of xxxx.z164697 on nil, constant xxxxx.m392).
        /// Its result is paired with the xxxx.z164557 value and passed to the xxxx.z164689
        /// function. Traced: if z164697 returns r and m64690 returns s, the final call receives (v
        /// s), where v is the bound z164557 value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164855(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds xxxx.z164557 to exp in the frame and returns the extended frame for m64858.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64856(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
            return cframe;
        }

        /// <summary>
        /// Entry for a compound form. The expression is checked against xxxx.z164561 by
        /// wfeFunctorCheckExpression, and a non-null return means the check passed. Everything
        /// after the first element of the returned compound is then matched as an argument list by
        /// m64852; a null return yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164853(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is overwritten with the helper's return value, so the cast and cdr below act on
            // that value rather than the original argument.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561))!=null))
            {
                return this.m64852(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument with m64832, which produces the frames directly with no
        /// separate guard filter at this point. The tail then goes to continuation 52 for each
        /// resulting frame; an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64852(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ms = this.m64832(exp.car, cframe, env, globals);
                return ms.flatmap( new GenericInternalFunction(this, 52, new Object[]{ exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// List step that binds the first element via z164835 and filters it with z164837. The tail
        /// is passed on to continuation 51 along with env and globals; an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64830(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ms = this.z164837(this.z164835(exp.car, cframe, env, globals), env, globals);
                return ms.flatmap( new GenericInternalFunction(this, 51, new Object[]{ exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// List step that binds the first element via m64840 and filters it with m64842, then
        /// continues with continuation 50 on the tail. It has the same fail-on-nil rule as the
        /// other walkers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164833(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ms = this.m64842(this.m64840(exp.car, cframe, env, globals), env, globals);
                return ms.flatmap( new GenericInternalFunction(this, 50, new Object[]{ exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// List step built from z164845 (bind) and z164847 (guard), continuing with continuation 49
        /// on the tail. Bind-then-guard order matters because the guard looks the new binding up
        /// through the adjoined frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64838(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ms = this.z164847(this.z164845(exp.car, cframe, env, globals), env, globals);
                return ms.flatmap( new GenericInternalFunction(this, 49, new Object[]{ exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Final one-element step: the list must hold exactly one item, which is bound to
        /// xxxx.m64708 by z164849 and tested by z164851. For example, (x) can match, but () and (x
        /// y) cannot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164843(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.z164851(this.z164849(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Guard filter using m64848. A single non-FALSE answer keeps matchresult; multi-valued
        /// answers go to continuation 48, which carries matchresult in its argument array.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164851(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The frame from z164849 is adjoined so that m64848 sees its xxxx.m64708 binding.
            result = this.m64848(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if ((result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The comparison with Globals.FALSE is by reference, so only that exact object
                // rejects the frame.
                if (result.isSingletonStream())
                {
                    if ((result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap( new GenericInternalFunction(this, 48, new Object[]{ matchresult}));
                }
            }
            return result;
        }

        /// <summary>
        /// Computes the same expression as z164869: the xxxx.z164689 function applied to (value of
        /// xxxx.m64708, result of xxxx.z164697 on nil).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64848(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds xxxx.m64708 to exp and returns the extended frame, as m64870 does, so the caller
        /// receives a one-frame Flowable for z164851.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164849(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
            return cframe;
        }
    }
}
