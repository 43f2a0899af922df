/*
 * Applying this closure matches its arguments against pattern m40448 via MUtils.mmpat and
 * dispatches on the head of the bound value. The first clause accepts only an expression whose
 * functor passes WfeHelper.wfeFunctorCheckExpression against z140471 and that has exactly three
 * arguments, which are bound in a fresh frame. When it matches, that frame is adjoined to the
 * environment. The body then combines the z140493 value also built by
 * java_security_DigestOutputStream with values derived from m40514 and z140515. Any other
 * expression goes to the default clause, which yields the empty list.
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
// class: DigestOutputStream.DigestOutputStream
public class java_security_DigestOutputStream_DigestOutputStream : ClosureAtom
{
    public java_security_DigestOutputStream_DigestOutputStream(Environment env) : base(env)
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
        // Starting from PairFrame.nil means the frame passed on holds only the bindings made by
        // bindFirstClauseArgs.
        if ((object)(firstResult = matchFirstClause(expr, frame, env, globals)) != (object)KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)firstResult.getHead());
            return applyFirstClause(env, globals);
        }
        else if ((object)(firstResult = matchDefaultClause(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
        {
            // matchDefaultClause returns its frame unchanged, and this branch yields the empty
            // list rather than Globals.FALSE.
            env = env.adjoin((Frame)firstResult.getHead());
            return Compound.nil;
        }
        else
            return Globals.FALSE;
    }
    public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    public Flowable applyFirstClause(Environment env, Globals globals)
    {
        // z140487 is called once on a one-element list of m40608 and forced eagerly; only its
        // effects are kept.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140487).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40608).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
        // Read inside out, z140473 receives two values. The first is the z140493 result, built as
        // in java_security_DigestOutputStream. The second is z140475 applied to m40476 of m40514
        // and m40476 of z140515. z140473's result becomes the single argument of m40472, whose
        // value is returned.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140473).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140493).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40460).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40494).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxxx.z140609).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140475).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40476).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40514).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40476).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140515).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
    }
    public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A null from the functor check means the expression lacks the z140471 functor. On
        // success, the cdr of the returned compound holds the argument list.
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140471)) != null)
            return bindFirstClauseArgs(((Compound) exp).cdr, cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    public Flowable bindFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Exactly three arguments are required. For example, a list (a b c) binds z140467 to a,
        // m40514 to b and z140515 to c. Two or four arguments yield the empty stream and send
        // matchClauses to the default clause.
        if (exp.Length() == 3)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140467, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40514, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140515, (Flowable) exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
            return KStream.theEmptyStream;
    }
}
}
