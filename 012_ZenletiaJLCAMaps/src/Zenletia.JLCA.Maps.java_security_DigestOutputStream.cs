/*
 * Applying this closure matches its arguments against pattern m40448 with MUtils.mmpat, then picks
 * a clause from the head of the value bound there. It takes the first clause if matchFirstClause
 * yields something other than KStream.theEmptyStream, otherwise the default clause, and otherwise
 * Globals.FALSE. Both matchers here return the frame they receive without inspecting the
 * expression. The first clause calls z140487 four times for their effects, then returns z140493
 * applied to a computed value and the constant z140609.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
// class: DigestOutputStream
public class java_security_DigestOutputStream : ClosureAtom
{
    public java_security_DigestOutputStream(Environment env) : base(env)
    {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Environment matched = null;
        matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448, args, env);
        return matchClauses(matched, globals);
    }
    public Flowable matchClauses(Environment env, Globals globals)
    {
        Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
        Flowable firstResult = null;
        Frame frame = PairFrame.nil;
        // Failure is signalled by the shared KStream.theEmptyStream object, so each test is a
        // reference comparison rather than an equality check.
        if ((object)(firstResult = matchFirstClause(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
        {
            // The matching frame is layered over env so its bindings are visible to the clause
            // body.
            env = env.adjoin((Frame)firstResult.getHead());
            return applyFirstClause(env, globals);
        }
        else if ((object)(firstResult = matchDefaultClause(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)firstResult.getHead());
            return Compound.nil;
        }
        else
            return Globals.FALSE;
    }
    public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    public Flowable applyFirstClause(Environment env, Globals globals)
    {
        // Each call hands z140487 a one-element list, built by crossing a looked-up value with the
        // empty list through Compound.consFunc. forceAllSolutions runs the call eagerly and its
        // result is dropped, so only its effects matter, and they happen in the order m40488,
        // z140489, z140491, m40608.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140487).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40488).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140487).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140489).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140487).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140491).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140487).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40608).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
        // Built inside out: m40494 is applied to the empty list, m40460 to a list of that value,
        // and z140493 to that result followed by the constant z140609.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140493).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40460).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40494).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxxx.z140609).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
    }
    public Flowable matchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
}
}
