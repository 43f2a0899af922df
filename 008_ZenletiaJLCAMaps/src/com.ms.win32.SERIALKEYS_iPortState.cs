/*
 * Maps one expression to a rewritten form. The incoming arguments are matched under xxxx.m8, and
 * the head of the result goes through matchFieldAccess. A successful match extends the environment
 * with its bindings and then calls rewriteFieldAccess, which closes with the constant
 * xxxxx.z14605.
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
public class com_ms_win32_SERIALKEYS_iPortState:ClosureAtom{
	
	public com_ms_win32_SERIALKEYS_iPortState(Environment env) : base(env)
	{
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment arefAnswer=null;
		// mmpat yields the environment that evaluateRules reads m8 from. Because evaluateRules
		// receives this environment and not the closure's own, later lookups see the argument
		// binding.
		arefAnswer = MUtils.mmpat(xxxx.m8, args, env);

		return evaluateRules(arefAnswer, globals);
	}
	public Flowable evaluateRules(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(xxxx.m8).getHead();
		Flowable aref = null;
		Frame cframe = PairFrame.nil;

		if ((aref = matchFieldAccess(expr, cframe, env, globals )) != KStream.theEmptyStream) {
			// Adjoining the match frame here puts m26 and z127 in scope for rewriteFieldAccess.
			// matchAny is consulted only when matchFieldAccess returned the empty stream.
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
	/// The z113 call runs for its effects, since forceAllSolutions' result is dropped. The value
	/// returned comes from m16 applied to a pair: m32 applied to m26's value, then xxxxx.z14605.
	/// </summary>
	public Flowable rewriteFieldAccess(Environment env, Globals globals)
	{
		(env.lookupVariable(xxxx.z113)).apply((env.lookupVariable(xxxx.m4556)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		return (env.lookupVariable(xxxx.m16)).apply((env.lookupVariable(xxxx.m32)).apply((env.lookupVariable(xxxx.m26)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (xxxxx.z14605).cross(Compound.consFunc, Compound.nil)), null, globals);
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

		// The argument tail must have exactly two items. For example, (x y) binds m26 to x and
		// z127 to y, while any other length gives KStream.theEmptyStream.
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
