/*
 * Applying this closure matches its arguments against pattern m40448 and dispatches on the head of
 * the bound value. The first clause accepts an expression whose functor checks against z140505 and
 * that has exactly two arguments, bound to m40502 and z140467. On a match it calls z140487 once
 * with m40608 for its effects, then returns z140493 applied to m40476 of m40502 followed by the
 * constant z140507. Anything else falls to the default clause, which yields the empty list.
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
// class: DigestOutputStream.digest
public class java_security_DigestOutputStream_digest : ClosureAtom
{
    public java_security_DigestOutputStream_digest(Environment env) : base(env)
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
        // Failure from matchFirstClause is the shared KStream.theEmptyStream object, so it is
        // compared by reference.
        if ((object)(firstResult = matchFirstClause(expr, frame, env, globals)) != (object)KStream.theEmptyStream)
        {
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
        // Forced eagerly so that z140487's effect on m40608 happens before the returned value is
        // computed; its result is discarded.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140487).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40608).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
        // Same shape as the return in java_security_DigestOutputStream, except that the first
        // argument to z140493 is m40476 applied to the list (m40502) and the second is z140507
        // instead of z140609.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140493).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40476).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40502).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxxx.z140507).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
    }
    public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The functor check returns null on a mismatch, which gives the empty stream. Otherwise
        // only the arguments after the functor, the cdr, are bound.
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140505)) != null)
            return bindFirstClauseArgs(((Compound) exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable bindFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Exactly two arguments are required: (x y) binds m40502 to x and z140467 to y, and any
        // other count returns the empty stream.
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40502, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140467, (Flowable) exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
            return KStream.theEmptyStream;
    }
}
}
