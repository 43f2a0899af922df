/*
 * Three closure classes for the Kablok evaluator, each run through apply with an argument
 * Compound. apply uses MUtils.mmpat to bind the arguments under the key m13096. Evaluate then
 * takes the head of that binding and tries its rules in a fixed order, starting each from
 * PairFrame.nil. The first rule whose result is not KStream.theEmptyStream has the Frame at the
 * head of that result adjoined to the environment before its body runs. Match methods pass a Frame
 * down through nested structural checks, returning either that frame with bindings added or the
 * empty-stream sentinel. If every rule fails, Evaluate returns Globals.FALSE.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure with two rules, MatchFirstRule and then MatchDefault. Neither looks at the
	/// expression; both hand back the frame they receive, so which branch runs depends only on
	/// whether PairFrame.nil compares equal to KStream.theEmptyStream.
	/// </summary>
	public class com_ms_com_IEnumConnectionPoints : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
	/// <summary>
	/// apply reads env from the ClosureAtom base, so the environment given here is the scope the
	/// argument binding is matched into.
	/// </summary>
	public com_ms_com_IEnumConnectionPoints(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) { }
	/// <summary>
	/// The evaluator calls this with args as the argument list; the exp parameter is not read.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// The environment returned by mmpat is the one Evaluate reads m13096 from, so the key passed
	// here must match the key Evaluate looks up.
	Zenletia.Kablok.Runtime.evaluator.environments.Environment tmpMatcherVar448 = null; tmpMatcherVar448 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args,env); 
	return Evaluate(tmpMatcherVar448, globals); 
	}
	/// <summary>
	/// Dispatches on the head of the m13096 binding and returns the body result of the first rule
	/// that succeeds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// A rule's result is a stream whose head is the Frame of bindings it produced; only the
	// sentinel KStream.theEmptyStream means failure.
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead(); Zenletia.Kablok.Runtime.evaluator.streams.Flowable lhsValue = null;lhsValue=MatchFirstRule(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals); if (lhsValue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
	{ env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lhsValue.getHead()); 
	// The body applies m13100 to a one-element argument list. That list is built by crossing the
	// constant m15500 with consFunc onto Compound.nil, and the call's result is returned directly.
	return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m15500).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	
	else if ((lhsValue=MatchDefault(exp, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
	{ env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lhsValue.getHead()); 
	// The default body returns the empty list Compound.nil, not FALSE, so a default match can be
	// told apart from every rule failing.
	return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	
	else {
	 // Reached only when both rules returned the empty-stream sentinel.
	 return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; }
	 
	
	}
	/// <summary>
	/// Accepts any expression by returning the frame it is given, with no bindings added.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	return cframe; 
	}
	/// <summary>
	/// Makes no test on expr and returns cframe as is, so it succeeds in exactly the cases where
	/// MatchDefault would.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	return cframe; 
	}
	}
	/// <summary>
	/// Clone closure with three rules, tried in this order: MatchFrameRule, whose body is
	/// ApplyFrameRule; MatchEmptyRule, whose body calls z113205 with no arguments; and
	/// MatchDefault.
	/// </summary>
	public class com_ms_com_IEnumConnectionPoints_Clone : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
	public com_ms_com_IEnumConnectionPoints_Clone(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) { }
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// Binds the arguments under m13096, which Evaluate reads back as the expression to dispatch
	// on.
	Zenletia.Kablok.Runtime.evaluator.environments.Environment tmpMatcherVar449 = null; tmpMatcherVar449 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args,env); 
	return Evaluate(tmpMatcherVar449, globals); 
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// Each rule starts from cframe. A failing rule returns the sentinel rather than a frame, so
	// nothing it bound is adjoined before the next rule is tried.
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead(); Zenletia.Kablok.Runtime.evaluator.streams.Flowable lhsValue = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;lhsValue=MatchFrameRule(exp, cframe, env, globals); if (lhsValue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
	{ env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lhsValue.getHead()); 
	// ApplyFrameRule runs in the adjoined env, so m13158 and m13108 resolve there to the values
	// BindTypeAndValue captured.
	return ApplyFrameRule(env, globals);
	}
	
	else if ((lhsValue=MatchEmptyRule(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
	{ env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lhsValue.getHead()); 
	// The matched expression had functor z113167 and no arguments. The body applies z113205 with
	// Compound.nil as its argument list and returns that result.
	return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
	}
	
	else if ((lhsValue=MatchDefault(exp, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
	{ env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lhsValue.getHead()); 
	// Same default as in the other closures: the empty list, distinct from FALSE.
	return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	
	else {
	 // All three rules returned the sentinel.
	 return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; }
	 
	
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	return cframe; 
	}
	/// <summary>
	/// Succeeds only when the functor is z113167 and the argument list is empty. For example, that
	/// functor with one argument reaches MatchNoArguments with a non-nil list and fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	// wfeFunctorCheckExpression gives null when the functor differs. Otherwise its result is
	// treated as a Compound, and the cdr of that Compound, the argument list, is checked next.
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return MatchNoArguments(((Compound) exp).cdr, cframe, env, globals); 
	else {
	 
	

        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
	}
	
	}
	/// <summary>
	/// Accepts only the empty argument list and returns cframe with nothing bound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe; else 
	{
	 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
	 
	
	}
	/// <summary>
	/// Body of the frame rule, in three ordered steps. First it defines m15498 in env as m15226
	/// applied to the two-element list of the constant z115499 and the result of m13100 on the
	/// constant m15500, then forces all solutions. Next it forces a nested call that reads m15498
	/// back, so the definition must come first. Finally it returns z113129 applied to the value of
	/// m15498.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFrameRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m15498,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m15226).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z115499).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m15500).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions(); 
	// The forced call applies m13424 to one argument, the result of m13124 on two arguments. The
	// first is m13164 applied to z113129 of the bound m13158 and the constant z14341. The second
	// is m13126 applied to z114653 of z113129 of m15498. The result is thrown away;
	// forceAllSolutions makes the call run before the return below.
	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13424).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z14341).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114653).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m15498).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions(); return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m15498).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Matches functor m13122 and passes its arguments on. The structure must hold at each level:
	/// one argument, that argument with functor z113161, and exactly two inner arguments. Otherwise
	/// the empty stream comes back.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	// A non-null result is cast to Compound, and its cdr holds the argument list that
	// MatchSingleArgument checks.
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return MatchSingleArgument(((Compound) exp).cdr, cframe, env, globals); 
	else {
	 
	

        // Functor mismatch: the rule fails and Evaluate moves on to MatchEmptyRule.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
	}
	
	}
	/// <summary>
	/// Requires exactly one argument. For (x) it passes x to MatchTypedArgument; for an empty list
	/// or (x y) it fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchTypedArgument(exp.car, cframe, env, globals); else 
	{
	 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
	 
	
	}
	/// <summary>
	/// The single argument must itself carry functor z113161, and its own arguments go on to
	/// BindTypeAndValue.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return BindTypeAndValue(((Compound) exp).cdr, cframe, env, globals); 
	else {
	 
	

        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
	}
	
	}
	/// <summary>
	/// Binds a two-element argument list by position: for (a b), m13158 is bound to a and m13108 to
	/// b, and the extended frame becomes the match result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeAndValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// The length must be exactly 2. A list of one or three elements fails with the empty stream
	// instead of binding a prefix.
	if (exp.Length() == 2) 
	{
	 // The return value of addBinding is kept in cframe, so the second binding builds on the frame
	 // this call returns.
	 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                // Moves to the second element before it is bound.
                exp=exp.cdr;
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp=exp.cdr;
	// Returning a frame marks success, because Evaluate only compares the result against
	// KStream.theEmptyStream.
	return cframe; }
	
	else {
	 
	

        // Wrong arity: the rule fails.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
	}
	
	
	}
	}
	/// <summary>
	/// iid closure with one structural rule, MatchTypedRule, whose body returns the value bound to
	/// m13272, and then MatchDefault.
	/// </summary>
	public class com_ms_com_IEnumConnectionPoints_iid : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
	public com_ms_com_IEnumConnectionPoints_iid(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) { }
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// Binds the arguments under m13096, the key Evaluate reads the expression from.
	Zenletia.Kablok.Runtime.evaluator.environments.Environment tmpMatcherVar450 = null; tmpMatcherVar450 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args,env); 
	return Evaluate(tmpMatcherVar450, globals); 
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// Same dispatch pattern as the other closures, with MatchTypedRule tried first from
	// PairFrame.nil.
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead(); Zenletia.Kablok.Runtime.evaluator.streams.Flowable lhsValue = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;lhsValue=MatchTypedRule(exp, cframe, env, globals); if (lhsValue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
	{ env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lhsValue.getHead()); 
	// The value of m13272 is returned as looked up, without being applied, unlike the rule bodies
	// in the other two closures.
	return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
	}
	
	else if ((lhsValue=MatchDefault(exp, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
	{ env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lhsValue.getHead()); 
	// The default match returns the empty list Compound.nil.
	return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
	
	else {
	 // Both rules returned the sentinel.
	 return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; }
	 
	
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	return cframe; 
	}
	/// <summary>
	/// Matches a top-level expression with functor z113161 and exactly two arguments. For example,
	/// that functor applied to (a b) binds m13158 to a and m13108 to b.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	// A null result means a different functor; otherwise the cdr of the Compound is the argument
	// list bound below.
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return BindTypeAndValue(((Compound) exp).cdr, cframe, env, globals); 
	else {
	 
	

        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
	}
	
	}
	/// <summary>
	/// Same positional binding as the copy in the Clone closure. The two are separate methods, so a
	/// change to one does not reach the other.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeAndValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// Exactly two arguments are required; any other length returns the empty stream.
	if (exp.Length() == 2) 
	{
	 // m13158 takes the first argument, and the frame returned by addBinding replaces cframe.
	 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp=exp.cdr;
	// m13108 takes the second argument, after exp has moved one step along the list.
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp=exp.cdr;
	return cframe; }
	
	else {
	 
	

        // Wrong arity, so Evaluate falls through to MatchDefault.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
	}
	
	
	}
	}
}
