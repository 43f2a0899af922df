/*
 * Implements a callable closure that tries two clauses in order against its argument list and
 * evaluates the body of the first clause that fits. apply binds the incoming arguments through the
 * z118155 pattern, and the dispatcher tests the head of that binding. The first clause needs the
 * m18188 functor with exactly one argument, which it binds to z118173. The catch-all clause ends
 * the call with nil, and FALSE is returned only if that clause also reports the empty stream.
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

public class com_ms_win32_NMLISTVIEW_NMLISTVIEW : ClosureAtom {
	public com_ms_win32_NMLISTVIEW_NMLISTVIEW(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment temp_env = null;
			 // The environment built here from args is the only one the dispatcher reads, so every
			 // later lookup of z118155 depends on this match.
			 temp_env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)MUtils.mmpat (z118155,args,env);
			return m19980(temp_env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19980(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var incomingList = (env.lookupVariable (z118155).getHead());
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable p0 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
		// Each clause signals failure with KStream.theEmptyStream. On success the frame it returns
		// is adjoined, so the body can look up the bindings that frame holds.
		if (( p0 = m19982(incomingList,frame,env,globals) ) != KStream.theEmptyStream) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)p0.getHead ());
			return z119983(env,globals);
		}
		else if((p0=m19984(incomingList,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=KStream.theEmptyStream){
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p0.getHead());
			return Compound.nil;
		}else return Globals.FALSE;
	}
	/// <summary>
	/// Ignores the expression and returns the frame it was given, so any input takes this branch
	/// unless that frame is the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19984(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119983(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		
	// The two m18160 calls are forced to completion before the result is built, and their values
	// are discarded.
	env.lookupVariable(m18160).apply(env.lookupVariable(z119937).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	env.lookupVariable(m18160).apply(env.lookupVariable(m19306).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	// Evaluates from the inside out: m18164 with no arguments, then z118163 on that result, then
	// m18162 on that value and the constant m19938, then z118191 on that and the result of m18192,
	// and finally m18190 on that, whose result is returned.
	return env.lookupVariable(m18190).apply(env.lookupVariable(z118191).apply(env.lookupVariable(m18162).apply(env.lookupVariable(z118163).apply(env.lookupVariable(m18164).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,m19938.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,env.lookupVariable(m18192).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,Compound.nil),null,globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19982 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// wfeFunctorCheckExpression gives null when the m18188 functor check fails; otherwise it
		// gives the expression, and its cdr is the argument list.
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp,m18188)) != null)
			return z119981(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
	}
	
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119981 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Exactly one argument is accepted. For example, (a) binds z118173 to a, while () and (a
		// b) fail with the empty stream.
		if(exp!=Compound.nil&&exp.cdr==Compound.nil){
			cframe = cframe.addBinding(new Binding(z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
}
}
