/*
 * Recognises a call with a two-part target and five further arguments, and returns the value named
 * xxxx.m21628 once those pieces are bound. Control runs from apply to evaluate to matchCall, which
 * checks for xxxx.m18188 and hands the first argument to matchTarget. The frames from that match
 * are threaded by flatmap into call, and from there into bindArguments, which names the rest. The
 * same Environment and Globals are passed along the whole chain, and only the first frame found is
 * kept.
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
    public class com_ms_win32_Ole32_StgOpenStorage : ClosureAtom
    {
        public com_ms_win32_Ole32_StgOpenStorage(Environment env ):
		base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bindings = null;
            // The args are bound under xxxx.z118155, the symbol evaluate looks up next.
            bindings = (Environment) (MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 , (Sexp) args , (Environment)env));
            return this.evaluate(bindings , globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp expr = (Sexp) (((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead());
            Flowable f = null;
            Frame cframe = PairFrame.nil;
            // Matching starts from PairFrame.nil, and every mismatch in the chain reports
            // KStream.theEmptyStream, which is what this test checks.
            if ((f=matchCall(expr, cframe , (Environment)env , (Globals)globals)) != KStream.theEmptyStream)
            {
                // The lookup of xxxx.m21628 below is done in the environment extended with this
                // single head frame.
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
            return cframe;
        }

        public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp , (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
            return matchCallArguments(((Compound) exp).cdr , cframe , env , globals);
            else return KStream.theEmptyStream;
        }

        public Flowable matchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // With no arguments there is no target to match.
            if (exp != Compound.nil)
            {
                Flowable f = null;
                f = matchTarget(exp.car , cframe , env , globals);
                {
                    com_ms_win32_Ole32_StgOpenStorage self108 = this;
                    int i108 = (int) (0);
                    // Captured state for the continuation: index 0 holds the arguments after the
                    // target, index 1 the environment and index 2 the globals.
                    Object[] init108 = (Object[]) (new object[]
                        {
                            exp.cdr ,
                            env ,
                            globals
                        });
                    return f.flatmap( new GenericInternalFunction(self108 , i108 ,
                        init108));
                }
            }
            else return KStream.theEmptyStream;
        }

        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Five arguments must follow the target, so the whole call has six. They are bound in
            // order to xxxx.m18740, xxxx.z118741, xxxx.m18742, xxxx.z118743 and xxxx.m18744; with
            // four or six arguments the empty stream is returned for this target frame.
            if (exp.Length() == (long) (5))
            {
                // Each addBinding result replaces cframe while exp steps one cell down, so the nth
                // binding takes the nth argument.
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                cframe = (Frame) (cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744 , (Flowable) exp.car)));
                exp = (Compound) (exp.cdr);
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable matchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first call argument must carry the functor xxxx.m18176; otherwise the empty
            // stream ends the match.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp , (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
            return bindTargetParts(((Compound) exp).cdr , cframe , env , globals);
            else return KStream.theEmptyStream;
        }

        public Flowable bindTargetParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Both target parts are required: xxxx.m18172 gets the first and xxxx.z118173 the
            // second.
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
            Flowable retVal_309 = null;
            int __label__309 = label;
            {
                // Only label 0 is handled; the default case maps to it too, but any other label
                // has already been filtered out and gives null.
                if (__label__309 == 0)
                {
                    switch (__label__309)
                    {
                        default:
                        case 0:
                            // The state elements are cast back in the order matchCallArguments
                            // stored them, with arg as the frame to extend.
                            retVal_309 = bindArguments((Compound) state[(int) (0)] , (Frame) arg , (Environment) state[(int) (1)] , (Globals) state[(int) (2)]);
                            break;
                    }
                }
            }
            return retVal_309;
        }

    }

}
