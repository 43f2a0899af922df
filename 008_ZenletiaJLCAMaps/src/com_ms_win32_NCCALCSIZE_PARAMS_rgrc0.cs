/*
 * Implements a closure that accepts a compound headed by functor m18176 with exactly two operands
 * and evaluates a fixed body with those operands bound. apply stores the arguments under z118155,
 * and m19182 reads them back. m19184 and z119183 check the shape and build a frame binding m18172
 * and z118173, and z119185 runs the body in the environment extended by that frame. Any other
 * input takes the z119187 branch instead.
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
    public class com_ms_win32_NCCALCSIZE_PARAMS_rgrc0: ClosureAtom
    {
        public com_ms_win32_NCCALCSIZE_PARAMS_rgrc0 (Environment env) : base (env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            /* evaluate the arguments of the imethod */
            Environment env = (Environment) null;
            // MUtils.mmpat binds args to the symbol z118155 on top of the closure's captured
            // environment, so every later step reads the call's arguments through that symbol
            // rather than through args.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);

            /* get the results from the method */
            return /*apply */  m19182(env,globals); //com_ms_win32_NCCALCSIZE_PARAMS_rgrc0
        }

        public Flowable m19182(Environment env, Globals globals)
        {
            /* unpack the environment for the method arguments */
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();

            /*  unpack the environment for method local variable declaration
                and adjoin to the newly built environment */
            Flowable cs = null;        Frame cframe = PairFrame.nil;
            // m19184 returns either a Frame or KStream.theEmptyStream, and this reference
            // comparison picks the branch, so the frame path must return that exact singleton when
            // it fails.
            if (!((cs = m19184(expr,cframe, env, globals)) ==/* cs.isEmpty() */ KStream.theEmptyStream))//com_ms_win32_NCCALCSIZE_PARAMS_rgrc0
            {
                env = env.adjoin(((Frame) cs.getHead()));//com_ms_win32_NCCALCSIZE_PARAMS_rgrc0
                return z119185(env,globals);
            }
            else if (!((cs = z119187(expr,PairFrame.nil, env, globals)) ==/* cs.isEmpty() */ KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) cs.getHead()));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Fallback when the shape test fails: it returns the frame it is given (PairFrame.nil)
        /// unchanged, and m19182 answers Compound.nil unless that value is the empty stream, in
        /// which case it answers Globals.FALSE.
        /// </summary>
        public Flowable z119187(Sexp expr, Frame cframe, Environment env, Globals globals)/* wfe */
        {
            return cframe;
        }
        /// <summary>
        /// Only the last expression's value is returned; the first two calls to m18160 go through
        /// forceAllSolutions so their streams are fully evaluated even though their results are
        /// dropped.
        /// </summary>
        public Flowable z119185(Environment env, Globals globals)//com_ms_win32_NCCALCSIZE_PARAMS_rgrc0
        {
            /* for each expression in body evaluate and 'forceAllSolutions' */
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119155).cross(Compound.consFunc,
                Compound.nil),null,globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(Compound.consFunc,
                Compound.nil),null,globals).forceAllSolutions();
            // Calls m18178 on a one-element list holding the value of m18172, conses that result
            // onto a one-element list holding the constant xxxxx.m19186, and passes this
            // two-element list to m18162.
            return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)

                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,
                Compound.nil),null,globals)
                .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19186).cross(Compound.consFunc, 
                Compound.nil)),null,globals);

        }
        public Flowable m19184(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeFunctorCheckExpression means the check against functor m18176
            // failed, and the empty stream sends m19182 to the fallback; otherwise the operands
            // are the cdr of the returned compound.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null))
                return z119183(((Compound)exp).cdr,cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: operands (a b) have Length 2, so m18172 is bound to a and z118173 to b; one or
        /// three operands yield the empty stream and no bindings.
        /// </summary>
        public Flowable z119183(Compound exp, Frame cframe, Environment env, Globals globals)//com_ms_win32_NCCALCSIZE_PARAMS_rgrc0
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
