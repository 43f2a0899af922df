/*
 * Implements the always closure as a pattern-directed function. apply binds the argument list
 * against a pattern, and z171391 then tries three clauses in order on the bound expression. Each
 * clause test yields either a binding frame or KStream.theEmptyStream, and a successful frame is
 * adjoined to the environment before that clause's body runs. The first clause wants a
 * two-argument compound with functor xxxx.m66778, the second a zero-argument one with functor
 * xxxx.z166783, and the third does not inspect the expression.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
public class com_ms_dxmedia_Statics_always : ClosureAtom 
{
	public com_ms_dxmedia_Statics_always(Environment env) : base(env) 
	{
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) 
	{
		Environment e771393=null;
		// MUtils.mmpat matches args against the xxxx.z166705 pattern in the closure's captured
		// env, and its result is cast directly to an Environment.
		e771393=(Environment)MUtils.mmpat(xxxx.z166705,args,env);
		return z171391(e771393, globals);
	}
	public Flowable z171391(Environment env, Globals globals) 
	{
		Sexp s=env.lookupVariable(xxxx.z166705).getHead();
		Flowable dstream=null;
		Frame cframe=PairFrame.nil;
		if((dstream=z171393(s, cframe, env, globals))!=KStream.theEmptyStream) 
		{
			// Only the first frame of the match stream is adjoined, so the clause body runs with a
			// single set of bindings.
			env=env.adjoin((Frame)dstream.getHead());
			return m71394(env, globals);
		} 
		else if((dstream=z171397(s, cframe, env, globals))!=KStream.theEmptyStream) 
		{
			env=env.adjoin((Frame)dstream.getHead());
			return env.lookupVariable(xxxx.m66784).apply(Compound.nil, null, globals);
		} 
		else if((dstream=m71398(s, PairFrame.nil, env, globals))!=KStream.theEmptyStream) 
		{
			env=env.adjoin((Frame)dstream.getHead());
			return Compound.nil;
		} 
		else
			return Globals.FALSE;
	}
	public Flowable m71398(Sexp expr, Frame cframe, Environment env, Globals globals) 
	{
		return cframe;
	}
	public Flowable z171397(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z166783))!=null) 
		{
			return m71396(((Compound)exp).cdr, cframe, env, globals);
		} 
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Succeeds only when no arguments follow the functor; the frame passes through with no new
	/// bindings.
	/// </summary>
	public Flowable m71396(Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		if(exp==Compound.nil)
			return cframe;
		else
			return KStream.theEmptyStream;
	}
	public Flowable m71394(Environment env, Globals globals) 
	{
		// forceAllSolutions evaluates each result stream fully, so both calls finish, in this
		// order, before the final call is built; their results are discarded.
		// x.cross(Compound.consFunc, Compound.nil) wraps x as a one-element argument list.
		env.lookupVariable(xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(xxxx.m66818).apply(env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// Applies xxxx.z166819 to two arguments, each built with xxxx.z166731. The first comes
		// from xxxx.m66732 of xxxxx.z166733 together with xxxxx.z167993. The second comes from
		// three nested calls that start from xxxx.m66732 of xxxx.z166821's zero-argument result
		// and add xxxxx.m66822, xxxxx.z166823 and xxxxx.z171395 in turn.
		return env.lookupVariable(xxxx.z166819).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.m66732).apply(xxxxx.z166733.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z167993.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.m66732).apply(env.lookupVariable(xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.z171395.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	public Flowable z171393(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66778))!=null) 
		{
			return m71392(((Compound)exp).cdr, cframe, env, globals);
		} 
		else
			return KStream.theEmptyStream;
	}
	public Flowable m71392(Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		// Binds the two arguments by position; any other count gives the empty stream and the
		// clause fails. For (f a b), exp is (a b), so the frame gets xxxx.z166775=a and
		// xxxx.z166751=b, and m71394 later reads xxxx.z166775.
		if(exp.Length()==2) 
		{
			cframe=cframe.addBinding(new Binding(xxxx.z166775, (Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(xxxx.z166751, (Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		} 
		else
			return KStream.theEmptyStream;
	}
}
}
