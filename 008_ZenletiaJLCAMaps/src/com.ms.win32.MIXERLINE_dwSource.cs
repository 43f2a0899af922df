/*
 * Checks that the expression bound to z118155 is a call of m18176 with exactly two operands and,
 * if so, returns m18162 applied to m18178's result on the first operand and the constant
 * xxxxx.z118281. apply matches the args, then z118277 runs the matchers in order: z118279 and
 * m18278 first, then the catch-all m18282. A successful Frame is adjoined to the environment so
 * m18280 can look up the operand by name. Before building its result, m18280 applies m18160 to the
 * value of z118201 for its effect alone.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Name lookups use the environment the base ClosureAtom keeps from the constructor.
    /// </summary>
    public class com_ms_win32_MIXERLINE_dwSource:ClosureAtom
    {
        public com_ms_win32_MIXERLINE_dwSource(Environment env): base(env)
        {
        }
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Environment env_1;
            // mmpat binds args to the pattern z118155 on top of the closure's env; z118277 reads
            // the expression from this new environment.
            env_1 = MUtils.mmpat(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)), args, env);
            return z118277((env_1), globals);
        }
        ///--------------
        
        public Flowable z118277(Environment env, Globals globals)
        {
            // getHead keeps just the first element of the value bound to z118155.
            Sexp expressions = env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155))).getHead();
            Flowable res__ = null;
            Frame cframe = PairFrame.nil;
            // Each matcher returns either a Frame or the shared theEmptyStream instance, which is
            // why the test uses reference inequality.
            if ((res__ = z118279(expressions, cframe, env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)res__.getHead());
                return m18280(env, globals);
            }
            else if ((res__ = m18282(expressions, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)res__.getHead());
                return Compound.nil;
            }
            // Falls here only when the fallback matcher also returns the empty stream.
            return Globals.FALSE;
        }
        ///--------------
        
        public Flowable m18282(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Returns its frame argument as is; called with PairFrame.nil, it makes z118277 return
            // Compound.nil with no new bindings.
            return cframe;
        }
        ///--------------
        
        public Flowable m18280(Environment env, Globals globals)
        {
            // All solutions of m18160 applied to the value of z118201 are forced here and thrown
            // away, so this runs first for its effect.
            env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201))).cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // The value of m18172, the first operand, goes through m18178, and that result plus
            // xxxxx.z118281 form m18162's argument list.
            return env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172))).cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil), (Flowable)null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118281)).cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil)), (Flowable)null, globals);
        }
        ///--------------
        
        public Flowable z118279(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Non-null means the functor is m18176; the operands, the cdr, go on to m18278.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))))!=null)
                return m18278(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        ///--------------
        
        public Flowable m18278(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Example: operands (x y) give m18172 = x and z118173 = y; one or three operands
            // return the empty stream, so z118277 tries m18282.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
