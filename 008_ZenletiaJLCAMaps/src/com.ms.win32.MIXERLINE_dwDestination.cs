/*
 * Rewrites one call form: apply binds its arguments, then checks that the expression bound to
 * z118155 has the functor m18176 with exactly two operands, and on a match builds its result
 * through the procedures bound to m18162 and m18178. z118257 drives the attempt. z118259 tests the
 * functor, m18258 checks arity and fills a Frame, and that Frame is adjoined to the environment
 * before m18260 evaluates. m18262 is the fallback, tried only when the first matcher yields the
 * empty stream.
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
    /// Its methods resolve names through the env inherited from ClosureAtom, set by the
    /// constructor.
    /// </summary>
    public class com_ms_win32_MIXERLINE_dwDestination:ClosureAtom
    {
        public com_ms_win32_MIXERLINE_dwDestination(Environment env): base(env)
        {
        }
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Environment env_1;
            // MUtils.mmpat matches args against the pattern z118155 over the closure's env; the
            // returned environment, not env itself, carries the bindings z118257 reads.
            env_1 = MUtils.mmpat(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)), args, env);
            return z118257((env_1), globals);
        }
        ///--------------
        
        public Flowable z118257(Environment env, Globals globals)
        {
            // Only the head of the value bound to z118155 is examined.
            Sexp expressions = env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155))).getHead();
            Flowable res__ = null;
            Frame cframe = PairFrame.nil;
            // A matcher signals failure by returning KStream.theEmptyStream, compared by identity;
            // on success the Frame is recovered from the result with getHead.
            if ((res__ = z118259(expressions, cframe, env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)res__.getHead());
                return m18260(env, globals);
            }
            else if ((res__ = m18262(expressions, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)res__.getHead());
                return Compound.nil;
            }
            // Reached only when neither matcher yields anything but the empty stream.
            return Globals.FALSE;
        }
        ///--------------
        
        public Flowable m18262(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any expression and returns the frame it was given, here PairFrame.nil, so
            // this path adds no bindings and the caller returns Compound.nil.
            return cframe;
        }
        ///--------------
        
        public Flowable m18260(Environment env, Globals globals)
        {
            // Applies m18160 to a one-element list holding the value of z118201 and forces every
            // solution; the result is discarded, and this runs before the return value is built.
            env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201))).cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Applies m18162 to two arguments: m18178 applied to the first operand bound under
            // m18172, then the constant xxxxx.z118261.
            return env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178))).apply(env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172))).cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil), (Flowable)null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118261)).cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil)), (Flowable)null, globals);
        }
        ///--------------
        
        public Flowable z118259(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means exp's functor is not m18176; otherwise the Compound's cdr holds
            // the operands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))))!=null)
                return m18258(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        ///--------------
        
        public Flowable m18258(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (F a b), m18172 binds a and z118173 binds b; (F a) or (F a b c) yields the empty
            // stream, sending z118257 to the fallback.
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
