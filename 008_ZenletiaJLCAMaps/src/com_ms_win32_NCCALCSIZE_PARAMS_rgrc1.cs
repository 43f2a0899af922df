/*
 * Implements a closure that evaluates a fixed body only for a compound headed by functor m18176
 * with exactly two operands. apply stores the arguments under z118155, and m19192 reads them back.
 * m19194 and z119193 check the shape and build a frame binding m18172 and z118173, and z119195
 * runs the body in the environment extended by that frame. Other input goes to the z119197 branch.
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
    public class com_ms_win32_NCCALCSIZE_PARAMS_rgrc1: ClosureAtom
    {
        public com_ms_win32_NCCALCSIZE_PARAMS_rgrc1 (Environment env) : base (env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            /* evaluate the arguments of the imethod */
            Environment env = (Environment) null;
            // mmpat binds args to z118155 over the closure's captured environment, so the later
            // steps read the call's arguments through that symbol and not through args.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);

            /* get the results from the method */
            return /*apply */ m19192(env,globals); //com_ms_win32_NCCALCSIZE_PARAMS_rgrc1
        }

        public Flowable m19192(Environment env, Globals globals)
        {
            /* unpack the environment for the method arguments */
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();

            /*  unpack the environment for method local variable declaration
                and adjoin to the newly built environment */
            Flowable cs = null;        Frame cframe = PairFrame.nil;
            // The branch is picked by reference comparison with KStream.theEmptyStream, so m19194
            // must return exactly that singleton on failure and a Frame on success.
            if (!((cs = m19194(expr,cframe, env, globals)) ==/* cs.isEmpty() */ KStream.theEmptyStream))//com_ms_win32_NCCALCSIZE_PARAMS_rgrc1
            {
                env = env.adjoin(((Frame) cs.getHead()));//com_ms_win32_NCCALCSIZE_PARAMS_rgrc1
                return z119195(env,globals);
            }
            else if (!((cs = z119197(expr,PairFrame.nil, env, globals)) ==/* cs.isEmpty() */ KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) cs.getHead()));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Fallback for input that fails the shape test: it returns its frame (PairFrame.nil) as
        /// is, and m19192 answers Compound.nil unless that value is the empty stream, in which case
        /// it answers Globals.FALSE.
        /// </summary>
        public Flowable z119197(Sexp expr, Frame cframe, Environment env, Globals globals)/* wfe */
        {
            return cframe;
        }
        /// <summary>
        /// The two m18160 calls are forced with forceAllSolutions so their streams run to
        /// completion although their results are discarded; only the final m18162 result is
        /// returned.
        /// </summary>
        public Flowable z119195(Environment env, Globals globals)//com_ms_win32_NCCALCSIZE_PARAMS_rgrc1
        {
            /* for each expression in body evaluate and 'forceAllSolutions' */
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119155).cross(Compound.consFunc,
                Compound.nil),null,globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(Compound.consFunc,
                Compound.nil),null,globals).forceAllSolutions();
            // m18178 is applied to a one-element list holding m18172's value, and its result is
            // consed onto a one-element list holding constant xxxxx.m19196; m18162 then receives
            // that two-element list.
            return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)

                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,
                Compound.nil),null,globals)
                .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19196).cross(Compound.consFunc, 
                Compound.nil)),null,globals);

        }
        public Flowable m19194(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression marks a failed check against m18176 and yields
            // the empty stream; otherwise the operands are taken as the cdr of the returned
            // compound.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null))
                return z119193(((Compound)exp).cdr,cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: operands (p q) give Length 2, binding m18172 to p and z118173 to q; any other
        /// count returns the empty stream and adds no bindings.
        /// </summary>
        public Flowable z119193(Compound exp, Frame cframe, Environment env, Globals globals)//com_ms_win32_NCCALCSIZE_PARAMS_rgrc1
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
