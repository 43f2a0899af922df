/*
 * Implements a callable closure with the same two-clause shape as the m18176 clause closures.
 * apply binds the arguments through z118155, and the dispatcher tests the head of that binding.
 * The first clause needs the m18176 functor with exactly two arguments, which it binds to m18172
 * and z118173. On a match the body forces two m18160 calls and returns m18162 applied to the
 * m18178 result for m18172 and the constant z119993. Otherwise the catch-all clause yields nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using static Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using static Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {

public class com_ms_win32_NMLISTVIEW_ptAction_x : ClosureAtom {
	public com_ms_win32_NMLISTVIEW_ptAction_x(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment temp_env = null;
			 // The dispatcher reads z118155 only from the environment this match produces.
			 temp_env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)MUtils.mmpat (z118155,args,env);
			return z119989(temp_env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119989(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var incomingList = (env.lookupVariable (z118155).getHead());
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable p0 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
		// An empty-stream result means the clause failed. On success its frame is adjoined, which
		// makes m18172 and z118173 visible to the body.
		if (( p0 = z119991(incomingList,frame,env,globals) ) != KStream.theEmptyStream) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)p0.getHead ());
			return m19992(env,globals);
		}
		else if((p0=m19994(incomingList,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=KStream.theEmptyStream){
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p0.getHead());
			return Compound.nil;
		}else return Globals.FALSE;
	}
	/// <summary>
	/// Returns its input frame unchanged, so it accepts any expression.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19994(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19992(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		
	// The two m18160 calls are evaluated eagerly by forceAllSolutions before the returned
	// expression, and their results are dropped.
	env.lookupVariable(m18160).apply(env.lookupVariable(z119937).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	env.lookupVariable(m18160).apply(env.lookupVariable(m19306).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	// m18178 is applied to the m18172 binding, and m18162 then receives that value followed by the
	// constant z119993.
	return env.lookupVariable(m18162).apply(env.lookupVariable(m18178).apply(env.lookupVariable(m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,z119993.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119991 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Continues to argument binding only when the expression carries the m18176 functor; the
		// cdr is its argument list.
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp,m18176)) != null)
			return m19990(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
	}
	
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19990 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Requires length 2 and binds in order. For example, (p q) gives m18172 = p and z118173 =
		// q, and any other length fails.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(m18172, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
}
}
