/*
 * Rewrites one expression by pattern matching. apply binds the call's arguments through
 * MUtils.mmpat, then matchAlternatives takes the head of the value bound to m33076 and tries three
 * alternatives in a fixed order. Each matcher takes the expression, the frame of bindings built so
 * far, the environment and globals, and returns either a frame or KStream.theEmptyStream to signal
 * failure. The first alternative accepts a z133097 call holding one two-argument m33092 call, the
 * second a bare m33104 call, and the third anything. A successful match adjoins its frame to the
 * environment, and that branch applies environment functions to lists built with
 * Compound.consFunc.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    /// <summary>
    /// Closure atom whose behavior comes from apply; the environment captured at construction is
    /// the one apply matches against.
    /// </summary>
    public class com_ms_directX_DirectDraw_getVerticalBlankStatus : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Hands the environment to ClosureAtom, which keeps it as base.env for later calls to
        /// apply.
        /// </summary>
        public com_ms_directX_DirectDraw_getVerticalBlankStatus(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        /// <summary>
        /// Entry point when the closure is called; the exp parameter is not used here, only args
        /// and globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // The match against m33076 yields the environment that matchAlternatives reads m33076
            // back from, so both places must use the same key.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, base.env);
            return this.matchAlternatives(env, globals);
        }
        
        /// <summary>
        /// Tries the alternatives in order and returns the result of the first that matches; if
        /// none matches, returns Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the bound value is inspected; every alternative below works on this
            // single expression.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable theframe = null;
            // cframe is passed by value, so a matcher that extends its own copy through addBinding
            // leaves this variable at PairFrame.nil for the next alternative.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Failure is detected by reference comparison with KStream.theEmptyStream, so every
            // matcher must return that exact object to signal a failed match.
            if ((theframe = this.matchFirstPattern(expr, cframe, env, globals)) != 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the match result is cast to a Frame and adjoined, which makes m33088
                // and z133089 visible to the lookups below.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)theframe.getHead())));
                // Applies m33098 to a two-element list: first z133099 applied to (m33100 applied
                // to the bound m33088 value, z135869), then z133101 applied to an empty list. For
                // example, with m33088 bound to x, the list is [z133099(m33100(x), z135869),
                // z133101()]. Each apply passes null as its exp argument.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(
                    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(
                        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(
                            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z135869)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                    .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                            .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else if ((theframe = this.matchSecondPattern(expr, cframe, env, globals)) != 
                        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The frame from the second pattern carries no bindings, because matchNoArgs
                // returns the frame it was given unchanged.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)theframe.getHead())));
                // Applies z133105 to a five-element list, built right to left with consFunc:
                // Globals.FALSE, m33106 applied to [z133107(), m33108()], the constant z135869,
                // z133109() and z133245(). Each inner call takes Compound.nil as its argument
                // list.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(
                            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                                .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                                    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                                        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                        .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z135869)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                                env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                                    .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)),
                                        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                                            .cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else if ((theframe = this.matchAnything(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != 
                        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Fallback for any head that neither pattern accepted.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)theframe.getHead())));
                // The fallback yields the empty list Compound.nil, not FALSE.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // Reached only if the result of matchAnything compares equal to
                // KStream.theEmptyStream.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Accepts any expression by returning the incoming frame untouched; expr, env and globals
        /// are ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Matches a call whose functor is m33104 and that has no arguments. For example, (m33104)
        /// succeeds, while (m33104 a) fails in matchNoArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the functor does not match. Otherwise
            // its result is treated as a Compound whose cdr holds the arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)))) != null)
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.matchNoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)exp)).cdr, cframe, env, globals));
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only on an empty argument list and adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchNoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reference comparison with Compound.nil, the same end-of-list test that
            // matchFirstPatternArgs uses.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Outer layer of the first pattern: the expression must be a z133097 call, and
        /// matchFirstPatternArgs checks its arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)))) != null)
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.matchFirstPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)exp)).cdr, cframe, env, globals));
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument. An empty list fails the first test, and a non-nil cdr
        /// (two or more arguments) fails the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: the args (y) pass because their cdr is nil; the args (y z) fail because
            // their cdr is (z).
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.matchInnerCall(exp.car, cframe, env, globals);
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second layer: the single argument must itself be an m33092 call, whose arguments go to
        /// bindInnerCallArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchInnerCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)))) != null)
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.bindInnerCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)exp)).cdr, cframe, env, globals));
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds exactly two inner arguments into the frame, the first to m33088 and the second to
        /// z133089, then returns the extended frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindInnerCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Any other count, such as one or three arguments, fails here. The whole first pattern
            // then fails, and matchAlternatives tries the second pattern.
            if (exp.Length() == 2)
            {
                // Each addBinding result is reassigned to cframe, so the second binding is added
                // on top of the first. The values are the argument expressions, only cast to
                // Flowable.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
