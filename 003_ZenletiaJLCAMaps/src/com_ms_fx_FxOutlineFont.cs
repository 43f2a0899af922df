/*
 * Binds the single argument to Symbols.m8, then returns the value bound to Symbols.z11815 without
 * calling it. Evaluate tries MatchFirstAlternative and then MatchDefault, and both hand back the
 * frame they receive without inspecting the argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA;
using Zenletia.JLCA.Maps;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_fx_FxOutlineFont : ClosureAtom
    {

        public com_ms_fx_FxOutlineFont(Environment env)
            : base(env)
        {
        }

        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            //the formal arguments
            Environment formalContext = null;
            // mmpat binds the argument list to m8 in the captured env. Evaluate then reads m8 from
            // the environment it returns.
            formalContext = MUtils.mmpat(Symbols.m8, ((Sexp) args), env);
            return Evaluate(formalContext, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            //find the value of argument this0
            Sexp this0 = env.lookupVariable(Symbols.m8).getHead();

            Flowable alternative1 = null;

            //the cframe to be used
            Frame cframe = PairFrame.nil;

            // MatchFirstAlternative returns PairFrame.nil unchanged, so this branch is taken
            // unless that frame compares equal to the empty stream. The later branches are reached
            // only in that case.
            if ((alternative1 = MatchFirstAlternative(this0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            //this is an alternative
            {
                env = env.adjoin((Frame) ((Flowable) alternative1).getHead());
                // Unlike the other branches, the looked-up value is returned as it is rather than
                // applied.
                return env.lookupVariable(Symbols.z11815);

            }
            else if((alternative1 = MatchDefault(this0, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
            {
                env = env.adjoin((Frame) ((Flowable) alternative1).getHead());
                return Compound.nil;
            } else 
            {
                // FALSE is returned when even the default matcher produced the empty stream.
                return Globals.FALSE;
            }
        }

         public Flowable MatchDefault(Sexp/*@pure@*/  expr,  Frame cframe,  Environment env,  Globals globals)
        {
                return (cframe);

        }

        /// <summary>
        /// Accepts any expression and simply returns the frame passed in.
        /// </summary>
        public Flowable MatchFirstAlternative(Sexp/*@pure@*/  expr,  Frame cframe,  Environment env,  Globals globals)
        {
                return (cframe);

        }
    }
}
