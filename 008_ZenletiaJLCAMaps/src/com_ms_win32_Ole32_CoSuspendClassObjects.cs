/*
 * Handles one call form of the rewrite rules. apply binds the incoming arguments through
 * MUtils.mmpat, and Rule reads the bound expression and tries MatchCall first. MatchCall accepts
 * an m18188 form whose single argument is an m18176 target of exactly two parts, and binds those
 * parts as m18172 and z118173. On a match, Rewrite runs two calls for their effects and returns a
 * nested application built from the bound values. Otherwise Rule falls back to MatchDefault and
 * returns Compound.nil, or Globals.FALSE if that also fails; the matchers signal failure with
 * KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{



public class com_ms_win32_Ole32_CoSuspendClassObjects : ClosureAtom
{

	public com_ms_win32_Ole32_CoSuspendClassObjects(Environment env) : base(env)
	{
	}

	/// <summary>
	/// The _user:definition_ expressions are applied to this environment
	/// </summary> 
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Environment env2 = null;

		
// Pattern Matching
														env2 = MUtils.mmpat(Symbols.z118155, args, this.env);

				return Rule(env2
,globals);

	}

	public Flowable Rule(Environment env,Globals globals)
	{
	// Only the head of the z118155 binding is matched, read from the environment that mmpat built
	// from args in apply.
	Sexp expr = env.lookupVariable(Symbols.z118155).getHead();
	Flowable solutions;
	Frame cframe = PairFrame.nil;
	// The frame from the first solution is adjoined so Rewrite can look up m18172 and z118173 by
	// name; the default branch is tried only when the call form does not match.
	if((solutions = MatchCall(expr, cframe, env, globals)) != KStream.theEmptyStream) {
		env = env.adjoin((Frame) solutions.getHead());

					return Rewrite(env
, globals);
	} else 	if((solutions = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
		env = env.adjoin((Frame) solutions.getHead());

					return Compound.nil;
	} else return Globals.FALSE;
	}
	/// <summary>
	/// Returns the frame it is given unchanged, so Rule's fallback branch succeeds unless
	/// PairFrame.nil compares equal to the empty stream.
	/// </summary>
	public Flowable MatchDefault(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
		return cframe;}
	public Flowable Rewrite(Environment env,Globals globals)
	{
				// Both results are forced and then discarded, so these two calls finish before the
				// returned expression is built; the second call gets the bound m18172 as its only
				// argument.
				env.lookupVariable(Symbols.m18160).apply( 
env.lookupVariable(Symbols.m21524).cross( 
Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
				env.lookupVariable(Symbols.m21538).apply( 
env.lookupVariable(Symbols.m18172).cross( 
Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();

				// Result shape: z118191 applied to (m18162 applied to (z118163 applied to (m18164
				// applied to no arguments), Constants.z121895), m18192 applied to no arguments);
				// x.cross(Compound.consFunc, Compound.nil) forms a one-element argument list.
				return env.lookupVariable(Symbols.z118191).apply(
					env.lookupVariable(Symbols.m18162).apply(
						env.lookupVariable(Symbols.z118163).apply(
													env.lookupVariable(Symbols.m18164).apply(
																					Compound.nil,null, globals).cross(
Compound.consFunc,Compound.nil),null, globals).cross(
Compound.consFunc,
												((Sexp) Constants.z121895).cross(
Compound.consFunc,Compound.nil)),null, globals).cross(
Compound.consFunc,
										env.lookupVariable(Symbols.m18192).apply(
																Compound.nil,null, globals).cross(
Compound.consFunc,Compound.nil)),null, globals);
			}
	public Flowable MatchCall(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// A null result means the functor check failed; otherwise the cdr of the checked compound
		// is the argument list.
		exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m18188);
		if(exp!=null)
			return MatchCallArgs(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
			}
		public Flowable MatchCallArgs(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Exactly one argument is accepted: (t) goes on to MatchTarget, while () or (t u) yields
		// the empty stream.
		if(exp!=Compound.nil && exp.cdr==Compound.nil)
			return MatchTarget(exp.car, cframe, env, globals);
		else
			return KStream.theEmptyStream;
			}
		public Flowable MatchTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m18176);
		if(exp!=null)
			return BindTargetParts(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
			}
		public Flowable BindTargetParts(Compound exp,Frame cframe,Environment env,Globals globals)
	{
				// Example: target parts (a b) bind m18172 to a and z118173 to b, while (a b c)
				// fails with the empty stream; on success the frame itself is returned, and Rule
				// takes its head.
				if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(Symbols.m18172, (Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z118173, (Flowable)exp.car));
				exp=exp.cdr;return cframe;
			}
		else
			return KStream.theEmptyStream;
			}

	

}
	

}
