/*
 * Matches a call expression of a fixed shape and binds its parts by name. apply builds an
 * environment from the arguments with MUtils.mmpat and passes it to evaluate. evaluate takes the
 * expression bound to xxxx.z118155 and tries matchCall, which requires the functor xxxx.m18188.
 * matchTarget then requires the first argument to carry xxxx.m18176 with two parts. Each frame
 * that match yields goes through flatmap to call, which runs bindArguments on the three remaining
 * arguments, and only the first resulting frame extends the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_Ole32_StgOpenLayoutDocfile : ClosureAtom
    {
        public com_ms_win32_Ole32_StgOpenLayoutDocfile(Environment env ):
		base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bindings = null;
            // The whole argument list is matched under xxxx.z118155, and evaluate reads that same
            // symbol back from the returned environment, so the two must agree.
            bindings = (Environment) (MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 , (Sexp) args , (Environment)env));
            return this.evaluate(bindings , globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp expr = (Sexp) (((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead());
            Flowable f = null;
            Frame cframe = PairFrame.nil;
            if ((f=matchCall(expr, cframe , (Environment)env , (Globals)globals)) != KStream.theEmptyStream)
            {
                // Only the head frame of the match stream is adjoined, so any later alternative
                // frames are dropped; the result is whatever xxxx.m21628 resolves to in the
                // extended environment.
                env = (Environment) ((Environment)env).adjoin((Frame) f.getHead());
                return (Flowable) (((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21628));
            }
            else if ((f=matchDefault(expr, PairFrame.nil , (Environment)env , (Globals)globals)) != KStream.theEmptyStream)
            {
                env = (Environment) ((Environment)env).adjoin((Frame) f.getHead());
                return (Flowable) Compound.nil;
            }
            else return (Flowable) Globals.FALSE;
        }

        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // No test is made: the incoming frame is returned as is, whatever the expression.
            return cframe;
        }

        public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the expression lacks xxxx.m18188;
            // otherwise its cdr is the argument list.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp , (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
            return matchCallArguments(((Compound) exp).cdr , cframe , env , globals);
            else return KStream.theEmptyStream;
        }

        public Flowable matchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list cannot match, because the first argument is required as the
            // target.
            if (exp != Compound.nil)
            {
                Flowable f = null;
                f = matchTarget(exp.car , cframe , env , globals);
                {
                    com_ms_win32_Ole32_StgOpenLayoutDocfile self107 = this;
                    int i107 = (int) (0);
                    // The order of the remaining arguments, the environment and the globals must
                    // match the indices 0, 1 and 2 that call reads back.
                    Object[] init107 = (Object[]) (new object[]
                        {
                            exp.cdr ,
                            env ,
                            globals
                        });
                    // Label 0 makes call run bindArguments on each frame from the target match.
                    return f.flatmap( new GenericInternalFunction(self107 , i107 ,
                        init107));
                }
            }
            else return KStream.theEmptyStream;
        }

        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three arguments must follow the target. For (m18188 (m18176 a b) x y z), x
            // is bound to xxxx.m18740, y to xxxx.z118741 and z to xxxx.m18742; two or four
            // arguments give the empty stream.
            if (exp.Length() == (long) (3))
            {
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable matchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp , (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
            return bindTargetParts(((Compound) exp).cdr , cframe , env , globals);
            else return KStream.theEmptyStream;
        }

        public Flowable bindTargetParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The target needs exactly two parts, bound in order to xxxx.m18172 and xxxx.z118173;
            // any other count fails the whole match.
            if (exp.Length() == (long) (2))
            {
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public override Flowable call(int label, Object[] state,
            Sexp arg)
        {
            Flowable retVal_308 = null;
            int __label__308 = label;
            {
                // Any label other than 0 falls through and returns null; matchCallArguments only
                // passes 0.
                if (__label__308 == 0)
                {
                    switch (__label__308)
                    {
                        default:
                        case 0:
                            // arg is the frame from the target match, so the argument bindings are
                            // added on top of the target's bindings.
                            retVal_308 = bindArguments((Compound) state[(int) (0)] , (Frame) arg , (Environment) state[(int) (1)] , (Globals) state[(int) (2)]);
                            break;
                    }
                }
            }
            return retVal_308;
        }

    }
}
