/*
 * Matches one argument expression against two clauses and a default, in that order. Both clauses
 * return the value of z120507 looked up through the environment extended with their bindings.
 * apply binds the arguments to m20458, and evaluateClauses matches the head of that value,
 * adjoining only the first frame of the first non-empty result. Clause 1 takes an m20474 form with
 * exactly two arguments. Clause 2 takes an m20514 form whose first argument is such an m20474 form
 * and whose single remaining argument is bound to z120511; the two stages are joined through
 * flatmap and the label-0 dispatch.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
public class java_io_CharArrayReader_markedPos:ClosureAtom
{
	public java_io_CharArrayReader_markedPos(Environment env):base(env)
	{
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env;
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, this.env);
		return evaluateClauses(env, globals);
	}
	public Flowable evaluateClauses(Environment env, Globals globals)
	{
		// Only the head of the m20458 value is matched, so any further elements are ignored.
		var expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
		Flowable result;
		Frame cframe=PairFrame.nil;
		// Clause order matters here, because the comparison is by reference against
		// KStream.theEmptyStream and the first clause that does not match empty wins.
		if(  (result = matchClause1(expr,cframe,env,globals))!=KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)result.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
		}
		else if((result = matchClause2(expr,cframe,env,globals))!=KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)result.getHead());
			// Clause 2 also binds m20470, z120471 and z120511, yet it returns z120507 just as
			// clause 1 does.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
		}
		else if((result = matchDefault(expr,PairFrame.nil, env,globals))!=KStream.theEmptyStream)
		{
			// matchDefault passes the nil frame through unchanged, and Compound.nil is returned.
			env = env.adjoin((Frame)result.getHead());
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	public Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
		return cframe;
	}
	public Flowable matchClause2(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// When the check against m20514 gives a non-null result, its argument list (the cdr) is
		// passed on.
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20514))!=null )
			return matchClause2Arguments(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	public Flowable matchClause2Arguments(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
		{
			Flowable temp=matchInnerPattern(exp.car,cframe,env,globals);
			// Each frame from the inner m20474 match goes, together with the remaining arguments,
			// env and globals, to call with label 0 and so on to bindClause2Rest.
			return temp.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
		}
		return KStream.theEmptyStream;
	}
	public Flowable bindClause2Rest(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Trace: arguments ((m20474 a b) c) bind m20470 to a and z120471 to b, then c to z120511.
		// An empty or longer rest makes clause 2 fail.
		if(exp!=Compound.nil && exp.cdr==Compound.nil)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120511,(Flowable)exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable matchInnerPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null )
			return bindInnerPatternArguments(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	public Flowable bindInnerPatternArguments(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable matchClause1(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// Both this check and matchInnerPattern test against m20474, so clause 1 accepts the same
		// form that clause 2 expects as its first argument.
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null )
			return bindClause1Arguments(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	public Flowable bindClause1Arguments(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Exactly two arguments are required, and they are bound in order to m20470 and z120471;
		// any other count makes clause 1 fail.
		if(exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public override Flowable call(int label,object[] state,Sexp arg)
	{
		Flowable result=null;
		// Label 0 is the only continuation. Its state holds the remaining arguments, env and
		// globals, and arg is the inner frame. Any other label returns null.
		switch(label)
		{
			case 0:
				result=bindClause2Rest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
		}
		return result;
	}
}
}
