/*
 * Rewrites one matched expression. apply binds the call's arguments under xxxx.m8, and
 * evaluateRules takes the head of that value and tests it with matchFieldAccess. On a match, the
 * returned frame is adjoined to the environment so rewriteFieldAccess can read the bound names.
 * The rewrite ends with the constant xxxxx.z14595.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_SERIALKEYS_iBaudRate:ClosureAtom{
	
	public com_ms_win32_SERIALKEYS_iBaudRate(Environment env) : base(env)
	{
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment arefAnswer=null;
		arefAnswer = MUtils.mmpat(xxxx.m8, args, env);

		return evaluateRules(arefAnswer, globals);
	}
	public Flowable evaluateRules(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(xxxx.m8).getHead();
		Flowable aref = null;
		Frame cframe = PairFrame.nil;

		// On a match, the frame is taken with getHead and adjoined to the environment. Without
		// that step, the lookups of m26 in rewriteFieldAccess would not see the values bound in
		// bindFieldAccess.
		if ((aref = matchFieldAccess(expr, cframe, env, globals )) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) aref.getHead());
			return rewriteFieldAccess(env,globals);
		}
		else if ((aref = matchAny(expr, PairFrame.nil, env,globals )) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) aref.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}
	public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	/// <summary>
	/// First applies the closure bound to z113 to a one-item list built from m4556's value and
	/// forces all its solutions, discarding them. It then applies m32 to a list of m26's value and
	/// hands m16 the two-item list of that result and xxxxx.z14595.
	/// </summary>
	public Flowable rewriteFieldAccess(Environment env, Globals globals)
	{
		(env.lookupVariable(xxxx.z113)).apply((env.lookupVariable(xxxx.m4556)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		return (env.lookupVariable(xxxx.m16)).apply((env.lookupVariable(xxxx.m32)).apply((env.lookupVariable(xxxx.m26)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (xxxxx.z14595).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	public Flowable matchFieldAccess(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m30))!=null)
			return bindFieldAccess(((Compound)exp).cdr,cframe,env,globals);
		else
			return KStream.theEmptyStream;
	}
	public Flowable bindFieldAccess(Compound exp,Frame cframe,Environment env,Globals globals)
	{

		// Only a two-item tail binds. A tail (a b) sets m26 to a and z127 to b. A tail of one or
		// three items returns the empty stream, so evaluateRules falls through to matchAny.
		if(exp.Length()==2){

			cframe=cframe.addBinding(new Binding(xxxx.m26,exp.car));

			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(xxxx.z127,exp.car));

			exp=exp.cdr;


			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
}
}
