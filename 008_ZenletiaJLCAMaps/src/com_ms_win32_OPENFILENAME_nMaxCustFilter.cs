/*
 * Matches the arguments of a callable closure against one pattern and, on a match, runs a fixed
 * series of calls from its captured environment. apply binds the arguments under m8, then z1199
 * tries two clauses in order. The first clause (z1201, then m200) needs an m30 form with exactly
 * two arguments and binds them. The fallback clause (m204) returns the empty list. Each match's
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

public class com_ms_win32_OPENFILENAME_nMaxCustFilter : ClosureAtom {

   public com_ms_win32_OPENFILENAME_nMaxCustFilter (Environment env) : base (env) {
   }

    public override Flowable apply (Compound args, Flowable exp, Globals globals) {
        Environment env0 = null;

        env0 = MUtils.mmpat (xxxx.m8, args, env);
        return z1199 (env0, globals);
    }

    public Flowable z1199 (Environment env, Globals globals)	{
        Sexp expr = env.lookupVariable (xxxx.m8).getHead ();
        Flowable S = null;
        Frame f = PairFrame.nil;

        if ((S = z1201( expr, f, env, globals)) != KStream.theEmptyStream) {
	    env = env.adjoin(S.getHead());
	    return m202(env, globals);
        }
        // m204 returns the empty frame it is given. So if z1201 fails, this clause yields the
        // empty list, and Globals.FALSE is reached only when that frame is the empty stream.
        if ((S = m204( expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
        	env = env.adjoin(S.getHead());
        	return Compound.nil;
        }
        return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    public Flowable m204( Sexp expr, Frame cframe, Environment env, Globals globals) {		
        return cframe;
    }

    public Flowable m202( Environment env, Globals globals) {		
        // These z113 calls matter only for their effect, since their results are discarded.
        // forceAllSolutions makes each stream finish before the next step.
        env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m14).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
        env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z115).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
        // m16 receives a two-element list: m32's result on the m26 binding, followed by the
        // constant xxxxx.z1203.
        return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, xxxxx.z1203.cross(Compound.consFunc, Compound.nil)),null,globals);
    }

    public Flowable z1201(Sexp exp, Frame cframe, Environment env, Globals globals)	{
        // wfeFunctorCheckExpression gives null unless exp has the m30 functor. On a match, the
        // argument list after the functor is passed to m200.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null) return m200(((Compound)exp).cdr, cframe, env, globals); else { return KStream.theEmptyStream; }
    }

    public Flowable m200(Compound exp, Frame cframe, Environment env, Globals globals)	{
        // The length must be exactly 2. For (x y), m26 is bound to x and z127 to y. Any other
        // count returns the empty stream, so z1199 moves on to the fallback.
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
