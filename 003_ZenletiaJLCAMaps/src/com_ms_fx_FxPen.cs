/*
 * Binds the single argument to Symbols.m8, then applies the closure bound to Symbols.z11823 to an
 * argument list built from Literals.m1824. Evaluate tries MatchFirstAlternative and then
 * MatchDefault, and both return the frame they are given without looking at the argument.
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
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_fx_FxPen : ClosureAtom
    {

        public com_ms_fx_FxPen(Environment env)
            : base(env)
        {
        }

        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            //the formal arguments
            Environment formalContext = null;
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

            // The first branch is taken unless PairFrame.nil, which MatchFirstAlternative returns
            // unchanged, equals the empty stream.
            if ((alternative1 = MatchFirstAlternative(this0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            //this is an alternative
            {
                env = env.adjoin((Frame) ((Flowable) alternative1).getHead());
                // The argument list is formed by cross over Literals.m1824 with Compound.consFunc
                // and Compound.nil. apply receives null for its expression parameter.
                return env.lookupVariable(Symbols.z11823).apply(((Sexp) Literals.m1824).cross(Compound.consFunc, Compound.nil), null, globals);

            }

            // Reached only when the first matcher returned the empty stream. A default match
            // yields Compound.nil; otherwise the result is Globals.FALSE.
            alternative1 = MatchDefault(this0, PairFrame.nil, env, globals);
            if(alternative1 != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) ((Flowable) alternative1).getHead());
            return Compound.nil;
            } 
            else
            {
                return Globals.FALSE;
            }


        }

         public Flowable MatchDefault(Sexp/*@pure@*/  expr, Frame cframe, Environment env, Globals globals)
        {
                return (cframe);

        }

        /// <summary>
        /// Matches any expression by returning the incoming frame, which the caller sets to
        /// PairFrame.nil.
        /// </summary>
        public Flowable MatchFirstAlternative(Sexp/*@pure@*/  expr, Frame cframe, Environment env, Globals globals)
        {
                return (cframe);

        }
    }
}
