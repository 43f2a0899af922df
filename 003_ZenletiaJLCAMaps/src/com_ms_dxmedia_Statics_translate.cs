/*
 * Implements a callable closure that treats the head of its bound argument like the subject of an
 * ordered list of pattern clauses. apply binds the incoming arguments under z166705, and z176741
 * reads that binding back and tries each clause matcher in turn, starting from an empty frame. The
 * first matcher that returns a non-empty stream has its first frame adjoined to the environment,
 * and that clause's body gives the result. Several clauses share one body, a call of m66784 with
 * no arguments. Matchers such as z176937 and z176929 first check the expression's functor and then
 * match its argument list; z176935 adds a guard that is evaluated in the extended environment.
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
    public partial class com_ms_dxmedia_Statics_translate : ClosureAtom
    {
        /// <summary>
        /// The captured environment is kept by the base ClosureAtom and is the env that apply
        /// extends with the argument bindings.
        /// </summary>
        public com_ms_dxmedia_Statics_translate(Environment env) : base(env) { }
        /// <summary>
        /// Entry point; exp is not used here. Only args feed the match, and the clause chain in
        /// z176741 computes the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newenv = null;
            // Matches args against the z166705 pattern in the closure's environment, producing the
            // environment that z176741 reads z166705 back from.
            newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
            return z176741(newenv, globals);
        }
        /// <summary>
        /// Runs the clauses in order and stops at the first that matches, so moving a clause
        /// changes which body wins when several patterns could match. Every matcher gets the same
        /// original env and a fresh PairFrame.nil, because env is reassigned only inside the branch
        /// that is taken.
        /// </summary>
        public Flowable z176741(Environment env, Globals globals)
        {
            // Only the head of the bound value is dispatched on; any further solutions in that
            // stream are ignored.
            Sexp sxp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Flowable resultadosControlFlujo = null;
            Frame cFrame = PairFrame.nil;
            // KStream.theEmptyStream is the failure signal for every matcher. Any other stream
            // counts as a match, and only its first frame is used.
            if ((resultadosControlFlujo = m76760(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the match frame makes the clause's pattern variables visible to the
                // body method, which looks them up by name in env.
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return z176761(env, globals);
            }
            else
                if ((resultadosControlFlujo = m76778(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                // Shared body for clauses whose pattern needs no further computation: m66784 is
                // looked up and applied to an empty argument list, and its stream is returned as
                // is.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else
                if ((resultadosControlFlujo = z176797(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return m76798(env, globals);
            }
            else
                if ((resultadosControlFlujo = z176815(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else
                if ((resultadosControlFlujo = z176829(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return m76830(env, globals);
            }
            else
                if ((resultadosControlFlujo = m76842(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else
                if ((resultadosControlFlujo = m76856(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return z176857(env, globals);
            }
            else
                if ((resultadosControlFlujo = z176869(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else
                if ((resultadosControlFlujo = m76878(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return z176879(env, globals);
            }
            else
                if ((resultadosControlFlujo = m76886(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else
                if ((resultadosControlFlujo = z176895(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return m76896(env, globals);
            }
            else
                if ((resultadosControlFlujo = z176903(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else
                if ((resultadosControlFlujo = m76912(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return z176913(env, globals);
            }
            else
                if ((resultadosControlFlujo = m76920(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else
                if ((resultadosControlFlujo = z176929(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return m76930(env, globals);
            }
            else
                if ((resultadosControlFlujo = z176937(sxp, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else
                if ((resultadosControlFlujo = m76938(sxp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Catch-all clause: m76938 returns the frame it is given, so this branch is taken
                // unless PairFrame.nil is itself the empty stream. It yields Compound.nil, which
                // leaves the Globals.FALSE fallback for that case alone.
                env = env.adjoin(((Frame)(resultadosControlFlujo.getHead())));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Pattern that accepts any expression and binds nothing, so it succeeds with the incoming
        /// frame unchanged.
        /// </summary>
        public Flowable m76938(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        /// <summary>
        /// Succeeds only when exp has functor z166783, then matches the remaining argument list;
        /// any other shape fails with the empty stream.
        /// </summary>
        public Flowable z176937(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
                return m76936(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument. Both an empty list and a list with two or more elements
        /// fail before any binding is made.
        /// </summary>
        public Flowable m76936(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z176935(z176933(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies a guard to a successful match. An empty match short-circuits without evaluating
        /// the guard. Otherwise the guard runs with the match frame adjoined, so it can see
        /// z166743.
        /// </summary>
        public Flowable z176935(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable results = null;
                results = m76932(env.adjoin(((Frame)matchresult)), globals);
                // A single guard result other than Globals.FALSE keeps the original match frame as
                // the result, and a single Globals.FALSE rejects the match. A stream with several
                // results is flat-mapped through GenericInternalFunction 46's sibling 47, with
                // matchresult captured.
                if (results == KStream.theEmptyStream)
                    results = KStream.theEmptyStream;
                else if (results.isSingletonStream())
                    if (results != Globals.FALSE)
                        results = matchresult;
                    else
                        results = KStream.theEmptyStream;
                else results = results.flatmap(new GenericInternalFunction(this, 47, new object[] { matchresult }));
                return results;
            }
        }
        /// <summary>
        /// Guard expression: calls m66744 with two arguments, the value bound to z166743 and the
        /// result of applying z166745 to the one constant m71362. The lists are built right to left
        /// by cross with Compound.consFunc.
        /// </summary>
        public Flowable m76932(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Variable pattern: it binds z166743 to the whole expression and returns the extended
        /// frame, so it never fails on its own; rejection comes only from the guard in z176935.
        /// </summary>
        public Flowable z176933(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, ((Flowable)exp)));
            return cframe;
        }
        /// <summary>
        /// Body of the z176929 clause. It runs two side calls, then builds the return value from
        /// variables bound by that clause's match.
        /// </summary>
        public Flowable m76930(Environment env, Globals globals)
        {
            // m66816 is applied to the value of z166817 and forced with forceAllSolutions; its
            // result is discarded, so the call runs before the return expression is evaluated.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Same pattern for z171483 applied to z166775. It comes after the previous call and
            // before the return value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The first argument of m66766 starts from z166821 called with no arguments, passed to
            // m66732. z166731 is then applied three times, pairing the running value with m66822,
            // then z166823, then z176931 in that order. The second argument is m66768 applied to
            // z166795 of the z166743 binding.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, ((Flowable)Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, ((Flowable)Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z176931).cross(Compound.consFunc, ((Flowable)Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Succeeds only when exp has functor m66754; its argument list then goes to m76928, and
        /// every other shape fails.
        /// </summary>
        public Flowable z176929(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return m76928(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one argument. The first is matched by z176923, and each frame that yields
        /// is flat-mapped through GenericInternalFunction 46, together with the remaining
        /// arguments, env and globals.
        /// </summary>
        public Flowable m76928(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return z176923(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 46, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape as m76936: a list of exactly one element is matched by z176925, and that
        /// result goes to z176927. Empty or longer lists fail with the empty stream.
        /// </summary>
        public Flowable z176921(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z176927(z176925(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
    } // End class
}
