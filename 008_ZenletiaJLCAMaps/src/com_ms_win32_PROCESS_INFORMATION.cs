/*
 * Three closure atoms each map an input form to a result built by calling functions looked up in
 * the environment: one handles a constructor form, and two handle field-access forms that differ
 * only in one constant they place in the result. Each apply matches its argument list against the
 * pattern symbol xxxx.m8 with MUtils.mmpat. Evaluate then takes the head of the value bound to m8
 * and tries a specific matcher before falling back to MatchDefault. A successful matcher yields a
 * frame, and that frame is adjoined to the environment so the Translate method can read the
 * matched pieces by symbol. Each Translate first forces a call made only for its effects, then
 * builds and returns its result; the fallback yields Compound.nil, and when both matchers fail the
 * result is Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{

/// <summary>
/// Constructor case. MatchConstructor hands back the frame it receives without looking at the
/// expression, so Evaluate's first branch depends only on how PairFrame.nil compares with
/// KStream.theEmptyStream.
/// </summary>
public class com_ms_win32_PROCESS_INFORMATION : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// env is the closure's own environment, and it is given to the ClosureAtom base; apply later
    /// matches against this environment, not the caller's.
    /// </summary>
    public com_ms_win32_PROCESS_INFORMATION(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
    {
    }
    /// <summary>
    /// The pattern match must come before Evaluate, because Evaluate reads its input only through
    /// the m8 binding that mmpat puts into callEnv.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
        // The arguments are matched against xxxx.m8 in the closure's stored env, and the cast
        // assumes mmpat returns an Environment.
        callEnv=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
        return Evaluate(callEnv,globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Only the head of the value bound to m8 is examined; later elements of that value are
        // never looked at.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // A matcher signals failure by returning KStream.theEmptyStream, tested by reference with
        // !=. Any other value is treated as a stream whose head is the binding frame.
        if((res=MatchConstructor(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            // Adjoining the frame makes the matcher's bindings visible to lookupVariable inside
            // the Translate step.
            env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
            return TranslateConstructor(env,globals);
        }
        else
            if((res=MatchDefault(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            // Fallback branch. MatchDefault also returns its input frame unchanged, so the test
            // here is the same reference comparison against the empty stream. On success the
            // caller gets Compound.nil.
            env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        // Reached only when both matchers returned the empty stream, so the caller receives
        // Globals.FALSE instead of a translated value.
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    
    /// <summary>
    /// Accepts any expression. It returns the frame it was given and adds no bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe;
    }
    
    /// <summary>
    /// Runs in two steps: a call kept only for its effects, then the call whose value is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // z113 is applied to an argument list built by crossing the value of m3396 with
        // Compound.consFunc over Compound.nil. forceAllSolutions drives the whole result stream so
        // that its work happens here, and the value itself is discarded.
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3396).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
        // The result is built from the inside out. First, m18 is applied to Compound.nil, meaning
        // no arguments. Its value becomes the sole argument of z117. That result and the constant
        // xxxxx.z13397 then form the two-element list passed to m16, whose value is returned.
        // Every apply receives null as exp.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13397).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
    }
    
    /// <summary>
    /// Returns its input frame without inspecting expr, so TranslateConstructor runs with no
    /// bindings from the input.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe;
    }
}

/// <summary>
/// Field-access case. MatchFieldAccess succeeds only for an expression headed by the functor
/// xxxx.m30 with exactly two arguments. TranslateFieldAccess then builds a result from the first
/// argument and the constant xxxxx.z13407.
/// </summary>
public class com_ms_win32_PROCESS_INFORMATION_dwProcessId : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    public com_ms_win32_PROCESS_INFORMATION_dwProcessId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
    {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
        // Same binding step as the constructor atom: the argument list is matched against xxxx.m8
        // so that Evaluate can fetch the input.
        callEnv=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
        return Evaluate(callEnv,globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
        // Matching starts from the empty frame PairFrame.nil, so the only bindings visible to
        // TranslateFieldAccess are the two added by BindFieldAccessArguments.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Unlike the constructor atom, this first matcher really tests the expression. On a wrong
        // functor or arity it returns theEmptyStream, and control falls through to MatchDefault.
        if((res=MatchFieldAccess(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            // The frame holds bindings for m26 and z127. Adjoining it lets TranslateFieldAccess
            // look up the first argument through m26.
            env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
            return TranslateFieldAccess(env,globals);
        }
        else
            if((res=MatchDefault(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
            // The fallback returns Compound.nil whenever the field-access match fails and
            // MatchDefault's frame is not the empty stream.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        // Both matchers returned theEmptyStream.
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe;
    }
    
    /// <summary>
    /// Same two-step shape as TranslateConstructor; here the returned value depends on the matched
    /// first argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Effect-only call to z113 on a list holding the value of m3396. It is fully forced and
        // discarded before the result is built.
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3396).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
        // m32 is applied to a one-element list holding the m26 binding, which is the first
        // argument of the matched form. m16 is then applied to that value together with
        // xxxxx.z13407. For example, for an input (F a b) headed by the m30 functor, m32 receives
        // (a), m16 receives (m32's value, z13407), and b is not read here.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13407).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
    }
    
    /// <summary>
    /// Checks the functor and passes only the argument list on to binding, so the functor itself
    /// never reaches the frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // A null from wfeFunctorCheckExpression against xxxx.m30 means no match. Otherwise the
        // returned value replaces exp and is cast to Compound, and its cdr, the part after the
        // head, is bound.
        if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)))!=null)
            return BindFieldAccessArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds arguments by position into the frame. Each addBinding result is reassigned to cframe,
    /// so the bindings accumulate through reassignment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldAccessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Exactly two arguments are required. Any other count, including zero, returns
        // theEmptyStream, and Evaluate falls back to MatchDefault.
        if(exp.Length()==2)
        {
            // The first argument is bound to xxxx.m26, the symbol that TranslateFieldAccess reads.
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp=exp.cdr;
            // The second argument is bound to xxxx.z127.
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp=exp.cdr;
            // The frame is returned as the success value; Evaluate reads it back through getHead()
            // and a cast to Frame.
            return cframe;
        }
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}

/// <summary>
/// Behaves like the dwProcessId atom at every step, with the same functor, arity and bindings. The
/// only difference is the constant in its result, xxxxx.z13417 instead of xxxxx.z13407.
/// </summary>
public class com_ms_win32_PROCESS_INFORMATION_dwThreadId : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    public com_ms_win32_PROCESS_INFORMATION_dwThreadId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
    {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
        // Matches the argument list against xxxx.m8 in the closure's stored environment before
        // dispatching.
        callEnv=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
        return Evaluate(callEnv,globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Same functor-and-arity test as the process-id atom; an empty-stream result sends control
        // to MatchDefault.
        if((res=MatchFieldAccess(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            // Adjoins the m26 and z127 bindings so the first argument can be looked up during
            // translation.
            env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
            return TranslateFieldAccess(env,globals);
        }
        else
            if((res=MatchDefault(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
            // Fallback result when the field-access form did not match.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Effect-only call to z113, forced completely and discarded before the result is built.
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3396).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
        // Same construction as the process-id atom: m32 is applied to the first argument, and m16
        // receives that value with xxxxx.z13417 as its second argument.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13417).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // A null result means the expression is not headed by xxxx.m30, and matching fails with
        // theEmptyStream.
        if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)))!=null)
            return BindFieldAccessArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldAccessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Rejects any argument count other than two, so the two car reads below always have an
        // element to take.
        if(exp.Length()==2)
        {
            // The first argument goes to xxxx.m26, the symbol TranslateFieldAccess reads.
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp=exp.cdr;
            // The second argument goes to xxxx.z127.
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp=exp.cdr;
            // The returned frame becomes the head that Evaluate adjoins to the environment.
            return cframe;
        }
        else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}

}
