/*
 * Implements a closure with the same clause dispatch as java_util_Map_Entry_hashCode. apply binds
 * the argument under z158819, and matchClauses matches its head against three clauses in order.
 * The first matcher not returning the empty stream has its frame adjoined before its body runs.
 * The first clause needs z158839 followed by a two-part z158835 entry and then one value, and it
 * returns the binding of m58874. The second needs z158847 with exactly one argument, bound to
 * m58836, and calls m58848, while the default yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;



namespace Zenletia.JLCA.Maps
{
public class java_util_Map_Entry_setValue : ClosureAtom
{
	public java_util_Map_Entry_setValue (Environment env)     : base (env)
	{
	}
	
	public   override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment penv = null;
		penv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
		return matchClauses(penv, globals);
	}
	
	public Flowable matchClauses(Environment env, Globals globals)
	{
		Sexp sexp1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
		Flowable h = null;
		Frame frame1 = PairFrame.nil;
		if ((h = matchFirstClause (sexp1, frame1, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin ((Frame)(object) h.getHead ());
			// m58874 is looked up and returned as it is, without calling it.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874);
		}
		else
		if ((h = matchSecondClause (sexp1, frame1, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin ((Frame)(object) h.getHead ());
			// The m58836 binding from the second matcher is in scope here, yet m58848 is still
			// called with an empty argument list.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply (Compound.nil, null, globals);
		}
		else
		if ((h = matchDefaultClause (sexp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin ((Frame)(object) h.getHead ());
			return Compound.nil;
		}
		else
		return Globals.FALSE;
	}
	
	public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}

	public Flowable matchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
		{
			return matchSecondClauseArgs (((Compound)(object) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable matchSecondClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly one argument, bound to m58836: (z158847 v) binds v while (z158847) fails, unlike
		// the zero-argument form the hashCode closure accepts.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable)(object) exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)
		{
			return matchFirstClauseArgs (((Compound)(object) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable matchFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Matching runs in two steps. matchEntryPattern consumes the first argument, then flatmap
		// passes each resulting frame to call with label 0. call hands the remaining arguments,
		// env and globals from the state array to bindValueArg.
		if (exp != Compound.nil)
		{
			return matchEntryPattern(exp.car, cframe, env, globals)
			.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable bindValueArg(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly one argument must remain after the entry. So the whole clause matches z158839
		// with exactly two arguments, and (z158839 (z158835 a b) v) binds a, b and v.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable)(object) exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	public Flowable matchEntryPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)
		{
			return bindEntryParts (((Compound)(object) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable bindEntryParts(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Binds z158831 then m58832 from an entry of exactly two parts, and any other length
		// yields the empty stream.
		if (exp.Length () == 2)
		{
			cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Flowable)(object) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Flowable)(object) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Continuation dispatcher for GenericInternalFunction, where label 0 is the only case. It
	/// unpacks state in the order matchFirstClauseArgs packed it: remaining arguments, env, then
	/// globals. Any other label returns null.
	/// </summary>
	public   override Flowable call (System.Int32 label, System.Object[] state, Sexp arg)
	{
		Flowable result = null;
		switch(label)
		{
		case 0:
			result = bindValueArg (((Compound) state [0]), (Frame)(object) arg, (Environment) state [1], (Globals) state [2]);
			break;
		}
		return result;
	}
}

}
