/*
 * Turns an expression with a fixed functor and two operands into a new expression, as a closure
 * the rule evaluator applies to an argument list. apply binds the arguments, and _eval_exp tries
 * RULE1, which checks the functor and lets RULE4 bind both operands into a frame. On a match that
 * frame joins the environment and RULE2 builds the result using the constant xxxxx.m13278;
 * otherwise RULE3 is tried and the answer is the empty compound or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
    /// <summary> Maps the <code>com.ms.win32.LOGFONT.lfItalic</code> field.
    /// </summary>
    public class com_ms_win32_LOGFONT_lfItalic : ClosureAtom
    {
        public com_ms_win32_LOGFONT_lfItalic(
            Environment env) : base(env)
        {
        }

        public override Flowable apply(
            Compound       args,
            Flowable       exp,
            Globals        globals
           )
        {
            Environment env = null;
            // mmpat binds args to the pattern variable xxxx.m12756 over this.env; the exp
            // parameter is never read.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,
                                args,
                                this.env);

            return _eval_exp(env,
                            globals
                            );
        }


        public Flowable _eval_exp(
            Environment env,
            Globals globals
            )
        {

            // Only the head of the bound argument list is tested by the rules.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable rls = null;      //this is a stream
            Frame aframe = PairFrame.nil;
            // Rules run in order, and the first whose result is not the empty stream decides the
            // answer.
            if ((rls = RULE1(expr, aframe, env, globals))
                != KStream.theEmptyStream)
            {
                // The frame must be adjoined before RULE2 runs, because RULE2 looks up the operand
                // names and would otherwise not see these bindings.
                env = env.adjoin((Frame)rls.getHead());
                return RULE2(env, globals);
            }
            else if ((rls = RULE3(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)rls.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        public Flowable RULE3(
            Sexp expr,
            Frame  cframe,
            Environment  env,
            Globals globals)
        {

            return cframe;
        }

        public Flowable RULE2(
            Environment env,
            Globals globals
            )
        {

            // Applies the closure bound to z112761 to a one-element list of z113217's value and
            // drains every solution. The value is dropped, so only the call's effects matter, and
            // they happen before the result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
                                                           env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113217).
                                                                     cross(Compound.consFunc,
                                                                           Compound.nil),
                                                           null,
                                                           globals
                                                          ).
                                       forceAllSolutions();

            // For operands (a b), the result is z112763 applied to the list (r m13278), where r is
            // z112779 applied to (a).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).
                       apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).
                                  apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).
                                             cross(Compound.consFunc,
                                                   Compound.nil),
                                        null,
                                        globals).
                                   cross(Compound.consFunc,
                                         ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13278).
                                                    cross(Compound.consFunc,
                                                          Compound.nil)),
                             null,
                             globals
                            );
        }
        public Flowable RULE1(
            Sexp exp,
            Frame  cframe,
            Environment  env,
            Globals globals
           )
        {

            // A non-null return means the functor z112777 matched; its cdr, which is the operand
            // list without the functor, goes to RULE4.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return RULE4(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable RULE4(
            Compound exp,
            Frame  cframe,
            Environment  env,
            Globals globals
            )
        {

            // Any operand count other than two gives the empty stream, so _eval_exp falls through
            // to RULE3.
            if (exp.Length() == (2))
            {
                // The first operand binds to z112773, which RULE2 reads back, and the second binds
                // to m12774; each addBinding result is kept as the new frame.
                cframe = cframe.
                            addBinding(
                                new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,
                                       (Flowable)exp.car)
                            );
                exp = exp.cdr;
                cframe = cframe.
                            addBinding(
                                new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,
                                       (Flowable)exp.car)
                            );
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
