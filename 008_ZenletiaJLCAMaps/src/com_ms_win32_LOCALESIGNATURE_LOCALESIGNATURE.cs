/*
 * Acts as a Kablok closure that recognises one expression form: the functor xxxx.z112789 with
 * exactly one operand. apply binds the call's arguments under xxxx.m12756 and passes the new
 * environment to evaluate. evaluate tests the first argument with matchPattern, which hands off to
 * bindArgument. On a match, the operand's binding is adjoined to the environment and buildResult
 * composes several looked-up functions into the returned value. Otherwise the matchAny fallback
 * yields Compound.nil, and Globals.FALSE is returned only if that fallback also reports the empty
 * stream.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
    
    public class com_ms_win32_LOCALESIGNATURE_LOCALESIGNATURE : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_LOCALESIGNATURE_LOCALESIGNATURE(Environment env)
            : base(env)
        {
        }
        
        // Inline: definition apply to 
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment __0AFCFB8CE_5E61_11D6_8A2F_0060B0F4DD44_env = null;
            // MUtils.mmpat returns a fresh environment with the argument list bound to
            // xxxx.m12756, and evaluate reads that same symbol back, so the two must stay in step.
            __0AFCFB8CE_5E61_11D6_8A2F_0060B0F4DD44_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return evaluate(__0AFCFB8CE_5E61_11D6_8A2F_0060B0F4DD44_env, globals);
        } // end Method: apply
        
        public Flowable evaluate(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched, so any further arguments have no effect
            // on which branch runs.
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable match = null;
            // Matching starts from the empty frame, so the only bindings that reach the
            // environment are the ones bindArgument adds.
            Frame frame = PairFrame.nil;
            // Failure is signalled by returning the KStream.theEmptyStream instance, compared by
            // reference; any other result is treated as a frame.
            if ((match = matchPattern(argument, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining layers the match frame over the closure's environment, so buildResult
                // can look up xxxx.m12774 as well as the functions it calls.
                env = env.adjoin((Frame)match.getHead());
                return buildResult(env, globals);
            }
            else if ((match = matchAny(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // matchAny returns the frame it was given, so this branch depends only on
                // PairFrame.nil differing from the empty stream, and it produces Compound.nil.
                env = env.adjoin((Frame)match.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        } // end Method: evaluate

        // Inline: Definition of matchAny/4
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any expression and adds no bindings.
            return (cframe);
        }// end Inline: Method: matchAny

        // Inline: Definition of buildResult/2
        public Flowable buildResult(Environment env, Globals globals)
        {
            // Calls the function bound to xxxx.z112761 with a one-element list holding the value
            // of xxxx.m12920; forceAllSolutions drains every solution, the result is discarded,
            // and this runs before the value below is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12920).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Read inside out: xxxx.z112765 is called with no arguments and its result is wrapped
            // for xxxx.m12764; that result and the constant xxxxx.z112921 form the two arguments
            // to xxxx.z112763; that result and a no-argument call of xxxx.z112793 go to
            // xxxx.m12792; finally xxxx.z112791 is applied to a one-element list of that.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z112921).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
        }// end Inline: Method: buildResult

        // Inline: Definition of matchPattern/5
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless exp carries the functor xxxx.z112789;
            // when it matches, the cdr of the result is the operand list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)
                return bindArgument(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }// end Inline: Method: matchPattern

        // Inline: Definition of bindArgument/5
        public Flowable bindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This requires exactly one operand: an empty list fails the first test and two or
            // more operands fail the second, so only a single operand a gets bound.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The frame returned by addBinding, now holding xxxx.m12774 bound to the operand,
                // is the value evaluate adjoins.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                return (cframe);
            }
            else return KStream.theEmptyStream;
        }// end Inline: Method: bindArgument
    } // end Class: com_ms_win32_LOCALESIGNATURE_LOCALESIGNATURE
}
