/*
 * Matches the arguments of a callable closure against one pattern and, on a match, runs a fixed
 * series of calls taken from its captured environment. apply binds the arguments under m8, then
 * z1189 tries two clauses in order. The first clause (z1191, then m190) needs an m30 form with
 * exactly two arguments and binds them. The fallback clause (m194) returns the empty list. Each
 * match's frame is adjoined to the environment before the clause body runs.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps;

public class com_ms_win32_OPENFILENAME_nFilterIndex : ClosureAtom {

   public com_ms_win32_OPENFILENAME_nFilterIndex (Environment env) : base (env) {
   }

    public override Flowable apply (Compound args, Flowable exp, Globals globals) {
        Environment env0 = null;

        env0 = MUtils.mmpat (xxxx.m8, args, env);
        return z1189 (env0, globals);
    }

    public Flowable z1189 (Environment env, Globals globals)	{
        Sexp expr = env.lookupVariable (xxxx.m8).getHead ();
        Flowable S = null;
        Frame f = PairFrame.nil;

        if ((S = z1191( expr, f, env, globals)) != KStream.theEmptyStream) {
	    env = env.adjoin(S.getHead());
	    return m192(env, globals);
        }
        // The fallback starts from an empty frame, and m194 hands that frame straight back. So
        // when the first clause fails, the call returns the empty list instead of Globals.FALSE,
        // as long as that frame is not the empty stream.
        if ((S = m194( expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
        	env = env.adjoin(S.getHead());
        	return Compound.nil;
        }
        return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    public Flowable m194( Sexp expr, Frame cframe, Environment env, Globals globals) {		
        return cframe;
    }

    public Flowable m192( Environment env, Globals globals) {		
        // Both z113 calls run only for their effect, and their results are dropped.
        // forceAllSolutions drives each stream to the end before the final call.
        env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m14).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
        env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z115).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
        // The result is m16 applied to a two-element list: first m32 applied to m26, whose value
        // m190 bound, then the constant xxxxx.z1193.
        return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, xxxxx.z1193.cross(Compound.consFunc, Compound.nil)),null,globals);
    }

    public Flowable z1191(Sexp exp, Frame cframe, Environment env, Globals globals)	{
        // A null from the check means exp lacks the m30 functor. Otherwise its cdr, the argument
        // list, goes to m190.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null) return m190(((Compound)exp).cdr, cframe, env, globals); else { return KStream.theEmptyStream; }
    }

    public Flowable m190(Compound exp, Frame cframe, Environment env, Globals globals)	{
        // Only exactly two arguments match. For (a b), m26 binds to a and z127 to b. Both (a) and
        // (a b c) yield the empty stream.
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(xxxx.m26, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(xxxx.z127, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        
        return KStream.theEmptyStream;
    }
}
