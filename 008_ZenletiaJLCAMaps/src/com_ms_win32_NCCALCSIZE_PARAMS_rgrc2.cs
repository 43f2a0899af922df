/*
 * Implements a closure whose body runs only when its argument is a compound with functor m18176
 * and exactly two operands. apply stores the arguments under z118155, and m19202 reads them back.
 * m19204 and z119203 check the shape and build a frame binding m18172 and z118173, and z119205
 * evaluates the body in the environment extended by that frame. Anything else is routed to the
 * z119207 branch.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_NCCALCSIZE_PARAMS_rgrc2: ClosureAtom
    {
        public com_ms_win32_NCCALCSIZE_PARAMS_rgrc2 (Environment env) : base (env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            /* evaluate the arguments of the imethod */
            Environment env = (Environment) null;
            // mmpat binds args to z118155 on top of the captured environment; every later step
            // reaches the arguments through that symbol instead of through args.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);

            /* get the results from the method */
            return /*apply */  m19202(env,globals); //com_ms_win32_NCCALCSIZE_PARAMS_rgrc2
        }

        public Flowable m19202(Environment env, Globals globals)
        {
            /* unpack the environment for the method arguments */
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();

            /*  unpack the environment for method local variable declaration
                and adjoin to the newly built environment */
            Flowable cs = null;        Frame cframe = PairFrame.nil;
            // m19204 yields a Frame or KStream.theEmptyStream, and the branch depends on reference
            // equality with that singleton, so a failing shape check must return exactly it.
            if (!((cs = m19204(expr,cframe, env, globals)) ==/* cs.isEmpty() */ KStream.theEmptyStream))//com_ms_win32_NCCALCSIZE_PARAMS_rgrc2
            {
                env = env.adjoin(((Frame) cs.getHead()));//com_ms_win32_NCCALCSIZE_PARAMS_rgrc2
                return z119205(env,globals);
            }
            else if (!((cs = z119207(expr,PairFrame.nil, env, globals)) ==/* cs.isEmpty() */ KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) cs.getHead()));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Fallback for a failed shape test: it hands back PairFrame.nil unchanged, and m19202
        /// answers Compound.nil unless that value is the empty stream, in which case it answers
        /// Globals.FALSE.
        /// </summary>
        public Flowable z119207(Sexp expr, Frame cframe, Environment env, Globals globals)/* wfe */
        {
            return cframe;
        }
        /// <summary>
        /// Both m18160 calls are driven through forceAllSolutions so their streams are fully
        /// evaluated although their values are discarded; only the m18162 call supplies the result.
        /// </summary>
        public Flowable z119205(Environment env, Globals globals)//com_ms_win32_NCCALCSIZE_PARAMS_rgrc2
        {
            /* for each expression in body evaluate and 'forceAllSolutions' */
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119155).cross(Compound.consFunc,
                Compound.nil),null,globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(Compound.consFunc,
                Compound.nil),null,globals).forceAllSolutions();
            // m18178 is applied to a one-element list of m18172's value; the result is consed onto
            // a one-element list holding constant xxxxx.m19206, and that two-element list is
            // passed to m18162.
            return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)

                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,
                Compound.nil),null,globals)
                .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19206).cross(Compound.consFunc, 
                Compound.nil)),null,globals);

        }
        public Flowable m19204(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // When wfeFunctorCheckExpression returns null the check against m18176 failed and the
            // empty stream is returned; otherwise the cdr of the returned compound holds the
            // operands.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null))
                return z119203(((Compound)exp).cdr,cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: operands (x y) have Length 2, so m18172 binds x and z118173 binds y; with zero,
        /// one or three operands the empty stream is returned instead.
        /// </summary>
        public Flowable z119203(Compound exp, Frame cframe, Environment env, Globals globals)//com_ms_win32_NCCALCSIZE_PARAMS_rgrc2
        {
            /* instanciate local variables */
            if (exp.Length()==2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
              return KStream.theEmptyStream;
        }
    }
}
