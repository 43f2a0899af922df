/*
 * Implements a closure that matches its argument list and branches on the shape of the first bound
 * value. m26740 tries three clauses in order. The first is a nested pattern, checked by z126747,
 * then m26746, m26744 and z126743; it binds two inner arguments and then calls z126749 with no
 * arguments. The second is a zero-argument pattern, checked by z126751 and m26750, which leads to
 * a call to z126753. The third is m26754, which hands back its frame unchanged and leads to
 * Compound.nil. Each clause method returns a frame on success or KStream.theEmptyStream on
 * failure, and a successful frame is adjoined to the environment before its action runs.
 */
using System;

namespace Zenletia.JLCA.Maps
{
    public class java_io_PrintWriter_checkError : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public java_io_PrintWriter_checkError(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }


        /// <summary>
        /// Binds the argument list to the z126721 pattern with MUtils.mmpat and continues in the
        /// resulting environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721, args, env);
            return m26740(matchEnv, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26740(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the bound value is matched by the clauses below.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeflow = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The clauses are tried in order, and the first whose result is not the empty stream
            // by reference wins. All of them start from the same empty PairFrame.nil.
            if (!object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframeflow = z126747(exp, cframe, env, globals)))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeflow.getHead());
                // Once adjoined, the two values bound by z126743 are visible through the
                // environment, so z126749 is called with an empty argument list.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126749).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframeflow = z126751(exp, cframe, env, globals)))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeflow.getHead());
                // Reached only when the nested pattern fails and the bare m26752 form matches.
                // This clause adds no bindings.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126753).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframeflow = m26754(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframeflow.getHead());
                // Fallback clause. m26754 returns its frame unchanged, so this branch is taken
                // whenever that frame is not the empty stream.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // Returned only if all three clauses yield the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26754(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// A null result from wfeFunctorCheckExpression means the head does not carry the m26752
        /// functor. Otherwise the arguments after the functor are checked by m26750.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126751(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752))== null))
                return m26750(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only an empty argument list. For example, m26752 with no arguments matches, and
        /// m26752 with one argument gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26750(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The outer layer of the nested pattern. The head must carry the m26748 functor, and its
        /// arguments are passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126747(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748))== null))
                return m26746(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument: the list must not be nil, and its tail must be nil. That
        /// single argument is then matched by m26744.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26746(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                return m26744(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The inner layer. The single argument must itself carry the z126745 functor, and its own
        /// arguments go to z126743.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26744(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745))== null))
                return z126743(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds positionally when there are exactly two arguments. For example, m26748 wrapping
        /// z126745(a, b) binds a to z126741 and b to m26742. With three arguments, Length() is 3
        /// and the clause fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126743(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // Each addBinding result is assigned back to cframe, so the second binding builds
                // on the first.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

}
