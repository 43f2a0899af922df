/*
 * Implements a callable closure that matches its first argument and, on a match, builds its result
 * by nesting calls to functions looked up in the environment. apply binds the arguments. Evaluate
 * then tries MatchPattern and after that MatchDefault, and only a successful MatchPattern reaches
 * ApplyRule. MatchPattern accepts an expression with functor z112789 and exactly one argument.
 * BindArg binds that argument to m12774 in a frame, which Evaluate adjoins to the environment
 * before ApplyRule runs.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public class com_ms_win32_LOCALE_ENUMPROC_LOCALE_ENUMPROC : ClosureAtom
    {
        
        public com_ms_win32_LOCALE_ENUMPROC_LOCALE_ENUMPROC(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// exp is not used. MUtils.mmpat binds args under m12756 in an environment built from the
        /// captured this.env, so Evaluate can read them back by that name.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1 = null;
            env1 = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return this.Evaluate(env1, globals);
        }
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable exp = null;
            Frame cframe = PairFrame.nil;
            // Only the head of the value bound under m12756 is matched. MatchPattern signals
            // failure with KStream.theEmptyStream; on success the head of its result is the frame
            // of bindings, which is adjoined so ApplyRule can see m12774.
            if ((exp = this.MatchPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(exp.getHead())));
                return this.ApplyRule(env, globals);
            }
            else if ((exp = this.MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchDefault returns the frame it is given, here PairFrame.nil, so this fallback
                // adds no bindings and the call yields Compound.nil. Globals.FALSE is reached only
                // if that frame equals the empty stream.
                env = env.adjoin(((Frame)(exp.getHead())));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts any expression: it ignores expr and returns cframe unchanged.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Each argument list is built with cross(Compound.consFunc, ...), consing every value onto
        /// the next and ending in Compound.nil. The first statement applies the function under
        /// z112761 to the value of m12874 and forces all of its solutions; the result is discarded.
        /// Because this statement comes first, it runs before any part of the returned value is
        /// built.
        /// </summary>
        public Flowable ApplyRule(Environment env, Globals globals)
        {
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12874).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The returned value has the shape z112791(m12792(z112763(m12764(z112765()), m12898),
            // z112793(z112763(z112791(m12792(z112763(m12764(z112765()), z112875), z112793())),
            // z11917)))). Here the xxxxx fields are constants and the xxxx names are functions
            // looked up in env. C# evaluates arguments innermost first and left to right, so
            // z112765 runs twice, and the branch ending in m12898 is built before the one ending
            // in z112875.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m12898)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z112875)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        
        /// <summary>
        /// The match fails with KStream.theEmptyStream unless wfeFunctorCheckExpression returns
        /// non-null for functor z112789. The cdr of the result, its argument list, goes to BindArg.
        /// </summary>
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
                return this.BindArg(((Compound)(exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one argument is required; an empty list or a list of two or more fails. For
        /// z112789(a), m12774 is bound to a in a frame extended from cframe, and that frame is
        /// returned as the only solution.
        /// </summary>
        public Flowable BindArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)(exp.car))));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
