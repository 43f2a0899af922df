/*
 * Acts as a Kablok closure for expressions with the functor xxxx.z112777 followed by exactly two
 * operands. apply binds the incoming arguments under xxxx.m12756. evaluate then matches the first
 * argument, adjoins the two operand bindings and calls buildResult. An expression that does not
 * fit falls back to matchAny, which gives Compound.nil, or Globals.FALSE if that fallback reports
 * the empty stream. The flow matches lsCsbDefault, but buildResult here passes the constant
 * xxxxx.m12950.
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
    
    public class com_ms_win32_LOCALESIGNATURE_lsCsbSupported : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_LOCALESIGNATURE_lsCsbSupported(Environment env)
            : base(env)
        {
        }
        
        // Inline: definition apply to 
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment __0aFD10F44_5E61_11D6_8A2F_0060B0F4DD44_env = null;
            // The returned environment carries the argument list under xxxx.m12756, which evaluate
            // reads back.
            __0aFD10F44_5E61_11D6_8A2F_0060B0F4DD44_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return evaluate(__0aFD10F44_5E61_11D6_8A2F_0060B0F4DD44_env, globals);
        } // end Method: apply
        
        public Flowable evaluate(Environment env, Globals globals)
        {
            // getHead picks the first argument; nothing after it is matched.
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            // Matching starts from PairFrame.nil, and a result that is not the empty-stream
            // instance is the frame of operand bindings.
            if ((match = matchPattern(argument, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Layering this frame over the environment is what lets buildResult find the first
                // operand under xxxx.z112773.
                env = env.adjoin((Frame)match.getHead());
                return buildResult(env, globals);
            }
            else if ((match = matchAny(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback branch: matchAny returns its input frame, and this closure then yields
                // Compound.nil.
                env = env.adjoin((Frame)match.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        } // end Method: evaluate

        // Inline: Definition of matchAny/4
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Matches anything and returns the given frame untouched.
            return (cframe);
        }// end Inline: Method: matchAny

        // Inline: Definition of buildResult/2
        public Flowable buildResult(Environment env, Globals globals)
        {
            // This call is made only for its effects: the function bound to xxxx.z112761 gets a
            // one-element list of the value of xxxx.m12920, and forceAllSolutions evaluates all of
            // its solutions before the result is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12920).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // The first operand goes to xxxx.z112779 as a one-element list. That result, followed
            // by the constant xxxxx.m12950, is passed to xxxx.z112763, and its result is returned.
            // For operands a and b, this gives z112763(z112779(a), m12950).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m12950).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }// end Inline: Method: buildResult

        // Inline: Definition of matchPattern/5
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when the functor is not xxxx.z112777, and in
            // that case no bindings are attempted.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
                return bindArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }// end Inline: Method: matchPattern

        // Inline: Definition of bindArguments/5
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length() must be exactly 2, so one operand, three operands or none all give the
            // empty stream.
            if (exp.Length()==2)
            {
                // The operands are bound in order: the car goes to xxxx.z112773, and after
                // advancing to the cdr, the next car goes to xxxx.m12774.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return (cframe);
            }
            else return KStream.theEmptyStream;
        }// end Inline: Method: bindArguments
    } // end Class: com_ms_win32_LOCALESIGNATURE_lsCsbSupported
}
