/*
 * Dispatches a call by pattern matching on the head of the value bound under xxxx.m8. A form keyed
 * by xxxx.m30 with exactly two arguments binds the first to xxxx.m26 and the second to xxxx.z127.
 * On a match, z12009 runs a preliminary call for its effects. It then applies xxxx.m32 to the
 * first argument and passes that result, with xxxxx.m2010, to xxxx.m16. Otherwise a catch-all
 * clause yields Compound.nil, and Globals.FALSE comes back only if it also returns the empty
 * stream.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_PARAFORMAT_dxStartIndent : ClosureAtom
    {
        public com_ms_win32_PARAFORMAT_dxStartIndent(Environment env)
            : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment ht = null;
            ht = MUtils.mmpat(xxxx.m8, args, env);
            return m2006(ht, globals);
        }

        public Flowable m2006(Environment env, Globals globals)
        {
            Sexp r = env.lookupVariable(xxxx.m8).getHead();
            Flowable otherwise = null;
            Frame cframe = PairFrame.nil;
            // The two-argument form is tried first; the catch-all z12011 is consulted only when it
            // returns KStream.theEmptyStream.
            if ((otherwise = m2008(r, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(object)otherwise.getHead()));
                return z12009(env, globals);
            }
            else if ((otherwise = z12011(r, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(object)otherwise.getHead()));
                return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable z12011(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z12009(Environment env, Globals globals)
        {
            // xxxx.z113 is run to completion on the value of xxxx.z11949 before the result is
            // computed; its own result is dropped.
            env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z11949).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // The lookup of xxxx.m26 reads the first matched argument from the frame adjoined in
            // m2006, so this step depends on m2008 having succeeded.
            return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.m2010.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        public Flowable m2008(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means no match; otherwise the elements after
            // the first go to z12007.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
                return z12007(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z12007(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (a b), xxxx.m26 is bound to a and xxxx.z127 to b. For (a) or (a b c), Length is
            // not 2, so the empty stream is returned.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
