/*
 * Implements a callable closure that tries two clauses in order against its argument list. apply
 * binds the arguments through the z118155 pattern, and the dispatcher tests the head of that
 * binding. The first clause needs the m18176 functor with exactly two arguments, which it binds to
 * m18172 and z118173. On a match the body forces two m18160 calls, passes the m18172 value through
 * m18178, and returns m18162 applied to that result and the constant m3946. When the first clause
 * fails, the catch-all clause yields nil.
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

public class com_ms_win32_NMLISTVIEW_lParam : ClosureAtom {
	public com_ms_win32_NMLISTVIEW_lParam(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment temp_env = null;
			 // Every later lookup of z118155 reads the environment produced by this match.
			 temp_env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)MUtils.mmpat (z118155,args,env);
			return z119971(temp_env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119971(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var incomingList = (env.lookupVariable (z118155).getHead());
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable p0 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
		// Failure is signalled with KStream.theEmptyStream. On success the returned frame is
		// adjoined so the body can see m18172 and z118173.
		if (( p0 = z119973(incomingList,frame,env,globals) ) != KStream.theEmptyStream) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)p0.getHead ());
			return m19974(env,globals);
		}
		else if((p0=z119975(incomingList,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=KStream.theEmptyStream){
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p0.getHead());
			return Compound.nil;
		}else return Globals.FALSE;
	}
	/// <summary>
	/// Returns the frame it was given whatever the expression is, so this clause accepts any input.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119975(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19974(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		
	// Both m18160 calls are run to completion for their effects, and their values are discarded.
	env.lookupVariable(m18160).apply(env.lookupVariable(z119937).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	env.lookupVariable(m18160).apply(env.lookupVariable(m19306).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	// Inner call first: m18178 on the bound m18172 value, then m18162 on that result followed by
	// the constant m3946.
	return env.lookupVariable(m18162).apply(env.lookupVariable(m18178).apply(env.lookupVariable(m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,m3946.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119973 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// A null result means the m18176 functor check failed; otherwise the cdr of the expression
		// is the argument list.
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp,m18176)) != null)
			return m19972(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
	}
	
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19972 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Binds by position only when the length is 2. For example, (p q) binds m18172 to p and
		// z118173 to q, while one or three arguments give the empty stream.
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
