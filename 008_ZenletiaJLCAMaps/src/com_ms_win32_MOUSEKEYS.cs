/*
 * Defines a closure that matches its argument list to the pattern variable z118155, takes the head
 * of that value and picks a result by trying two matchers in order. Both matchers return the frame
 * they are given, so neither checks the argument. The first branch makes an effect call and then
 * returns what the closure bound to m18162 produces. The second returns Compound.nil, and
 * Globals.FALSE is left for when both yield the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MOUSEKEYS : ClosureAtom
    {
        public com_ms_win32_MOUSEKEYS(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return z118867(env, globals);
        }
        
        public Flowable z118867(Environment env, Globals globals)
        {
            Sexp valp1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable flow = null;
            Frame frame = PairFrame.nil;
            if ((flow = m18868(valp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the successful stream is adjoined; any later solutions
                // are ignored.
                env = env.adjoin((Frame) flow.getHead());
                return z118869(env, globals);
            }
            else if ((flow = m18872(valp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) flow.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        public Flowable m18872(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable z118869(Environment env, Globals globals)
        {
            // Calls the closure bound to m18160 on a one-element list holding the value of m18870
            // and forces all its solutions, so its effects happen before the result is built; the
            // returned value is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18870).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m18162 gets a two-element list: z118163 applied to the result of calling m18164 with
            // an empty list, then the constant z118871.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118871.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable m18868(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
