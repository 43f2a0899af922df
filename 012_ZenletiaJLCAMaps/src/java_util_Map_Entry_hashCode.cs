/*
 * Implements a closure that binds its argument under the symbol xxxx.z158819 and then tries three
 * pattern clauses on it in a fixed order. apply builds the environment and matchClauses takes the
 * head of the bound value. Each matcher starts from the empty PairFrame.nil, and the first one
 * that does not return KStream.theEmptyStream wins. The winning frame is adjoined to the
 * environment and that clause's body runs. The first clause needs a z158839 term wrapping a single
 * z158835 term of exactly two parts, the second needs a bare z158847 term, and the default accepts
 * anything.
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
public class java_util_Map_Entry_hashCode : ClosureAtom
{
	/// <summary>
	/// The env handed to the base constructor is the environment that apply later extends with the
	/// argument binding.
	/// </summary>
	public java_util_Map_Entry_hashCode (Environment env)     : base (env)
	{
	}
	
	public   override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment penv = null;
		// MUtils.mmpat binds the incoming args under z158819 in the captured env, and matchClauses
		// reads that same symbol back, so the two uses must agree.
		penv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
		return matchClauses(penv, globals);
	}
	
	public Flowable matchClauses(Environment env, Globals globals)
	{
		Sexp sexp1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
		Flowable h = null;
		Frame frame1 = PairFrame.nil;
		// Order matters: an input satisfying several matchers takes the first, and the default
		// must stay last because it accepts every expression.
		if ((h = matchFirstClause (sexp1, frame1, env, globals)) != KStream.theEmptyStream)
		{
			// The head of the match result is the frame of bindings, and adjoining it makes
			// z158831 and m58832 visible to firstClauseBody.
			env = env.adjoin ((Frame)(object) h.getHead ());
			return firstClauseBody (env, globals);
		}
		else
		if ((h = matchSecondClause (sexp1, frame1, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin ((Frame)(object) h.getHead ());
			// The second clause binds nothing; it calls whatever m58848 names in the environment
			// with an empty argument list.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply (Compound.nil, null, globals);
		}
		else
		if ((h = matchDefaultClause (sexp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin ((Frame)(object) h.getHead ());
			// The default clause ignores the input and yields Compound.nil, and Globals.FALSE is
			// reached only if even the default matcher yields the empty stream.
			return Compound.nil;
		}
		else
		return Globals.FALSE;
	}
	
	/// <summary>
	/// Accepts any expression by returning the given frame unchanged, with no bindings added.
	/// </summary>
	public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}

	public Flowable matchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A non-null result is treated as a compound whose cdr holds the arguments after the
		// functor.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
		{
			return matchSecondClauseArgs (((Compound)(object) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable matchSecondClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Matches only with no arguments, so a bare z158847 term passes and any argument makes the
		// clause fail.
		if (exp == Compound.nil)
		{
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	public Flowable firstClauseBody(Environment env, Globals globals)
	{
		// This call runs only for its effect. The nested cross calls with consFunc, ending in
		// Compound.nil, chain the value of z160749 and the constants xxxxx.m1824 and xxxxx.z164497
		// into a list for z158925, whose result is listed for z158841. forceAllSolutions drives
		// that stream to completion, and the value is dropped.
		env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158841).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158925).apply (env
			.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z160749).cross ((InternalFunction)(object)Compound.consFunc, ((Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m1824).cross ((InternalFunction)(object)Compound.consFunc, ((Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z164497).cross ((InternalFunction)(object)Compound.consFunc, (Flowable)(object) Compound.nil))), null, globals)
			.cross ((InternalFunction)(object)Compound.consFunc, (Flowable)(object) Compound.nil), null, globals).forceAllSolutions ();
		// The clause result is m58888 applied to two items: z158889 applied to (m58844 applied to
		// the value bound as z158831, then constant xxxxx.z11979), and the result of m58890 called
		// with no arguments.
		return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)
			.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831).cross ((InternalFunction)(object)Compound.consFunc, (Flowable)(object) Compound.nil), null, globals).cross ((InternalFunction)(object)Compound.consFunc, ((Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z11979).cross ((InternalFunction)(object)Compound.consFunc, (Flowable)(object) Compound.nil)), null, globals)
			.cross ((InternalFunction)(object)Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890).apply (Compound.nil, null, globals).cross ((InternalFunction)(object)Compound.consFunc, (Flowable)(object) Compound.nil)), null, globals);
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
		// Requires exactly one argument, a non-nil list whose cdr is nil: (z158839 e) passes,
		// while (z158839) and (z158839 e f) fail.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return matchEntryPattern (exp.car, cframe, env, globals);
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
		// Exactly two parts are needed; the first is bound to z158831 and the second to m58832,
		// each as the sexp itself, and any other length yields the empty stream.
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
}

}
