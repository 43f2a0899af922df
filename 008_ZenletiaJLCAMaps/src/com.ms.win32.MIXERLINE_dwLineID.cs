/*
 * Matches a two-operand call with functor m18176 and rewrites it into a call of m18162 whose
 * arguments are m18178's result on the first operand and the constant xxxxx.z118271. apply binds
 * the incoming args under z118155 and hands off to z118267, which first tries z118269 (functor
 * check) and m18268 (arity check and bindings). On success the bindings are adjoined to the
 * environment and m18270 builds the result. Otherwise m18272 is tried, which accepts any
 * expression.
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
    /// apply and the methods below read names from the environment inherited from ClosureAtom.
    /// </summary>
    public class com_ms_win32_MIXERLINE_dwLineID:ClosureAtom
    {
        public com_ms_win32_MIXERLINE_dwLineID(Environment env): base(env)
        {
        }
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Environment env_1;
            // The environment returned by mmpat holds the bindings of z118155 against args,
            // extending the closure's env.
            env_1 = MUtils.mmpat(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)), args, env);
            return z118267((env_1), globals);
        }
        ///--------------
        
        public Flowable z118267(Environment env, Globals globals)
        {
            // The value bound to z118155 is reduced to its head, so only one expression is
            // matched.
            Sexp expressions = env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155))).getHead();
            Flowable res__ = null;
            Frame cframe = PairFrame.nil;
            // Success is any result other than the theEmptyStream instance; the Frame is taken
            // from it with getHead and adjoined before m18270 runs.
            if ((res__ = z118269(expressions, cframe, env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)res__.getHead());
                return m18270(env, globals);
            }
            else if ((res__ = m18272(expressions, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)res__.getHead());
                return Compound.nil;
            }
            // Returned only if both matchers give back the empty stream.
            return Globals.FALSE;
        }
        ///--------------
        
        public Flowable m18272(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Ignores expr and echoes the incoming frame, PairFrame.nil, so the fallback binds
            // nothing and z118267 answers Compound.nil.
            return cframe;
        }
        ///--------------
        
        public Flowable m18270(Environment env, Globals globals)
        {
            // Side step: m18160 is applied to a one-element list with the value of z118201, all
            // solutions are forced, and the result is dropped before the return expression is
            // evaluated.
            env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201))).cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // The returned Flowable is m18162 applied to m18178's result on the value bound to
            // m18172, followed by xxxxx.z118271.
            return env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172))).cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil), (Flowable)null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118271)).cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil)), (Flowable)null, globals);
        }
        ///--------------
        
        public Flowable z118269(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null unless exp's functor is m18176; the operands
            // are the Compound's cdr.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))))!=null)
                return m18268(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        ///--------------
        
        public Flowable m18268(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Arity must be exactly two: operands (a b) bind m18172 to a and z118173 to b; any
            // other count returns the empty stream.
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
