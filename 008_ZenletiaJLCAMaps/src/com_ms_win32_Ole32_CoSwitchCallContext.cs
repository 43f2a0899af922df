/*
 * Handles a second call form with the same flow as the CoSuspendClassObjects rule. apply binds
 * arguments via MUtils.mmpat, and Rule tries MatchCall; on success it adjoins the bound frame and
 * calls Rewrite, and otherwise it falls back to MatchDefault (returning Compound.nil) or returns
 * Globals.FALSE. Here the m18188 form takes two arguments. The first is an m18176 target of
 * exactly two parts, bound as m18172 and z118173; the second is bound as z121549. Matching the
 * second argument is deferred through a GenericInternalFunction, which re-enters this object's
 * call with label 0 and the saved state.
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



public class com_ms_win32_Ole32_CoSwitchCallContext : ClosureAtom
{

	public com_ms_win32_Ole32_CoSwitchCallContext(Environment env) : base(env)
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
	// Only the head of the z118155 binding, taken from the environment mmpat built in apply, is
	// matched.
	Sexp expr = env.lookupVariable(Symbols.z118155).getHead();
	Flowable solutions;
	Frame cframe = PairFrame.nil;
	// Adjoining the first solution's frame makes m18172, z118173 and z121549 visible to Rewrite by
	// name.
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
	/// Returns its frame unchanged, so the fallback branch in Rule normally succeeds and yields
	/// Compound.nil.
	/// </summary>
	public Flowable MatchDefault(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
		return cframe;}
	public Flowable Rewrite(Environment env,Globals globals)
	{
				// These two results are forced and discarded so the calls complete before the
				// returned value is built; the second call takes the bound m18172 as its single
				// argument.
				env.lookupVariable(Symbols.m18160).apply( 
env.lookupVariable(Symbols.m21524).cross( 
Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
				env.lookupVariable(Symbols.m21538).apply( 
env.lookupVariable(Symbols.m18172).cross( 
Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();

				// Result shape: z118191 applied to (m18162 applied to (z118163 applied to (m18164
				// applied to no arguments), Constants.m21908), m18192 applied to (m18178 applied
				// to (z121549))). Unlike the sibling rule, the last part uses the bound second
				// call argument.
				return env.lookupVariable(Symbols.z118191).apply(
					env.lookupVariable(Symbols.m18162).apply(
						env.lookupVariable(Symbols.z118163).apply(
													env.lookupVariable(Symbols.m18164).apply(
																					Compound.nil,null, globals).cross(
Compound.consFunc,Compound.nil),null, globals).cross(
Compound.consFunc,
												((Sexp) Constants.m21908).cross(
Compound.consFunc,Compound.nil)),null, globals).cross(
Compound.consFunc,
										env.lookupVariable(Symbols.m18192).apply(
												env.lookupVariable(Symbols.m18178).apply(
																		env.lookupVariable(Symbols.z121549).cross(
Compound.consFunc,Compound.nil),null, globals).cross(
Compound.consFunc,Compound.nil),null, globals).cross(
Compound.consFunc,Compound.nil)),null, globals);
			}
	public Flowable MatchCall(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// A null result means the expression is not an m18188 form; otherwise its cdr holds the
		// call arguments.
		exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m18188);
		if(exp!=null)
			return MatchCallArgs(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
			}
		public Flowable MatchCallArgs(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// The target is matched first, then flatmap runs the continuation on each resulting frame
		// with the remaining arguments. The saved state order (rest, env, globals) must match the
		// casts in call.
		if(exp!=Compound.nil)
						{Flowable solutions =MatchTarget(exp.car, cframe, env, globals);
						return solutions.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr,
env,
globals }));}
		else
			return KStream.theEmptyStream;
			}
		public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Example: for call arguments (target x), exp is (x) and x is bound to z121549; for
		// (target) or (target x y) the rest is empty or too long, and the empty stream is
		// returned.
		if(exp!=Compound.nil && exp.cdr==Compound.nil){
				cframe=cframe.addBinding(new Binding(Symbols.z121549, (Flowable)exp.car));
				return cframe;}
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
				// Example: target parts (a b) bind m18172 to a and z118173 to b; a different part
				// count fails with the empty stream.
				if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(Symbols.m18172, (Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z118173, (Flowable)exp.car));
				exp=exp.cdr;return cframe;
			}
		else
			return KStream.theEmptyStream;
			}
		
	/// <summary>
	/// Label 0 is the only continuation: arg is a frame produced by MatchTarget, and state is the
	/// array built in MatchCallArgs. Any other label leaves solutions null.
	/// </summary>
	public override Flowable call (int label, object [] state, Sexp arg)
		{
			Flowable solutions = null; int choice = label;

		switch (choice)
			{
			case 0: solutions = BindSingleArgument(
							(Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;}
		return solutions;}

		

}
	

}
