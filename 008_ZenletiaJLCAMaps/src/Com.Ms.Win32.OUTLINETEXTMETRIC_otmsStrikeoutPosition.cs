/*
 * Implements a closure that matches its argument list into m8 and inspects the head of that
 * binding. If the head passes WfeHelper's functor check against m30 and has exactly two arguments,
 * m982 and z1981 bind them as m26 and z127 in a new frame. m980 then adjoins that frame to the
 * environment, and z1983 builds the result from m26 and the constant m984. Otherwise the fallback
 * z1985 gives Compound.nil, and Globals.FALSE is returned if that also yields the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
  
  public class com_ms_win32_OUTLINETEXTMETRIC_otmsStrikeoutPosition : ClosureAtom
{
	public com_ms_win32_OUTLINETEXTMETRIC_otmsStrikeoutPosition(Environment env) : base(env)
	{
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env = null;
		// The environment produced here holds m8, which m980 reads back; apply adds no logic of
		// its own.
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
		{
			return  m980(env, globals);
		}
	}
	
	
	public  Flowable m980(Environment env, Globals globals)
	{
		Sexp memonV0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable cframes = null;
		Frame cframe = PairFrame.nil;
		// Success is tested by reference against the KStream.theEmptyStream singleton, so any
		// other returned object, including a bare frame, counts as a match and its head is
		// adjoined.
		if ((object)(cframes = m982(memonV0, cframe, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) cframes.getHead());
			return  z1983(env, globals);
		}
		else if ((object)(cframes = z1985(memonV0, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) cframes.getHead());
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	
	public   Flowable z1985(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	
	public  Flowable z1983(Environment env, Globals globals)
	{

		// Runs z113 on z1523's value and forces all its solutions only for their effects, before
		// the returned value is built; the result is discarded.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	public  Flowable m982(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

		if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
		{
			return  z1981(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public  Flowable z1981(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// For arguments (a b), m26 is bound to a and z127 to b. With one or three arguments the
		// length test fails, and the empty stream sends m980 to its fallback.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}
}
