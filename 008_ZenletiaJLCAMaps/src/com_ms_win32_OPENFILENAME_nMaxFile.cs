/*
 * Matches the arguments of a callable closure against one pattern and, on a match, runs a fixed
 * series of calls from its captured environment. apply binds the arguments under m8, then z1209
 * tries two clauses in order. The first clause (z1211, then m210) needs an m30 form with exactly
 * two arguments and binds them. The fallback clause (m214) returns the empty list. Each match's
 * frame is adjoined to the environment before the clause body runs.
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

public class com_ms_win32_OPENFILENAME_nMaxFile : ClosureAtom {

   public com_ms_win32_OPENFILENAME_nMaxFile (Environment env) : base (env) {
   }

    public override Flowable apply (Compound args, Flowable exp, Globals globals) {
        Environment env0 = null;

        env0 = MUtils.mmpat (xxxx.m8, args, env);
        return z1209 (env0, globals);
    }

    public Flowable z1209 (Environment env, Globals globals)	{
        Sexp expr = env.lookupVariable (xxxx.m8).getHead ();
        Flowable S = null;
        Frame f = PairFrame.nil;

        if ((S = z1211( expr, f, env, globals)) != KStream.theEmptyStream) {
	    env = env.adjoin(S.getHead());
	    return m212(env, globals);
        }
        // The fallback is tried with an empty frame, which m214 returns unchanged. This makes a
        // failed first clause end in the empty list, not Globals.FALSE, unless that frame equals
        // the empty stream.
        if ((S = m214( expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
        	env = env.adjoin(S.getHead());
        	return Compound.nil;
        }
        return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    public Flowable m214( Sexp expr, Frame cframe, Environment env, Globals globals) {		
        return cframe;
    }

    public Flowable m212( Environment env, Globals globals) {		
        // Both z113 calls are run for effect alone, with their results thrown away. Forcing all
        // solutions completes each stream before m16 is called.
        env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m14).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
        env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z115).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
        // The return value is m16 applied to the list of m32's result on m26 and the constant
        // xxxxx.z1213, in that order.
        return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, xxxxx.z1213.cross(Compound.consFunc, Compound.nil)),null,globals);
    }

    public Flowable z1211(Sexp exp, Frame cframe, Environment env, Globals globals)	{
        // The m30 functor check returns null on a mismatch. Otherwise the cdr, the arguments
        // without the functor, goes to m210.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null) return m210(((Compound)exp).cdr, cframe, env, globals); else { return KStream.theEmptyStream; }
    }

    public Flowable m210(Compound exp, Frame cframe, Environment env, Globals globals)	{
        // Exactly two arguments are required. Given (p q), m26 binds to p and z127 to q. One or
        // three arguments return the empty stream.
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
