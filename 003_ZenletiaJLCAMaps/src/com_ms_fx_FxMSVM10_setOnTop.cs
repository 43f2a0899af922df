/*
 * Dispatches on the shape of the single argument bound to Symbols.m8 by trying two structural
 * patterns in order and running the closure tied to the first one that matches. Evaluate tries
 * MatchFirstAlternative, then MatchSecondAlternative, then MatchDefault, and stops at the first
 * result that is not KStream.theEmptyStream. The winning Frame of bindings is adjoined to the
 * environment so that the called closure can see the bound names. The first pattern is matched in
 * two stages: flatmap links them, and call resumes the second stage.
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
    public class com_ms_fx_FxMSVM10_setOnTop : ClosureAtom
    {

        public com_ms_fx_FxMSVM10_setOnTop(Environment env)
            : base(env)
        {
        }

        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            //the formal arguments
            Environment formalContext = null;
            // MUtils.mmpat matches the argument list against Symbols.m8 in the captured env, and
            // Evaluate reads m8 back from the environment it returns, so both steps must use the
            // same symbol.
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

            // First pattern: a z131 compound whose first argument is a two-item m24 compound,
            // followed by exactly two more items. Any mismatch gives the empty stream and control
            // falls through to the second pattern.
            if ((alternative1 = MatchFirstAlternative(this0, cframe, env, globals)) != KStream.theEmptyStream)
            //this is an alternative
            {
                // The head of the match result is cast to the frame holding m20, z121, z125 and
                // m26. The m12 closure is looked up in the extended environment and applied with
                // an empty argument list.
                env = env.adjoin((Frame) ((Flowable) alternative1).getHead());
                return env.lookupVariable(Symbols.m12).apply(Compound.nil, null, globals);

            }

            // Second pattern: an m34 compound with exactly two arguments. On a match, the closure
            // bound to z135 is applied with no arguments.
            alternative1 = MatchSecondAlternative(this0, cframe, env, globals);
            if(alternative1 != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) ((Flowable) alternative1).getHead());
                return env.lookupVariable(Symbols.z135).apply(Compound.nil, null, globals);

            }

            // MatchDefault returns the frame it is given, here PairFrame.nil. A match yields
            // Compound.nil, and Globals.FALSE is returned only if that frame is the empty stream.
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

         public Flowable MatchDefault(Sexp/*@pure@*/  expr,  Frame cframe,  Environment env,  Globals globals)
        {
                return (cframe);

        }

        public Flowable MatchSecondAlternative(Sexp/*@pure@*/  exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m34)) != null)
            return MatchSecondArguments(((Compound) exp).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }

          public Flowable MatchSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For example, (m34 a b) binds z125=a and m26=b,
            // while one or three arguments give the empty stream.
            if (((Compound) exp).Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(Symbols.z125, ((Flowable) exp.car)));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(Symbols.m26, ((Flowable) exp.car)));
                    exp = exp.cdr;
                    return (cframe);
                }
                else return KStream.theEmptyStream;

        }

        public Flowable MatchFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z131)) != null)
            return MatchFirstArguments(((Compound) exp).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;

        }

        public Flowable MatchFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list cannot hold the inner m24 compound, so it fails at once.
            // Otherwise each frame from MatchInnerFunctor goes through flatmap to call with label
            // 0, carrying the remaining arguments, env and globals in that order.
            if (!ReferenceEquals(((Compound) exp), Compound.nil))
                return ((Flowable) MatchInnerFunctor(((Sexp)((Compound) exp).car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { ((Compound) exp).cdr, env, globals })));
            else return KStream.theEmptyStream;
        }

        public Flowable MatchRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This applies the same two-item rule to what follows the inner compound. For (z131
            // (m24 a b) c d), the inner frame m20=a, z121=b gains z125=c and m26=d.
            if (((Compound) exp).Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z125, ((Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m26, ((Flowable) exp.car)));
                exp = exp.cdr;
                return (cframe);
            }

            else return KStream.theEmptyStream;

        }

        public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m24)) != null)
            return MatchInnerArguments(((Compound) exp).cdr, cframe, env, globals);
            else
            return KStream.theEmptyStream;
        }

        public Flowable MatchInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Compound) exp).Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(Symbols.m20, ((Flowable) exp.car)));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(Symbols.z121, ((Flowable) exp.car)));
                    exp = exp.cdr;
                    return (cframe);
                }
            else return KStream.theEmptyStream;
        }

        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
            /* No initialization needed*/        
            Flowable result = null;

            int selector = label;
            // Only MatchFirstArguments registers a continuation, and it uses label 0. state must
            // hold the remaining arguments, env and globals at indexes 0, 1 and 2, and any other
            // label returns null.
            if (selector == 0)
            {
                result = MatchRemainingArguments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
            }

            return result;
        }
    }
}
