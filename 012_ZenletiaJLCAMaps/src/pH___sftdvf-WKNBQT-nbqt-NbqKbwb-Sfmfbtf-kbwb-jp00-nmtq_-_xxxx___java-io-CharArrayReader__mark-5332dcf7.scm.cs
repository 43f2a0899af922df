/*
 * Matches one argument expression against two clauses and a default, in that order, and returns a
 * value from the first that matches. apply binds the call's arguments to m20458, and
 * evaluateClauses matches the head of that value. Each matcher yields either bindings or
 * KStream.theEmptyStream. Clause 1 matches in two stages: the first argument must fit an inner
 * m20474 pattern, and the rest goes through flatmap and the label-0 dispatch in call. Clause 2
 * binds one argument directly and then calls the m20498 value.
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
public class java_io_CharArrayReader_mark:ClosureAtom
{
	public java_io_CharArrayReader_mark(Environment env):base(env)
	{
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env;
		// The environment returned by MUtils.mmpat is the one evaluateClauses reads m20458 from
		// and later extends with each clause's bindings.
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, this.env);
		return evaluateClauses(env, globals);
	}
	public Flowable evaluateClauses(Environment env, Globals globals)
	{
		// Only the head of the m20458 value is matched, so any further elements are ignored.
		var expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
		Flowable result;
		Frame cframe=PairFrame.nil;
		// Each result is compared by reference with KStream.theEmptyStream. Only the first frame
		// of a successful result is adjoined, so any later alternatives produced by flatmap are
		// dropped.
		if(  (result = matchClause1(expr,cframe,env,globals))!=KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)result.getHead());
			// Clause 1 binds m20470, z120471 and z120529, but z120507 is not among them, so it is
			// resolved through the environment that was extended here.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
		}
		else if((result = matchClause2(expr,cframe,env,globals))!=KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)result.getHead());
			// The m20498 value is applied with no arguments and a null expression, and whatever it
			// yields is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil,null,globals);
		}
		else if((result = matchDefault(expr,PairFrame.nil, env,globals))!=KStream.theEmptyStream)
		{
			// This branch runs whenever matchDefault gives something other than the empty stream.
			// matchDefault passes the nil frame through unchanged, and the result is Compound.nil.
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
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null )
			return bindClause2Arguments(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	public Flowable bindClause2Arguments(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Exactly one argument is required: (x) binds z120529 to x, while () or (x y) makes clause
		// 2 fail with the empty stream.
		if(exp!=Compound.nil && exp.cdr==Compound.nil)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,(Flowable)exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable matchClause1(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// Clause 1 starts when the check against z120477 gives a non-null result, and its argument
		// list (the cdr) is then passed on.
		if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null )
			return matchClause1Arguments(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	public Flowable matchClause1Arguments(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
		{
			Flowable temp=matchInnerPattern(exp.car,cframe,env,globals);
			// Each frame from the inner match is passed, together with the remaining arguments,
			// env and globals, to call with label 0, and so on to bindClause1Rest.
			return temp.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
		}
		return KStream.theEmptyStream;
	}
	public Flowable bindClause1Rest(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Trace: arguments ((m20474 a b) c) bind m20470 to a and z120471 to b in the inner match,
		// and c to z120529 here. With ((m20474 a b) c d) the rest has two elements and clause 1
		// fails.
		if(exp!=Compound.nil && exp.cdr==Compound.nil)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,(Flowable)exp.car));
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
		// The inner pattern needs exactly two arguments, which are bound in order to m20470 and
		// z120471.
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
		// globals in that order, and arg is the frame from the inner match. Any other label
		// returns null.
		switch(label)
		{
			case 0:
				result=bindClause1Rest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
		}
		return result;
	}
}
}
