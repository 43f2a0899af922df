/*
 * Binds an argument list to a pattern, then tests whether its head passes a functor check against
 * xxxx.m18176 with exactly two arguments. When it does, the two arguments are bound as m18172 and
 * z118173, the function bound to m18160 runs for its effects, and the result of applying m18162 is
 * returned. Otherwise the result is Compound.nil or Globals.FALSE.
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

public class com_ms_win32_NMHDR_hwndFrom : ClosureAtom
{
	public com_ms_win32_NMHDR_hwndFrom(Environment env) : base(env)
	{
	}
	/*The stateless apply dispatcher.*/
	public  override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment _env0 = null;
		// Matches args against the pattern symbol z118155 in the captured env; the resulting
		// environment is the only input to the clause method.
		_env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
		return z119741(_env0,globals);
	}
	/*Apply method for clause 0.*/
	public  Flowable z119741(Environment env, Globals globals)
	{
		Sexp parameterSexp = null;
		Flowable continuation = null;
		Frame cframe = PairFrame.nil;
		parameterSexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		// The empty stream is the failure marker, compared by reference, so any other result
		// counts as a match.
		if ((continuation = z119743(parameterSexp,cframe,env,globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)continuation.getHead());
			return m19744(env,globals);
		}
		else if ((continuation = m19746(parameterSexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
		{
			// m19746 returns the nil frame unchanged whatever the expression, so this path binds
			// nothing new and gives Compound.nil unless that frame is the empty stream.
			env = env.adjoin((Frame)continuation.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}
	/*Head activation or clause 0.*/
	public  Flowable m19746(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public  Flowable m19744(Environment env, Globals globals)
	{
		// Runs the function bound to m18160 on a one-element list of the value of m19306;
		// forceAllSolutions exhausts its stream first, and the result is discarded.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// The value is m18162 applied to (r z119745), where r is the result of m18178 applied to a
		// list holding the first matched argument.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119745).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
	}
	/*Head activation for clause 0.*/
	public  Flowable z119743(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m19742(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
	}
	public  Flowable m19742(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Only a two-element argument list matches; other lengths return the empty stream, and the
		// caller tries the fallback.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}
}
}
