/*
 * Acts as a Kablok closure for expressions with the functor xxxx.z112777 and exactly two operands.
 * apply binds the call's arguments under xxxx.m12756, and evaluate matches the first of them
 * through matchPattern and bindArguments. A match adjoins bindings for both operands, and then
 * buildResult runs. A mismatch falls back to matchAny and yields Compound.nil, or Globals.FALSE if
 * the fallback reports the empty stream. The lsCsbSupported closure has the same shape, but its
 * buildResult passes a different constant.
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
    
    public class com_ms_win32_LOCALESIGNATURE_lsCsbDefault : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_LOCALESIGNATURE_lsCsbDefault(Environment env)
            : base(env)
        {
        }
        
        // Inline: definition apply to 
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment __0C30F840_5E61_11D6_8A2F_0060B0F4DD44_env = null;
            // mmpat binds the whole argument list to xxxx.m12756, which is the symbol evaluate
            // looks up; changing one without the other breaks the lookup.
            __0C30F840_5E61_11D6_8A2F_0060B0F4DD44_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return evaluate(__0C30F840_5E61_11D6_8A2F_0060B0F4DD44_env, globals);
        } // end Method: apply
        
        public Flowable evaluate(Environment env, Globals globals)
        {
            // Only the first element of the bound arguments is tested against the pattern.
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            // The empty-stream instance means no match; any other value is used as the binding
            // frame.
            if ((match = matchPattern(argument, frame, env, globals)) != KStream.theEmptyStream)
            {
                // The adjoined frame makes xxxx.z112773 resolvable when buildResult runs.
                env = env.adjoin((Frame)match.getHead());
                return buildResult(env, globals);
            }
            else if ((match = matchAny(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // This is reached only after the pattern fails; matchAny hands back PairFrame.nil
                // unchanged, and the call answers Compound.nil.
                env = env.adjoin((Frame)match.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        } // end Method: evaluate

        // Inline: Definition of matchAny/4
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return (cframe);
        }// end Inline: Method: matchAny

        // Inline: Definition of buildResult/2
        public Flowable buildResult(Environment env, Globals globals)
        {
            // Runs the function at xxxx.z112761 on a one-element list of the value of xxxx.m12920
            // for its effects only; forceAllSolutions evaluates every solution before the result
            // is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12920).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // The first operand, read via xxxx.z112773, is wrapped in a one-element list for
            // xxxx.z112779. That result and the constant xxxxx.m12940 then form the two-element
            // argument list for xxxx.z112763, whose result is returned. For operands a and b, the
            // call is z112763 applied to (z112779(a), m12940).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m12940).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }// end Inline: Method: buildResult

        // Inline: Definition of matchPattern/5
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the expression lacks the functor xxxx.z112777; otherwise its cdr
            // holds the operands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
                return bindArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }// end Inline: Method: matchPattern

        // Inline: Definition of bindArguments/5
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are needed; with one or three, the empty stream is returned and
            // evaluate tries matchAny.
            if (exp.Length()==2)
            {
                // The first operand is bound to xxxx.z112773, which buildResult reads; stepping to
                // the cdr then exposes the second operand, which is bound to xxxx.m12774.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return (cframe);
            }
            else return KStream.theEmptyStream;
        }// end Inline: Method: bindArguments
    } // end Class: com_ms_win32_LOCALESIGNATURE_lsCsbDefault
}
